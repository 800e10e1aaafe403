#!/usr/bin/env bash
# Runs the project on this machine, from the checkout's root:
#   ./run.sh test       builds (see BUILD), starts MariaDB and the site (what is not running yet),
#                       runs the tests (some drive the site over HTTP), stops what it started;
#                       exits non-zero when a build or a test fails
#   ./run.sh db-start   starts MariaDB (creates .run/db and loads db/*.sql on first run)
#   ./run.sh db-stop    stops MariaDB
#   ./run.sh start      builds the site, starts MariaDB, fastcgi-mono-server4 and nginx on 127.0.0.1,
#                       and prints the address to open
#   ./run.sh stop       stops what start started (by the pids it recorded)
# Settings (environment): PORT (8080, the site's), FASTCGI_PORT (9009), DB_PORT (3307; the site's
# Web.config names 3307), DB_NAME (belterio), DB_USER (belterio), DB_PASSWORD ('').
# The tests' App.config names the same database and user, and the site's address (PORT).
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
DB_PORT=${DB_PORT:-3307}
DB_NAME=${DB_NAME:-belterio}
DB_USER=${DB_USER:-belterio}
DB_PASSWORD=${DB_PASSWORD:-}
DB_DATA=$RUN/db
DB_SOCK=$RUN/db.sock
DB_PID=$RUN/db.pid
DB_LOADED=$RUN/db.loaded
TESTS=tests/BelteRio.Tests
# What `test` builds: the whole solution (the site and the test project among it).
BUILD=${BUILD:-BelteRio.slnx}
NUGET_PACKAGES=${NUGET_PACKAGES:-$HOME/.nuget/packages}

db_running() {
  [ -f "$DB_PID" ] && kill -0 "$(cat "$DB_PID")" 2>/dev/null
}

sql() {
  mariadb --user=root --socket="$DB_SOCK" --default-character-set=utf8mb4 "$@"
}

