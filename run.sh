#!/usr/bin/env bash
# Builds when needed and starts the program under Mono, on this display or, with none, under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
./build.sh

if [ -n "${DISPLAY:-}" ]; then
    exec mono src/bin/Debug/net48/Sellera.exe "$@"
fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/Sellera.exe "$@"
