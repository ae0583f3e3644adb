#!/usr/bin/env bash
# Starts the PostgreSQL cluster that stands in for SQL Server, creates the role and database that
# the connection-string setting in App.config names, and loads db/schema.sql. Running it again is
# harmless: the tables start afresh with their seed rows.
set -eu
cd "$(dirname "$0")/.."
if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
read -r version cluster _ status _ < <(pg_lsclusters -h | head -n 1)
[ "$status" = online ] || pg_ctlcluster "$version" "$cluster" start

setting=$(grep -o 'connectionString="[^"]*"' src/ConsoleApplication/App.config)
part() { echo "$setting" | sed -n "s/.*[\";]$1=\([^;\"]*\).*/\1/p"; }
host=$(part Host) port=$(part Port) database=$(part Database) username=$(part Username) password=$(part Password)

as_postgres() { runuser -u postgres -- psql -p "$port" -v ON_ERROR_STOP=1 -tAq "$@"; }
[ -n "$(as_postgres -c "select 1 from pg_roles where rolname = '$username'")" ] ||
    as_postgres -c "create role \"$username\" login password '$password'"
[ -n "$(as_postgres -c "select 1 from pg_database where datname = '$database'")" ] ||
    as_postgres -c "create database \"$database\" owner \"$username\""
PGPASSWORD=$password PGOPTIONS="-c client_min_messages=warning" psql -h "$host" -p "$port" -U "$username" -d "$database" -v ON_ERROR_STOP=1 -q -f db/schema.sql >/dev/null
