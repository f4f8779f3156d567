#!/bin/bash
# Stand-in for the deployment engine (see engine.py): starts it in the background on 127.0.0.1 and waits until
# it accepts connections. The database stand-in's `engines` and `mmsettings` rows point at 127.0.0.1:8123.
# Settings (environment): ENGINE_PORT (8123), ENGINE_RUN_DIR (/tmp/engine-standin: pid file, server log and
# requests.log, the requests received).
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${ENGINE_PORT:-8123}
run=${ENGINE_RUN_DIR:-/tmp/engine-standin}
mkdir -p "$run"
"$here/stop.sh"
nohup python3 "$here/engine.py" --port "$port" --log "$run/requests.log" >"$run/server.log" 2>&1 &
echo $! >"$run/server.pid"
for i in $(seq 50); do
    kill -0 "$(cat "$run/server.pid")" 2>/dev/null || break
    if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then echo "engine stand-in on 127.0.0.1:$port (pid $(cat "$run/server.pid")), requests in $run/requests.log"; exit 0; fi
    sleep 0.1
done
cat "$run/server.log"
echo "engine stand-in did not start" >&2
exit 1
