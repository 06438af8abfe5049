#!/usr/bin/env bash
# Starts the site: the SQL Server stand-in (stubs/SqlServer) loaded with database/DBA_LIST.sql,
# fastcgi-mono-server4 serving src/, and nginx in front on http://127.0.0.1:$WEB_PORT/.
# Build first (dotnet build DatabaseInventory.sln). Stops everything on Ctrl-C or TERM.
set -eu
ROOT=$(cd "$(dirname "$0")" && pwd)
WEB_PORT=${WEB_PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
SQL_PORT=14330   # the port that src/Web.config's SQLConn names
RUN=$(mktemp -d)
chmod 755 "$RUN"   # nginx workers write their temporary files here
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM

dotnet "$ROOT/stubs/SqlServer/bin/SqlServer.dll" "$SQL_PORT" "$ROOT/database/DBA_LIST.sql" &
fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" /printlog=false &
sed -e "s|@RUN@|$RUN|g" -e "s|@ROOT@|$ROOT|g" -e "s|@WEB_PORT@|$WEB_PORT|g" -e "s|@FASTCGI_PORT@|$FASTCGI_PORT|g" \
    "$ROOT/nginx.conf" > "$RUN/nginx.conf"
nginx -e stderr -c "$RUN/nginx.conf" &
echo "Database Inventory: http://127.0.0.1:$WEB_PORT/"
wait
