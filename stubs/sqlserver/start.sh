#!/usr/bin/env bash
# Starts the SQL Server stand-in (a TDS server on 127.0.0.1 that hands its work to PostgreSQL).
# Settings: SQLSTUB_PORT (default 1433); the stand-in logs to stubs/sqlserver/stand-in.log.
# Stop it with: kill $(cat stubs/sqlserver/stand-in.pid)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${SQLSTUB_PORT:-1433}"
pg_isready -q -h 127.0.0.1 || pg_ctlcluster 15 main start || service postgresql start
for i in $(seq 1 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
su postgres -c "psql -q -c \"DO \\\$\\\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname='sqlstub') THEN CREATE ROLE sqlstub LOGIN SUPERUSER PASSWORD 'sqlstub'; END IF; END \\\$\\\$;\""
if [ -f "$here/stand-in.pid" ] && kill -0 "$(cat "$here/stand-in.pid")" 2>/dev/null; then
  kill "$(cat "$here/stand-in.pid")"; sleep 1
fi
dotnet build -v q --nologo "$here/sqlserver.csproj" -o "$here/bin/out" >/dev/null
SQLSTUB_PORT="$port" nohup dotnet "$here/bin/out/sqlserver.dll" >"$here/stand-in.log" 2>&1 &
echo $! >"$here/stand-in.pid"
for i in $(seq 1 60); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && { echo "SQL Server stand-in listening on 127.0.0.1:$port"; exit 0; }
  sleep 0.5
done
echo "SQL Server stand-in did not start; see $here/stand-in.log" >&2
exit 1
