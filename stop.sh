#!/usr/bin/env bash
cd "$(dirname "$0")"
Brareza.QUAMELIO.DS.Web/host/stop.sh
stubs/engine/stop.sh
stubs/sqlserver/stop.sh
