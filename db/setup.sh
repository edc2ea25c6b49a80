#!/usr/bin/env bash
# Starts PostgreSQL 15 on 127.0.0.1:5432 and (re)creates the two databases of MRCATALOGWS:
#   mrcatalog_emr (EMR, the default connection) and mrcatalog_his (HIS, connection HISConnect),
#   both owned by role mrcatalog / password mrcatalog, both loaded with db/schema.sql.
# Runs as root on Debian 12. Safe to run again: the databases are dropped and made anew.
set -euo pipefail

PGVER=15
CLUSTER=main
PORT=5432
ROLE=mrcatalog
PASSWORD=mrcatalog
DATABASES="mrcatalog_emr mrcatalog_his"
SCHEMA="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)/schema.sql"
BIN=/usr/lib/postgresql/$PGVER/bin

cd /tmp   # psql run as postgres needs a readable working directory
as_postgres() { runuser -u postgres -- "$@"; }

# The cluster: create it if absent, make it listen on 127.0.0.1:$PORT, start it.
if ! pg_lsclusters -h | awk -v v=$PGVER -v c=$CLUSTER '$1==v && $2==c {f=1} END {exit !f}'; then
  pg_createcluster $PGVER $CLUSTER --port=$PORT --encoding=UTF8 --locale=C.UTF-8
fi
CONF=/etc/postgresql/$PGVER/$CLUSTER
if [ "$(pg_conftool -s $PGVER $CLUSTER show port 2>/dev/null || true)" != "$PORT" ]; then
  pg_conftool $PGVER $CLUSTER set port $PORT
  pg_ctlcluster $PGVER $CLUSTER stop 2>/dev/null || true
fi
LISTEN="$(pg_conftool -s $PGVER $CLUSTER show listen_addresses 2>/dev/null || echo localhost)"
case ",$LISTEN," in
  *,localhost,*|*,127.0.0.1,*|*,\**) ;;
  *) pg_conftool $PGVER $CLUSTER set listen_addresses "localhost"
     pg_ctlcluster $PGVER $CLUSTER stop 2>/dev/null || true ;;
esac
# Password login over TCP from 127.0.0.1 (scram-sha-256; Npgsql 4.1 speaks it).
HBA_LINE="host    all    $ROLE    127.0.0.1/32    scram-sha-256"
if ! grep -qxF "$HBA_LINE" "$CONF/pg_hba.conf"; then
  { echo "$HBA_LINE"; cat "$CONF/pg_hba.conf"; } > "$CONF/pg_hba.conf.new"
  chown postgres:postgres "$CONF/pg_hba.conf.new"
  chmod 640 "$CONF/pg_hba.conf.new"
  mv "$CONF/pg_hba.conf.new" "$CONF/pg_hba.conf"
  if pg_ctlcluster $PGVER $CLUSTER status >/dev/null 2>&1; then pg_ctlcluster $PGVER $CLUSTER reload; fi
fi
if ! pg_ctlcluster $PGVER $CLUSTER status >/dev/null 2>&1; then
  pg_ctlcluster $PGVER $CLUSTER start
fi
for _ in $(seq 60); do
  "$BIN/pg_isready" -q -h 127.0.0.1 -p $PORT && break
  sleep 1
done
"$BIN/pg_isready" -h 127.0.0.1 -p $PORT

# The machine's time zone, for the databases' timezone setting (SCHEMA.md §1.3 rule 8).
TZNAME="${TZ:-}"
TZNAME="${TZNAME#:}"
if [ -z "$TZNAME" ] && [ -s /etc/timezone ]; then TZNAME="$(head -n1 /etc/timezone)"; fi
if [ -z "$TZNAME" ] && [ -L /etc/localtime ]; then
  TZNAME="$(readlink -f /etc/localtime)"; TZNAME="${TZNAME#*/zoneinfo/}"
fi
TZNAME="${TZNAME:-UTC}"

PSQL=(psql -X -q -v ON_ERROR_STOP=1 -h /var/run/postgresql -p $PORT)
KNOWN_TZ="$(echo "select count(*) from pg_timezone_names where name = :'tz';" \
  | as_postgres "${PSQL[@]}" -d postgres -At -v tz="$TZNAME")"
[ "$KNOWN_TZ" != "0" ] || TZNAME=UTC

# Role and databases.
as_postgres "${PSQL[@]}" -d postgres -v role="$ROLE" -v pw="$PASSWORD" <<'SQL'
SET password_encryption = 'scram-sha-256';
SELECT format('CREATE ROLE %I LOGIN', :'role')
 WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = :'role') \gexec
SELECT format('ALTER ROLE %I LOGIN PASSWORD %L', :'role', :'pw') \gexec
SQL
for DB in $DATABASES; do
  as_postgres "${PSQL[@]}" -d postgres -v db="$DB" -v role="$ROLE" -v tz="$TZNAME" <<'SQL'
SET client_min_messages = warning;
SELECT format('DROP DATABASE IF EXISTS %I WITH (FORCE)', :'db') \gexec
SELECT format('CREATE DATABASE %I OWNER %I ENCODING ''UTF8'' LC_COLLATE ''C'' LC_CTYPE ''C'' TEMPLATE template0', :'db', :'role') \gexec
SELECT format('ALTER DATABASE %I SET timezone = %L', :'db', :'tz') \gexec
SQL
  # Load the schema as the owner, over TCP with the password, as the program connects.
  PGPASSWORD="$PASSWORD" psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p $PORT -U "$ROLE" -d "$DB" -f "$SCHEMA"
done

echo "PostgreSQL $PGVER on 127.0.0.1:$PORT: databases $DATABASES ready (role $ROLE, timezone $TZNAME)"
