#!/usr/bin/env bash
# Serves the five ASMX services at http://127.0.0.1:$WEBPORT/Brareza.QUAMELIO.DS/<X>ManagementService.asmx
# (Mono's fastcgi-mono-server4 behind nginx; the assemblies come from ../bin, built by dotnet build, and so do
# the native stand-ins, found through LD_LIBRARY_PATH, as ASP.NET runs the assemblies from a shadow copy).
set -eu
cd "$(dirname "$0")/.."
WEBPORT=${WEBPORT:-8080} FCGIPORT=${FCGIPORT:-9080} RUN=${RUN:-/tmp/brareza-web}
mkdir -p "$RUN/body"
sed "s|RUN|$RUN|g; s|WEBPORT|$WEBPORT|; s|FCGIPORT|$FCGIPORT|" host/nginx.conf > "$RUN/nginx.conf"
MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" nohup fastcgi-mono-server4 /applications=/Brareza.QUAMELIO.DS:"$PWD" \
  /socket=tcp:127.0.0.1:$FCGIPORT > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf"
for i in $(seq 60); do
  curl -sf "http://127.0.0.1:$WEBPORT/Brareza.QUAMELIO.DS/GroupManagementService.asmx?wsdl" >/dev/null && break
  sleep 1
done
curl -sf "http://127.0.0.1:$WEBPORT/Brareza.QUAMELIO.DS/GroupManagementService.asmx?wsdl" >/dev/null ||
  { cat "$RUN/fastcgi.log" "$RUN/nginx.err"; echo "the web services did not start" >&2; exit 1; }
for s in Computer Folder Group Job Schedule; do echo "http://127.0.0.1:$WEBPORT/Brareza.QUAMELIO.DS/${s}ManagementService.asmx"; done
