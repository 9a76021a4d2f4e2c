#!/usr/bin/env bash
# Starts the site: the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:1433, Mono's FastCGI
# ASP.NET server (mono-fastcgi-server4, of the XSP family) on the site Project25175, and nginx
# in front of it on 127.0.0.1:PORT. Debian's xsp4 4.2 can't start under Mono 6.8 (it needs TLS
# classes that Mono.Security no longer has), so nginx serves HTTP for it.
# Usage: ./start.sh [PORT] [DATABASE_FILE]   (build first: see README)
set -eu
root=$(cd "$(dirname "$0")" && pwd)
port=${1:-8080}
db=${2:-$root/Project25175.db}
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
dotnet "$root/stubs/SqlServer/bin/SqlServerStandIn.dll" "$db" "$root/PS_DAL/sql/schema.sql" 1433 &
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$root/Project25175" /socket=tcp:127.0.0.1:$((port + 1)) &
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run;
  fastcgi_temp_path $run;
  server {
    listen 127.0.0.1:$port;
    root $root/Project25175;
    index Default.aspx;
    location / {
      fastcgi_pass 127.0.0.1:$((port + 1));
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$run/nginx.conf" &
echo "site on http://127.0.0.1:$port/Default.aspx"
wait
