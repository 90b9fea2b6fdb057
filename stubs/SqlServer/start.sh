#!/usr/bin/env bash
# Stand-in for SQL Server: builds it if needed and starts it in the background on 127.0.0.1:14330
# with a fresh SQLite database in DIR (default /tmp/erpweb-sql) and the schema src/App_Data/Schema.sql.
# Usage: stubs/SqlServer/start.sh [DIR]     (PID in DIR/standin.pid, log in DIR/standin.log)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/../.." && pwd)"
dir="${1:-${STANDIN_SQL_DATA:-/tmp/erpweb-sql}}"
port="${STANDIN_SQL_PORT:-14330}"
schema="${STANDIN_SQL_SCHEMA:-$root/src/App_Data/Schema.sql}"
mkdir -p "$dir"
dir="$(cd "$dir" && pwd)"
dll="$here/bin/Release/net10.0/SqlServerStandIn.dll"

if [ -f "$dir/standin.pid" ] && kill -0 "$(cat "$dir/standin.pid")" 2>/dev/null; then
  echo "SQL Server stand-in already running (PID $(cat "$dir/standin.pid"))"; exit 0
fi
if [ ! -f "$dll" ] || [ -n "$(find "$here" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$dll" -print -quit)" ]; then
  dotnet build "$here/SqlServerStandIn.csproj" -c Release -nologo -v q >"$dir/build.log" 2>&1 || { cat "$dir/build.log"; exit 1; }
fi

nohup dotnet "$dll" --port "$port" --data "$dir" --schema "$schema" >"$dir/standin.log" 2>&1 &
pid=$!
echo "$pid" >"$dir/standin.pid"
for _ in $(seq 1 300); do
  if ! kill -0 "$pid" 2>/dev/null; then
    echo "SQL Server stand-in exited:"; cat "$dir/standin.log"; rm -f "$dir/standin.pid"; exit 1
  fi
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    echo "SQL Server stand-in listening on 127.0.0.1:$port (PID $pid, data $dir)"; exit 0
  fi
  sleep 0.2
done
echo "SQL Server stand-in did not open port $port in time:"; cat "$dir/standin.log"; exit 1
