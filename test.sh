#!/usr/bin/env bash
# Build and test on a clean checkout: installs what is missing (Debian packages), starts
# PostgreSQL with the update schema, builds every project and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"

sudo_cmd=""
[ "$(id -u)" = 0 ] || sudo_cmd="sudo"

packages="mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-system-configuration4.0-cil xvfb xauth"
missing=""
for package in $packages; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    $sudo_cmd apt-get update
    DEBIAN_FRONTEND=noninteractive $sudo_cmd apt-get install -y $missing
fi

dotnet build tests/Bravo.Tests.csproj
dotnet build 001_BravoResources/example/Example.csproj

# Paths with backslashes (xml\CustomResources.xml) stay as they are under Mono.
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/Bravo.Tests.csproj --no-build
