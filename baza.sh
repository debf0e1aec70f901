#!/usr/bin/env bash
# Instaluje (gdy trzeba) i uruchamia PostgreSQL; gdy nie ma bazy "selrotro", zakłada ją z rolą
# i wczytuje schemat (src/Baza/schemat.sql) oraz dane przykładowe (stubs/dane_przykladowe.sql).
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
service postgresql start >/dev/null
until su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1; do sleep 1; done
if [ "$(su postgres -c "psql -qAtc \"select 1 from pg_database where datname = 'selrotro'\"")" = 1 ]; then
    exit 0
fi
su postgres -c "psql -q" <<'SQL'
DROP ROLE IF EXISTS selrotro;
CREATE ROLE selrotro LOGIN PASSWORD 'selrotro';
CREATE DATABASE selrotro OWNER selrotro;
SQL
PGPASSWORD=selrotro psql -q -v ON_ERROR_STOP=1 -h localhost -U selrotro -d selrotro \
    -f src/Baza/schemat.sql -f stubs/dane_przykladowe.sql
