#!/usr/bin/env bash
# Serves the students, modules and lecturers page on 127.0.0.1: a throwaway MariaDB (its port
# from Web.config's DBConnection), Mono's FastCGI server and nginx. Ports: HTTP_PORT, FCGI_PORT.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
site=$here/src
run=${RUN_DIR:-/tmp/lab4-site}
http_port=${HTTP_PORT:-8080}
fcgi_port=${FCGI_PORT:-9000}
db_port=$(grep -o 'Port=[0-9]*' "$site/Web.config" | cut -d= -f2)

dotnet build "$here/Lab4C.csproj"
mkdir -p "$site/bin"
cp "$here"/bin/Debug/net48/*.dll "$here/bin/Debug/net48/Lab4C.exe" "$site/bin/"

"$here/start-db.sh" "$run/db" "$db_port"
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:"$fcgi_port" > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
cat > "$run/nginx.conf" <<CONF
error_log $run/nginx.log;
pid $run/nginx.pid;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$http_port;
        root $site;
        location / {
            fastcgi_pass 127.0.0.1:$fcgi_port;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -c "$run/nginx.conf"
echo "http://127.0.0.1:$http_port/Pages/Lab4.aspx"
echo "stop: kill \$(cat $run/db/pid $run/fastcgi.pid $run/nginx.pid)"
