#!/bin/bash
# Builds the site and starts it in the background on http://127.0.0.1:8080/ (fastcgi-mono-server4 behind nginx).
set -e
cd "$(dirname "$0")"
dotnet build src
mkdir -p run
[ -f src/App_Data/Database1.db ] || sqlite3 src/App_Data/Database1.db < src/App_Data/Database1.sql
pkill -f "fastcgi-mono-server4.exe /applications=/:$PWD/src" && sleep 1 || true
[ -f run/nginx.pid ] && nginx -p run/ -c "$PWD/nginx.conf" -s stop && sleep 1 || true
nohup fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9080 > run/fastcgi.log 2>&1 &
nginx -p run/ -c "$PWD/nginx.conf"
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/ && exit 0; sleep 1; done
echo "the site did not answer; see run/fastcgi.log" >&2; exit 1
