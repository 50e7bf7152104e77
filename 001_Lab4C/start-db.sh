#!/usr/bin/env bash
# Starts a throwaway MariaDB server in DIR on 127.0.0.1:PORT with the page's database lab4
# (user lab4, password lab4) made from src/App_Data/Lab4.sql. Its process id goes to DIR/pid.
# Usage: start-db.sh DIR PORT
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
dir=$1
port=$2
rm -rf "$dir"
mkdir -p "$dir"
mariadb-install-db --no-defaults --user=root --datadir="$dir/data" > "$dir/install.log"
mariadbd --no-defaults --user=root --datadir="$dir/data" --socket="$dir/sock" --port="$port" \
    --bind-address=127.0.0.1 --character-set-server=utf8mb4 > "$dir/server.log" 2>&1 &
echo $! > "$dir/pid"
for _ in $(seq 1 60); do
    mariadb-admin --no-defaults --socket="$dir/sock" -uroot ping > /dev/null 2>&1 && break
    sleep 0.5
done
mariadb --no-defaults --socket="$dir/sock" -uroot <<SQL
CREATE DATABASE lab4 CHARACTER SET utf8mb4;
CREATE USER 'lab4'@'127.0.0.1' IDENTIFIED BY 'lab4';
GRANT ALL ON lab4.* TO 'lab4'@'127.0.0.1';
SQL
mariadb --no-defaults --socket="$dir/sock" -uroot lab4 < "$here/src/App_Data/Lab4.sql"
