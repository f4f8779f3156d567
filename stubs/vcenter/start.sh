#!/bin/bash
# Stand-in for a virtual center (see vcenter_stub.py): starts it in the background on 127.0.0.1 and waits until
# it accepts connections. The database's virtual-center row (computer 127.0.0.1, port VC_PORT) points the
# monitor at it.
# Settings (environment): VC_PORT (8443), VC_VERSION (2; 1 serves urn:vma1 only), VC_INVENTORY (inventory.json
# here), VC_RUN_DIR (/tmp/vcenter-standin: pid file and log).
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${VC_PORT:-8443}
run=${VC_RUN_DIR:-/tmp/vcenter-standin}
mkdir -p "$run"
"$here/stop.sh"
nohup python3 "$here/vcenter_stub.py" --port "$port" --version "${VC_VERSION:-2}" \
    --inventory "${VC_INVENTORY:-$here/inventory.json}" >"$run/server.log" 2>&1 &
echo $! >"$run/server.pid"
for i in $(seq 100); do
    kill -0 "$(cat "$run/server.pid")" 2>/dev/null || break
    if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then echo "virtual center stand-in on 127.0.0.1:$port (pid $(cat "$run/server.pid"))"; exit 0; fi
    sleep 0.1
done
cat "$run/server.log"
echo "virtual center stand-in did not start" >&2
exit 1
