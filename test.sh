#!/usr/bin/env bash
# Build and test on a clean checkout: installs what is missing (Debian packages), starts
# PostgreSQL with the update schema, builds every project and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"

sudo_cmd=""
[ "$(id -u)" = 0 ] || sudo_cmd="sudo"

packages="mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-system-configuration4.0-cil xvfb xauth postgresql"
missing=""
for package in $packages; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    $sudo_cmd apt-get update
    DEBIAN_FRONTEND=noninteractive $sudo_cmd apt-get install -y $missing
fi

# The update database (WelvivoTracer/sql/UpdateDatabase.sql) on 127.0.0.1, as the BravoUpdate
# connection string in WelvivoTracer/App.config names it.
as_postgres="runuser -u postgres --"
[ "$(id -u)" = 0 ] || as_postgres="sudo -u postgres"
# The pid and lock files left by a server that was killed may name another live process, so
# whether the server answers decides whether it runs.
if ! pg_isready -q -h 127.0.0.1; then
    $sudo_cmd rm -f /var/lib/postgresql/15/main/postmaster.pid /var/run/postgresql/.s.PGSQL.5432.lock
    $sudo_cmd pg_ctlcluster 15 main start
fi
for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
pg_isready -h 127.0.0.1 || { tail -n 20 /var/log/postgresql/postgresql-15-main.log; exit 1; }
$as_postgres psql -q -v ON_ERROR_STOP=1 -c "DO \$\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'welvivo') THEN CREATE ROLE welvivo LOGIN PASSWORD 'welvivo'; END IF; END \$\$;"
$as_postgres psql -tAc "SELECT 1 FROM pg_database WHERE datname = 'welvivo_update'" | grep -q 1 || $as_postgres createdb -O welvivo welvivo_update
PGPASSWORD=welvivo PGOPTIONS="-c client_min_messages=warning" psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U welvivo -d welvivo_update -f WelvivoTracer/sql/UpdateDatabase.sql

dotnet build tests/Bravo.Tests.csproj
dotnet build Bravo.Resources/example/Example.csproj

# Paths with backslashes (xml\CustomResources.xml) stay as they are under Mono.
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/Bravo.Tests.csproj --no-build
