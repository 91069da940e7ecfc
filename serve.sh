#!/bin/bash
# Serves the site in src/ on http://127.0.0.1:$PORT/ (default 8080): fastcgi-mono-server4 runs it and
# nginx hands it the requests. Runs in the foreground; Ctrl-C or TERM stops both.
set -e
cd "$(dirname "$0")/src"
dir=$(mktemp -d)
trap 'kill $mono $web 2>/dev/null; wait; rm -rf "$dir"' EXIT
trap exit INT TERM
cat > "$dir/nginx.conf" <<CONF
user $(id -un);
pid $dir/nginx.pid;
events {}
http {
    access_log off;
    client_body_temp_path $dir;
    fastcgi_temp_path $dir;
    server {
        listen 127.0.0.1:${PORT:-8080};
        root $PWD;
        index Default.aspx;
        location / {
            include /etc/nginx/fastcgi.conf;
            fastcgi_param PATH_INFO "";
            fastcgi_pass unix:$dir/mono.sock;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:. /socket=unix:"$dir/mono.sock" &
mono=$!
nginx -e "$dir/error.log" -c "$dir/nginx.conf" -g 'daemon off;' &
web=$!
wait
