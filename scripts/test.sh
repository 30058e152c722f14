#!/usr/bin/env bash
# Installs what is needed, builds, and runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/scripts/fonts.conf"
xvfb-run -a -s "-screen 0 1600x1000x24" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  tests/Avatar.Tests/bin/Debug/net48/Avatar.Tests.dll -noshadow -parallel none
