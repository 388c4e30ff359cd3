#!/usr/bin/env bash
# Builds QueryFlow and runs its tests on a throwaway PostgreSQL cluster (run as root: the cluster
# runs as the postgres user).
set -eu
cd "$(dirname "$0")/.."
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
port=${QUERYFLOW_PGPORT:-55432}
data=$(mktemp -d /tmp/queryflow-pg.XXXXXX)
chown postgres "$data"
su postgres -c "$pgbin/initdb -D $data -A trust -U postgres" >/dev/null
su postgres -c "$pgbin/pg_ctl -D $data -l $data/log -o '-p $port -k /tmp -c listen_addresses=localhost' -w start" >/dev/null
trap 'su postgres -c "$pgbin/pg_ctl -D $data -m fast stop" >/dev/null; rm -rf "$data"' EXIT
psql -q -h localhost -p "$port" -U postgres -c "CREATE DATABASE queryflow"
psql -q -h localhost -p "$port" -U postgres -d queryflow -v ON_ERROR_STOP=1 -f src/schema.sql
export QUERYFLOW_DB="Host=localhost;Port=$port;Username=postgres;Database=queryflow" MONO_IOMAP=all
xvfb-run -a dotnet test QueryFlow.sln
