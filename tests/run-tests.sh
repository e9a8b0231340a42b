#!/usr/bin/env bash
# Builds the solution and runs every test under Mono, on a virtual X display.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build WelreLix.sln -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
export MONO_IOMAP=all
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/WelreLix.Tests/bin/Release/net48/WelreLix.Tests.dll -noshadow "$@"
