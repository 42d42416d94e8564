#!/usr/bin/env bash
# The test command (README): starts a private MariaDB server on 127.0.0.1 with its own data
# folder and port, creates both databases from src/Database/*.sql, builds the program and runs
# the tests against that server, then stops it.
set -euo pipefail
cd "$(dirname "$0")/.."

port="${VALREVIO_TEST_PORT:-33306}"
tmp="$(mktemp -d)"
user="$(id -un)"

cleanup() {
    if [ -f "$tmp/pid" ]; then kill "$(cat "$tmp/pid")" 2>/dev/null || true; sleep 1; fi
    rm -rf "$tmp"
}
trap cleanup EXIT

mariadb-install-db --no-defaults --datadir="$tmp/data" --user="$user" >"$tmp/install.log" 2>&1
mariadbd --no-defaults --datadir="$tmp/data" --socket="$tmp/sock" --port="$port" \
    --bind-address=127.0.0.1 --skip-name-resolve --user="$user" \
    --pid-file="$tmp/pid" --log-error="$tmp/error.log" &
for _ in $(seq 60); do
    mariadb --socket="$tmp/sock" -uroot -e 'SELECT 1' >/dev/null 2>&1 && break
    sleep 1
done

mariadb --socket="$tmp/sock" -uroot <<'SQL'
CREATE DATABASE interview_manager CHARACTER SET utf8mb4;
CREATE DATABASE new_interview CHARACTER SET utf8mb4;
CREATE USER 'valrevio'@'127.0.0.1' IDENTIFIED BY 'valrevio';
GRANT ALL ON interview_manager.* TO 'valrevio'@'127.0.0.1';
GRANT ALL ON new_interview.* TO 'valrevio'@'127.0.0.1';
SQL
mariadb --socket="$tmp/sock" -uroot interview_manager < src/Database/interview_manager.sql
mariadb --socket="$tmp/sock" -uroot new_interview < src/Database/new_interview.sql

export VALREVIO_TEST_DB1="server=127.0.0.1;port=$port;uid=valrevio;pwd=valrevio;database=interview_manager;CharSet=utf8"
export VALREVIO_TEST_DB2="server=127.0.0.1;port=$port;uid=valrevio;pwd=valrevio;database=new_interview;CharSet=utf8"

# the program, with the stand-ins in stubs/ it references
dotnet build src/ValreVio.csproj
# the interview service stand-in (stubs/InterviewService), so that it compiles too
dotnet build stubs/InterviewService
dotnet test tests/ValreVio.Tests
