#!/usr/bin/env bash
# Builds when needed, starts the device stand-in, then the program under Mono on this display or,
# with none, under Xvfb. The program finds the stand-in as the serial port /dev/ttyUSB0.
set -euo pipefail
cd "$(dirname "$0")"
./build.sh

python3 stubs/device/device.py /dev/ttyUSB0 &
trap 'kill $!' EXIT

program=(env LD_PRELOAD="$PWD/stubs/device/bin/modem-lines.so" mono src/bin/Debug/net48/Sellera.exe "$@")
if [ -n "${DISPLAY:-}" ]; then
    "${program[@]}"
else
    xvfb-run -a -s "-screen 0 1280x1024x24" "${program[@]}"
fi