# Creates the data folder on first run, starts mariadbd in the background and waits for it;
# (re)creates the database from db/*.sql when it is missing or those files changed.
db_start() {
  if db_running; then
    echo "MariaDB already running (pid $(cat "$DB_PID"), port $DB_PORT)"
  else
    mkdir -p "$RUN"
    if [ ! -d "$DB_DATA/mysql" ]; then
      rm -rf "$DB_DATA" "$DB_LOADED"
      mariadb-install-db --user=root --datadir="$DB_DATA" --lower-case-table-names=1 \
        --skip-test-db > "$RUN/db-install.log" 2>&1 || { cat "$RUN/db-install.log"; return 1; }
    fi
    mkdir -p "$RUN/dbtmp"
    mariadbd --user=root --datadir="$DB_DATA" --port="$DB_PORT" --socket="$DB_SOCK" --tmpdir="$RUN/dbtmp" \
      --bind-address=127.0.0.1 --skip-name-resolve --lower-case-table-names=1 --max-connections=1000 \
      --log-error="$RUN/db.log" < /dev/null > /dev/null 2>&1 &
    echo $! > "$DB_PID"
    for _ in $(seq 60); do
      sql -e 'SELECT 1' > /dev/null 2>&1 && break
      db_running || { tail -20 "$RUN/db.log"; rm -f "$DB_PID"; return 1; }
      sleep 0.5
    done
    sql -e 'SELECT 1' > /dev/null || { tail -20 "$RUN/db.log"; return 1; }
    echo "MariaDB started (pid $(cat "$DB_PID"), port $DB_PORT, data $DB_DATA)"
  fi
  local sum
  sum=$(cat db/*.sql | md5sum)
  if [ "$(cat "$DB_LOADED" 2>/dev/null)" != "$sum" ]; then
    echo "Loading db/*.sql into $DB_NAME"
    sql -e "DROP DATABASE IF EXISTS \`$DB_NAME\`;
      CREATE DATABASE \`$DB_NAME\` CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
      CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1';
      ALTER USER '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASSWORD';
      GRANT ALL ON \`$DB_NAME\`.* TO '$DB_USER'@'127.0.0.1';"
    local f
    for f in $(LC_ALL=C ls db/*.sql); do
      sql "$DB_NAME" < "$f" || { echo "db: $f failed to load"; rm -f "$DB_LOADED"; return 1; }
    done
    echo "$sum" > "$DB_LOADED"
  fi
}

db_stop() {
  if db_running; then
    local pid
    pid=$(cat "$DB_PID")
    kill "$pid"
    while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
    echo "MariaDB stopped"
  fi
  rm -f "$DB_PID"
}

SITE=$ROOT/BelteRio.WellaRix/src
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9009}
WEB_PID=$RUN/fastcgi.pid
NGINX_CONF=$RUN/nginx.conf
NGINX_PID=$RUN/nginx.pid

running() {
  [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null
}

# Starts MariaDB, fastcgi-mono-server4 and nginx (what is not running yet) and waits until the
# login page answers; STARTED lists what it started (db, web, nginx), for stop_started.
STARTED=
site_run() {
  running "$DB_PID" || STARTED="$STARTED db"
  db_start
  # WordDocs: the site's folder for the files its pages write (exports, booklets), not kept in git.
  mkdir -p "$RUN/nginx" "$SITE/WordDocs"
  if ! running "$WEB_PID"; then
    MONO_IOMAP=all fastcgi-mono-server4 --applications=/:"$SITE" --socket=tcp:127.0.0.1:"$FASTCGI_PORT" \
      < /dev/null > "$RUN/fastcgi.log" 2>&1 &
    echo $! > "$WEB_PID"
    STARTED="$STARTED web"
  fi
  # The site's own folders (bin, App_Data, ...) are not served; "/" and the code's "~/Login.aspx"
  # (a case-sensitive file system here) lead to login.aspx.
  cat > "$NGINX_CONF" <<CONF
worker_processes 1;
pid $NGINX_PID;
error_log $RUN/nginx/error.log;
events { worker_connections 64; }
http {
  include /etc/nginx/mime.types;
  access_log $RUN/nginx/access.log;
  client_body_temp_path $RUN/nginx/body;
  fastcgi_temp_path $RUN/nginx/fastcgi;
  proxy_temp_path $RUN/nginx/proxy;
  uwsgi_temp_path $RUN/nginx/uwsgi;
  scgi_temp_path $RUN/nginx/scgi;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    location = / { return 302 /login.aspx; }
    location = /Login.aspx { return 302 /login.aspx\$is_args\$args; }
    location ~* ^/(bin|obj|App_Data|App_Code)(/|\$) { return 404; }
    location / {
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
      include /etc/nginx/fastcgi_params;
      # A page's path info (OgretimProgramiEdit.aspx/ModelEkleme.ascx) goes as PATH_INFO.
      fastcgi_split_path_info ^(.+?\.aspx)(/.*)\$;
      fastcgi_param PATH_INFO \$fastcgi_path_info;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
  if ! running "$NGINX_PID"; then
    nginx -c "$NGINX_CONF" -p "$RUN/nginx"
    STARTED="$STARTED nginx"
  fi
  # The first request compiles the pages, which takes a while under Mono.
  local code=
  for _ in $(seq 240); do
    code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/login.aspx" || true)
    [ "$code" = 200 ] && break
    sleep 0.5
  done
  if [ "$code" != 200 ]; then
    echo "Site did not answer (HTTP $code); see $RUN/fastcgi.log and $RUN/nginx/error.log"
    return 1
  fi
}

site_start() {
  dotnet build BelteRio.WellaRix/BelteRio.WellaRix.csproj
  site_run
  echo "Site started: open http://127.0.0.1:$PORT/login.aspx"
}

web_stop() {
  if running "$NGINX_PID"; then
    kill "$(cat "$NGINX_PID")"
  fi
  rm -f "$NGINX_PID"
  if running "$WEB_PID"; then
    kill "$(cat "$WEB_PID")"
  fi
  rm -f "$WEB_PID"
}

site_stop() {
  web_stop
  db_stop
  echo "Site stopped"
}

# Stops what site_run started in this run (the site and MariaDB), by their recorded pids.
stop_started() {
  case "$STARTED" in *nginx*) running "$NGINX_PID" && kill "$(cat "$NGINX_PID")"; rm -f "$NGINX_PID" ;; esac
  case "$STARTED" in *web*) running "$WEB_PID" && kill "$(cat "$WEB_PID")"; rm -f "$WEB_PID" ;; esac
  case "$STARTED" in *db*) db_stop > /dev/null ;; esac
  STARTED=
}

run_tests() {
  dotnet build "$BUILD"
  trap stop_started EXIT
  site_run
  local bin=$TESTS/bin/Debug/net48
  # The tests read their connection string and the site's address from App.config; point them at
  # DB_PORT and PORT.
  sed -i -e "s/Port=[0-9]*;/Port=$DB_PORT;/" -e "s#http://127.0.0.1:[0-9]*/#http://127.0.0.1:$PORT/#" \
    "$bin/BelteRio.Tests.dll.config"
  local out=$RUN/tests.out status=0
  mono "$NUGET_PACKAGES/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    "$bin/BelteRio.Tests.dll" -noshadow 2>&1 | tee "$out" || status=$?
  stop_started
  # Closing line in the plain form: N passed, N failed, N skipped.
  sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$out" |
    tail -1 | { read -r t e f s && echo "tests: $((t - f - s)) passed, $((f + e)) failed, $s skipped"; } || true
  return "$status"
}

case "${1:-}" in
  test) run_tests ;;
  db-start) db_start ;;
  db-stop) db_stop ;;
  start) site_start ;;
  stop) site_stop ;;
  *) echo "usage: $0 test | start | stop | db-start | db-stop" >&2; exit 2 ;;
esac
