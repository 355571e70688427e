#!/bin/sh
# Builds the page and serves it at http://127.0.0.1:${PORT:-8080}/BPMNShapes.aspx in the
# foreground: nginx in front, Mono's FastCGI server running the ASP.NET application in src/.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI=$((PORT + 1000))
dotnet build src -v q -nologo
conf=$(mktemp)
cat > "$conf" <<CONF
pid $conf.pid;
error_log stderr;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        root $PWD/src;
        location / { fastcgi_pass 127.0.0.1:$FASTCGI; include /etc/nginx/fastcgi.conf; }
        location /node_modules/ {}
    }
}
CONF
nginx -c "$conf" -g "daemon off;" &
trap 'kill $!' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$FASTCGI
