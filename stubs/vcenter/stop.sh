#!/bin/bash
# Stand-in for a virtual center: stops the one start.sh started.
run=${VC_RUN_DIR:-/tmp/vcenter-standin}
pidfile="$run/server.pid"
[ -f "$pidfile" ] || exit 0
pid=$(cat "$pidfile")
if kill "$pid" 2>/dev/null; then
    for i in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
fi
rm -f "$pidfile"
exit 0
