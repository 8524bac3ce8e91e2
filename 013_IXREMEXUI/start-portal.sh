#!/bin/bash
# Builds the portal into a site folder and serves it on 127.0.0.1: fastcgi-mono-server4 runs the
# ASP.NET application, nginx passes requests to it. Needs: apt-get install -y mono-complete
# mono-fastcgi-server4 nginx-light. "start-portal.sh stop" stops both.
# PORTAL_DIR (default /tmp/ixremex-portal), PORTAL_PORT (8080), PORTAL_FCGI_PORT (9001),
# PORTAL_WEBCONFIG (the web.config to serve, default this folder's).
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
SITE=${PORTAL_DIR:-/tmp/ixremex-portal}
PORT=${PORTAL_PORT:-8080}
FCGI=${PORTAL_FCGI_PORT:-9001}
WEBCONFIG=${PORTAL_WEBCONFIG:-$HERE/web.config}

stop() {
    [ -f "$SITE/nginx.pid" ] && kill "$(cat "$SITE/nginx.pid")" 2>/dev/null || true
    [ -f "$SITE/fastcgi.pid" ] && kill "$(cat "$SITE/fastcgi.pid")" 2>/dev/null || true
    rm -f "$SITE/nginx.pid" "$SITE/fastcgi.pid"
}
if [ "$1" = stop ]; then stop; exit 0; fi
stop

mkdir -p "$SITE"
dotnet build "$HERE/IXREMEX.UI.csproj" -c Release -p:ObjSuffix=.site -o "$SITE/bin" -v q -nologo
cp "$HERE/Global.asax" "$SITE/" && cp "$WEBCONFIG" "$SITE/web.config"
rm -rf "$SITE/Views" && cp -r "$HERE/Views" "$SITE/Views"

cat > "$SITE/nginx.conf" <<CONF
daemon on;
pid $SITE/nginx.pid;
error_log $SITE/nginx-error.log;
events {}
http {
    access_log $SITE/nginx-access.log;
    client_body_temp_path $SITE/tmp;
    fastcgi_temp_path $SITE/tmp;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            fastcgi_pass 127.0.0.1:$FCGI;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
mkdir -p "$SITE/tmp"

nohup fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI > "$SITE/fastcgi.log" 2>&1 &
echo $! > "$SITE/fastcgi.pid"
nginx -c "$SITE/nginx.conf" -p "$SITE"
echo "Portal: http://127.0.0.1:$PORT/"
