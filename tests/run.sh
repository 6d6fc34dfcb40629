#!/usr/bin/env bash
# Builds the library, its stand-ins and the tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q -o out/SqlServer
dotnet build tests/ZENMETOR.Util.Tests.csproj -nologo -v q
cd tests/bin/Debug/net48
export MONO_IOMAP=all ZEN_SQLSERVER="$(cd ../../../../out/SqlServer && pwd)/SqlServer.dll"
xvfb-run -a mono xunit.console.exe ZENMETOR.Util.Tests.dll -noshadow -parallel none "$@"
