#!/usr/bin/env bash
# Builds every part and runs all the tests (under mono).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Lab.sln
dotnet test Lab.sln --no-build
