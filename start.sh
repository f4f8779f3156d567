#!/usr/bin/env bash
# Starts, on this machine, the stand-ins and the web services (after `dotnet build Brareza.sln`).
set -eu
cd "$(dirname "$0")"
stubs/sqlserver/start.sh
stubs/engine/start.sh
Brareza.QUAMELIO.DS.Web/host/start.sh
