#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (needs Firebird on localhost:3050 and a display).
# The console runner is copied beside the tests, so that the program finds its files beside the running executable.
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/gartaria.tests.csproj -c Release -nologo -v q
out=tests/bin/Release/net48
bash stubs/fb_client_trees.sh "$out"
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe* ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.runner.*.dll "$out"/
cd "$out"
MONO_IOMAP=all mono xunit.console.exe gartaria.tests.dll -parallel none "$@"
