#!/usr/bin/env bash
# Stand-in for the SMS gateway and the back-end web API (see http_standin.py): starts it in the background on 127.0.0.1:$STANDIN_HTTP_PORT
# (default 16330); each request it gets lands in DIR as NNNN.json.
# Usage: stubs/Http/start.sh [DIR]     (default /tmp/erpweb-http; PID in DIR/standin.pid, log in DIR/standin.log)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dir="${1:-${STANDIN_HTTP_DATA:-/tmp/erpweb-http}}"
port="${STANDIN_HTTP_PORT:-16330}"
mkdir -p "$dir"
dir="$(cd "$dir" && pwd)"
if [ -f "$dir/standin.pid" ] && kill -0 "$(cat "$dir/standin.pid")" 2>/dev/null; then
  echo "HTTP stand-in already running (PID $(cat "$dir/standin.pid"))"; exit 0
fi
nohup python3 "$here/http_standin.py" --port "$port" --data "$dir" >"$dir/standin.log" 2>&1 &
pid=$!
echo "$pid" >"$dir/standin.pid"
for _ in $(seq 1 100); do
  if ! kill -0 "$pid" 2>/dev/null; then
    echo "HTTP stand-in exited:"; cat "$dir/standin.log"; rm -f "$dir/standin.pid"; exit 1
  fi
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    echo "HTTP stand-in listening on 127.0.0.1:$port (PID $pid, requests in $dir)"; exit 0
  fi
  sleep 0.1
done
echo "HTTP stand-in did not open port $port in time:"; cat "$dir/standin.log"; exit 1
