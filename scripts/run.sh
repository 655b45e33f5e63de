#!/bin/bash
# Installs what is missing, builds the site, loads the database and then either
#   start: serves the site on http://127.0.0.1:8080/ in the foreground until stopped, or
#   test:  starts the site in the background and runs the tests.
set -e
MODE=${1:-start}
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=/tmp/bibliotekaweb
mkdir -p $RUN

PACKAGES="mono-complete mono-fastcgi-server4 nginx-light postgresql python3-aiosmtpd sqlite3 poppler-utils"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $PACKAGES >/dev/null
fi

# PostgreSQL: the role and database biblioteka, loaded from the site's schema and seed.
# A server that was killed leaves its socket lock behind, naming a process that may not yet be
# reaped; while no server answers, that lock is stale and would stop the start.
pg_isready -q -h 127.0.0.1 || rm -f /var/run/postgresql/.s.PGSQL.5432.lock
pg_ctlcluster 15 main start 2>/dev/null || true
for i in $(seq 1 60); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
su postgres -c "psql -tAc \"select 1 from pg_roles where rolname='biblioteka'\"" | grep -q 1 ||
    su postgres -c "psql -qc \"create role biblioteka login password 'biblioteka'\""
su postgres -c "psql -tAc \"select 1 from pg_database where datname='biblioteka'\"" | grep -q 1 ||
    su postgres -c "createdb -O biblioteka biblioteka"
PGPASSWORD=biblioteka psql -q -h 127.0.0.1 -U biblioteka -d biblioteka -v ON_ERROR_STOP=1 \
    -f "$ROOT/src/App_Data/biblioteka.sql" >/dev/null
# The membership store of the account pages.
rm -f "$ROOT/src/App_Data/aspnetdb.sqlite"
sqlite3 "$ROOT/src/App_Data/aspnetdb.sqlite" < "$ROOT/src/App_Data/aspnetdb.sql"

# The tests project builds the site too; the site is built before it starts.
TESTS="$ROOT/tests/BibliotekaWeb.Tests/BibliotekaWeb.Tests.csproj"
if [ "$MODE" = test ]; then dotnet build "$TESTS" -nologo -v q; else dotnet build "$ROOT/src/BibliotekaWeb.csproj" -nologo -v q; fi

stop() { kill $(jobs -p) 2>/dev/null || true; nginx -c $RUN/nginx.conf -s stop 2>/dev/null || true; }
trap stop EXIT

# Mail stand-in for the join requests; it prints every message it receives.
PYTHONUNBUFFERED=1 /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 > $RUN/mail.log 2>&1 &
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 > $RUN/fastcgi.log 2>&1 &
cat > $RUN/nginx.conf <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
    access_log off;
    include /etc/nginx/mime.types;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    proxy_temp_path $RUN/proxy;
    uwsgi_temp_path $RUN/uwsgi;
    scgi_temp_path $RUN/scgi;
    server {
        listen 127.0.0.1:8080;
        root $ROOT/src;
        index Default.aspx;
        charset utf-8;
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -c $RUN/nginx.conf &

# The first request compiles the site; wait until it answers.
for i in $(seq 1 120); do
    curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break
    sleep 2
done

if [ "$MODE" = test ]; then
    MAIL_LOG=$RUN/mail.log dotnet test "$TESTS" --no-build -nologo
else
    echo "BibliotekaWeb runs on http://127.0.0.1:8080/ (Ctrl+C stops it)"
    wait
fi
