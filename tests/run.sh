#!/usr/bin/env bash
# Builds the library, its stand-ins and the tests, then runs the tests under Mono and Xvfb.
# As root, the tests run in a network namespace of their own where only loopback exists, so that no test can
# reach another machine and F_ENV_SET_IP_SEARCH's test can probe its /24 (see the README).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q -o out/SqlServer
dotnet build stubs/PosService/PosService.csproj -nologo -v q -o out/PosService
dotnet build tests/ZENMETOR.Util.Tests.csproj -nologo -v q
cd tests/bin/Debug/net48
export MONO_IOMAP=all ZEN_SQLSERVER="$(cd ../../../../out/SqlServer && pwd)/SqlServer.dll"
run=(xvfb-run -a mono xunit.console.exe ZENMETOR.Util.Tests.dll -noshadow -parallel none -appdomains denied "$@")
if [ "$(id -u)" = 0 ] && unshare -n true 2>/dev/null; then
  export ZEN_POSSERVICE="$(cd ../../../../out/PosService && pwd)/PosService.dll"
  unshare -n sh -c 'ip link set lo up && exec "$@"' sh "${run[@]}"
else
  "${run[@]}"
fi
