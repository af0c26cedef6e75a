#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (needs Firebird on localhost:3050 and a display).
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/gartaria.tests.csproj -c Release -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
cd tests/bin/Release/net48
MONO_IOMAP=all mono "$runner" gartaria.tests.dll -parallel none "$@"
