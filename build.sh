#!/usr/bin/env bash
# Installs the Debian packages that the build, the run and the tests need, then builds them all.
set -euo pipefail
cd "$(dirname "$0")"

missing=()
for package in mono-devel xvfb xauth libgdiplus; do
    dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}"
fi

dotnet build Sellera.slnx -nologo -v q
