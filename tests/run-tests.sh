#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono and Xvfb, with a HOME of their own
# (Mono keeps the registry under it).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build DravoroConnector.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
export HOME="$(mktemp -d)" MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/DravoroConnector.Tests/bin/Debug/net48/DravoroConnector.Tests.dll "$@"
