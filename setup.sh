#!/usr/bin/env bash
# Installs what the program needs from Debian's packages, starts PostgreSQL and, the first time,
# makes the database "garlenia" (src/schema.sql, then the rows of src/sample.sql). Run as root.
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-devel libgdiplus xvfb xauth postgresql; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
cluster="$(ls /etc/postgresql | head -1) main"
if ! pg_ctlcluster $cluster status >/dev/null 2>&1; then
    # a server that no longer runs may have left its socket lock; its PID may now be another process's
    rm -f /var/run/postgresql/.s.PGSQL.*
    pg_ctlcluster $cluster start
fi
sql() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
for i in $(seq 60); do sql -c "SELECT 1" >/dev/null 2>&1 && break; sleep 1; done
sql -c "SELECT 1" >/dev/null
[ "$(sql -c "SELECT 1 FROM pg_roles WHERE rolname = 'ralremex'")" = 1 ] ||
    sql -c "CREATE ROLE ralremex LOGIN PASSWORD 'ralremex'"
if [ "$(sql -c "SELECT 1 FROM pg_database WHERE datname = 'garlenia'")" != 1 ]; then
    sql -c "CREATE DATABASE garlenia OWNER ralremex"
    PGPASSWORD=ralremex psql -h localhost -U ralremex -d garlenia -v ON_ERROR_STOP=1 -q -f src/schema.sql -f src/sample.sql
fi
