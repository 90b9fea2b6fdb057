#!/usr/bin/env bash
# Stand-in for the SMTP server (see smtp_standin.py): starts it in the background on 127.0.0.1:$STANDIN_SMTP_PORT
# (default 15330); each message it is sent lands in DIR as NNNN.eml.
# Usage: stubs/Smtp/start.sh [DIR]     (default /tmp/erpweb-smtp; PID in DIR/standin.pid, log in DIR/standin.log)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dir="${1:-${STANDIN_SMTP_DATA:-/tmp/erpweb-smtp}}"
port="${STANDIN_SMTP_PORT:-15330}"
mkdir -p "$dir"
dir="$(cd "$dir" && pwd)"
if [ -f "$dir/standin.pid" ] && kill -0 "$(cat "$dir/standin.pid")" 2>/dev/null; then
  echo "SMTP stand-in already running (PID $(cat "$dir/standin.pid"))"; exit 0
fi
nohup python3 "$here/smtp_standin.py" --port "$port" --data "$dir" >"$dir/standin.log" 2>&1 &
pid=$!
echo "$pid" >"$dir/standin.pid"
for _ in $(seq 1 100); do
  if ! kill -0 "$pid" 2>/dev/null; then
    echo "SMTP stand-in exited:"; cat "$dir/standin.log"; rm -f "$dir/standin.pid"; exit 1
  fi
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    echo "SMTP stand-in listening on 127.0.0.1:$port (PID $pid, messages in $dir)"; exit 0
  fi
  sleep 0.1
done
echo "SMTP stand-in did not open port $port in time:"; cat "$dir/standin.log"; exit 1
