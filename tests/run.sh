#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (on Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/DALNETOR.Tests.csproj
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
cd tests/bin/UI
if [ -n "${DISPLAY:-}" ]; then
  mono "$runner" DALNETOR.Tests.dll -parallel none -noshadow "$@"
else
  xvfb-run -a mono "$runner" DALNETOR.Tests.dll -parallel none -noshadow "$@"
fi
