#!/usr/bin/env bash
# Stand-in for SQL Server: stops the instance started by start.sh, by the PID it wrote.
# Usage: stubs/SqlServer/stop.sh [DIR]     (same DIR as given to start.sh; default /tmp/erpweb-sql)
set -uo pipefail
dir="${1:-${STANDIN_SQL_DATA:-/tmp/erpweb-sql}}"
pidfile="$dir/standin.pid"
if [ ! -f "$pidfile" ]; then echo "SQL Server stand-in: no PID file in $dir"; exit 0; fi
pid="$(cat "$pidfile")"
if kill -0 "$pid" 2>/dev/null; then
  kill "$pid"
  for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
  kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
  echo "SQL Server stand-in stopped (PID $pid)"
else
  echo "SQL Server stand-in was not running (PID $pid)"
fi
rm -f "$pidfile"
