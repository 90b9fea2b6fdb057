#!/usr/bin/env bash
# Stand-in for the SMTP server: stops the instance started by start.sh, by the PID it wrote.
# Usage: stubs/Smtp/stop.sh [DIR]     (same DIR as given to start.sh; default /tmp/erpweb-smtp)
set -uo pipefail
dir="${1:-${STANDIN_SMTP_DATA:-/tmp/erpweb-smtp}}"
pidfile="$dir/standin.pid"
if [ ! -f "$pidfile" ]; then echo "SMTP stand-in: no PID file in $dir"; exit 0; fi
pid="$(cat "$pidfile")"
if kill -0 "$pid" 2>/dev/null; then
  kill "$pid"
  for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
  kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
  echo "SMTP stand-in stopped (PID $pid)"
fi
rm -f "$pidfile"
