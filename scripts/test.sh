#!/usr/bin/env bash
# Installs what is needed, builds, and runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/scripts/fonts.conf"
log=tests/Avatar.Tests/bin/test.log
rc=0
xvfb-run -a -s "-screen 0 1600x1000x24" timeout -k 10 1200 mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  tests/Avatar.Tests/bin/Debug/net48/Avatar.Tests.dll -noshadow -parallel none 2>&1 | tee "$log" || rc=$?
# Mono's teardown can still crash or hang in libgdiplus after the runner has reported every test:
# that passes only when the run finished with no failure reported.
if [ "$rc" -ne 0 ]; then
  grep -q "Finished: *Avatar.Tests" "$log" && ! grep -q -E "\[FAIL\]|\[FATAL|Catastrophic" "$log" || exit "$rc"
  echo "the runner exited with $rc after the tests finished with no failure"
fi
