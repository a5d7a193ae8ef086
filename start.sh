#!/usr/bin/env bash
# Starts the site on http://127.0.0.1:8080/Login.aspx: MariaDB, the database and its schema,
# the build, then fastcgi-mono-server4 and nginx in the background.
set -e
cd "$(dirname "$0")"
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
mysql -e "CREATE DATABASE IF NOT EXISTS ldsite; CREATE USER IF NOT EXISTS ldsite@localhost IDENTIFIED BY 'ldsite';
  GRANT ALL ON ldsite.* TO ldsite@localhost"
mysql ldsite < src/App_Data/schema.sql
dotnet build src -v q -nologo
pkill -f fastcgi-mono-server4 && sleep 1
nginx -p "$PWD/" -c nginx.conf -s stop 2>/dev/null && sleep 1
nohup fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 >/tmp/ldsite-fastcgi.log 2>&1 &
nginx -p "$PWD/" -c nginx.conf
for i in {1..90}; do curl -sf -o /dev/null http://127.0.0.1:8080/Login.aspx && exit; sleep 1; done; exit 1
