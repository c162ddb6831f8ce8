#!/usr/bin/env bash
# Starts the program: builds it, makes the database from the shipped script when it is missing,
# starts the ODM/ESS stand-in in the background, then the host (Enter or Ctrl+C stops both).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build AsyncProcessing.slnx -v q -nologo
mkdir -p data logs
[ -f data/iap.db ] || sqlite3 data/iap.db < 001_NORSATIXIsorIntegrationAsyncProc/model/IapSchema.sql > /dev/null
mono stubs/OdmEssStandIn/bin/Debug/net48/OdmEssStandIn.exe &
standin=$!
trap 'kill $standin 2>/dev/null' EXIT
sleep 1
mono host/bin/Debug/net48/AsyncProcessingHost.exe
