#!/usr/bin/env bash
# The test command: installs and starts what the tests need (../setup.sh), makes the empty test
# database garlenia_test from src/schema.sql, then builds and runs the tests on Mono under Xvfb.
set -e
cd "$(dirname "$0")/.."
./setup.sh
runuser -u postgres -- psql -q -c "DROP DATABASE IF EXISTS garlenia_test" -c "CREATE DATABASE garlenia_test OWNER ralremex"
PGPASSWORD=ralremex psql -h localhost -U ralremex -d garlenia_test -v ON_ERROR_STOP=1 -q -f src/schema.sql
mkdir -p "$HOME/Desktop"
xvfb-run -a dotnet test tests
