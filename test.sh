#!/usr/bin/env bash
# Builds every part and runs all the tests (under mono), with a throwaway MariaDB for the data-access tests.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Lab.sln
db_port=$(grep -o 'Port=[0-9]*' 003_UnitTestProject1/App.config | cut -d= -f2)
db_dir=$(mktemp -d)
trap 'kill $(cat "$db_dir/pid") 2>/dev/null; rm -rf "$db_dir"' EXIT
001_Lab4C/start-db.sh "$db_dir" "$db_port"
dotnet test Lab.sln --no-build
