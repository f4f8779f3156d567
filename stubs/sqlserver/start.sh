#!/bin/bash
# Stand-in for the deployment database server (SQL Server): builds it, writes the registry settings that
# ExpressDatabase.Initialize reads (Mono's file registry) so the code reaches it on 127.0.0.1, starts it in
# the background and waits until it accepts connections.
# Settings (environment): SQL_PORT (1433), SQL_DATABASE (eXpress), SQL_USER (express), SQL_PASSWORD (express),
# SQL_RUN_DIR (/tmp/sqlserver-standin: pid file and log), MONO_REGISTRY_PATH (Mono's; default /etc/mono/registry).
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${SQL_PORT:-1433}
run=${SQL_RUN_DIR:-/tmp/sqlserver-standin}
mkdir -p "$run"
"$here/stop.sh"
dotnet build "$here/sqlserver.csproj" -c Release -nologo -v q >"$run/build.log" 2>&1 || { cat "$run/build.log"; exit 1; }
dll="$here/bin/Release/net10.0/SqlServerStandIn.dll"
server=127.0.0.1
[ "$port" = 1433 ] || server="127.0.0.1,$port"
dotnet "$dll" registry --server "$server" --database "${SQL_DATABASE:-eXpress}" \
    --user "${SQL_USER:-express}" --password "${SQL_PASSWORD:-express}"
nohup dotnet "$dll" serve --port "$port" --user "${SQL_USER:-express}" --password "${SQL_PASSWORD:-express}" \
    --schema "$here/schema.sql" --procedures "$here/procedures.sql" >"$run/server.log" 2>&1 &
echo $! >"$run/server.pid"
for i in $(seq 100); do
    kill -0 "$(cat "$run/server.pid")" 2>/dev/null || break
    if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then echo "database stand-in on 127.0.0.1:$port (pid $(cat "$run/server.pid"))"; exit 0; fi
    sleep 0.2
done
cat "$run/server.log"
echo "database stand-in did not start" >&2
exit 1
