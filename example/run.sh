#!/usr/bin/env bash
# Starts the example: builds it, starts the SQL Server stand-in on 127.0.0.1:1433 if none runs, opens the dialog.
# Usage: bash example/run.sh [dialog or control name] [constructor arguments...]   (default: F_LOGIN P false)
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q -o out/SqlServer >/dev/null
dotnet build example/ZENMETOR.Util.Example.csproj -nologo -v q >/dev/null
server=
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  mkdir -p out/data
  dotnet out/SqlServer/SqlServer.dll --port 1433 --data out/data --schema src/Database \
    --login posuser:PosUser#1:POPS --login sa:Sa#Pass1:master > out/sqlserver.log 2>&1 &
  server=$!
  trap 'kill $server' EXIT
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
fi
cd example/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a mono ZENMETOR.Util.Example.exe "$@"
