#!/usr/bin/env bash
cd "$(dirname "$0")"
003_BrarezaQUAMELIODSWeb/host/stop.sh
stubs/engine/stop.sh
stubs/sqlserver/stop.sh
