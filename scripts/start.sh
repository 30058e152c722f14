#!/usr/bin/env bash
# Starts the program; the first argument names the user (default admin). Without a display it runs
# on a virtual one (xvfb-run).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/scripts/fonts.conf"
if [ -n "${DISPLAY:-}" ]; then
  exec mono src/bin/Debug/Avatar.exe "$@"
else
  exec xvfb-run -a -s "-screen 0 1600x1000x24" mono src/bin/Debug/Avatar.exe "$@"
fi
