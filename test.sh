#!/usr/bin/env bash
# Builds, then runs the tests under Mono inside Xvfb; exits non-zero when a test fails.
set -euo pipefail
cd "$(dirname "$0")"
./build.sh

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
status=0
xvfb-run -a -s "-screen 0 1280x1024x24" \
    env LD_PRELOAD="$PWD/stubs/device/bin/modem-lines.so" mono "$runner" tests/Sellera.Tests/bin/Debug/net48/Sellera.Tests.dll "$@" 2>&1 | tee "$log" || status=$?

# The summary line of xunit, said again in the plain form: "tests: N passed, N failed, N skipped".
awk -F'[:,]' '/Total: [0-9]+, Errors/ { printf "tests: %d passed, %d failed, %d skipped\n", $2 - $4 - $6 - $8, $4 + $6, $8 }' "$log"
rm -f "$log"
exit $status
