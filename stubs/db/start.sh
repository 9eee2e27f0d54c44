#!/usr/bin/env bash
# Stand-in for the firm's SQL Server: a private MariaDB (data in stubs/db/data, git-ignored) on 127.0.0.1 at
# GKB_DB_PORT (3407), in sql_mode=MSSQL, with schema.sql loaded into the database subiekt.
# Prints the connection string for the host stand-in (GKB_CONNECTION).
set -e
here=$(cd "$(dirname "$0")" && pwd)
data=$here/data
port=${GKB_DB_PORT:-3407}
client="mariadb --protocol=tcp -h 127.0.0.1 -P $port -u root"
if ! $client -e "SELECT 1" >/dev/null 2>&1; then
	rm -rf "$data"
	mkdir -p "$data"
	mariadb-install-db --no-defaults --user=root --datadir="$data" --auth-root-authentication-method=normal >"$data/install.log" 2>&1
	nohup mariadbd --no-defaults --user=root --datadir="$data" --socket="$data/mariadb.sock" --bind-address=127.0.0.1 \
		--port="$port" --sql-mode=MSSQL --character-set-server=utf8mb4 >"$data/mariadb.log" 2>&1 &
	for i in $(seq 60); do $client -e "SELECT 1" >/dev/null 2>&1 && break; sleep 0.5; done
fi
$client -e "DROP DATABASE IF EXISTS subiekt; CREATE DATABASE subiekt"
$client --default-character-set=utf8mb4 subiekt <"$here/schema.sql"
echo "Provider=SQLOLEDB.1;Data Source=127.0.0.1;Port=$port;Initial Catalog=subiekt;User ID=root"
