#!/usr/bin/env bash
# Installs the Debian packages that the build, the run and the tests need, then builds them all.
set -euo pipefail
cd "$(dirname "$0")"

missing=()
for package in mono-devel xvfb xauth libgdiplus gcc python3; do
    dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}"
fi

dotnet build Sellera.slnx -nologo -v q

# The shim that lets Mono open the device stand-in's pseudo-terminal as a serial port.
mkdir -p stubs/device/bin
if [ stubs/device/modem-lines.c -nt stubs/device/bin/modem-lines.so ]; then
    gcc -shared -fPIC -O2 -o stubs/device/bin/modem-lines.so stubs/device/modem-lines.c -ldl
fi
