#!/bin/sh
# Stands in for the BtsServer machine's MySQL server: a private MariaDB (Debian's mariadb-server) with the
# database bts63 (010_Common/src/bts63.sql) and the user and password the client reaches it with
# (MainFrame.InitMySql), listening on ADDRESS port 3306, where the client looks for a server's database.
# Start: stubs/MariaDb/bts63.sh DIR ADDRESS   (DIR: its datadir, socket, pid and log; stop: kill "$(cat DIR/mysqld.pid)")
set -e
dir=$(mkdir -p "$1" && cd "$1" && pwd)
addr=${2:?usage: bts63.sh DIR ADDRESS}
schema=$(cd "$(dirname "$0")/../../010_Common/src" && pwd)/bts63.sql
user=$(id -un)
if [ ! -d "$dir/data/mysql" ]; then
  mariadb-install-db --no-defaults --datadir="$dir/data" --user="$user" --auth-root-authentication-method=normal --skip-test-db >"$dir/install.log"
fi
/usr/sbin/mariadbd --no-defaults --datadir="$dir/data" --user="$user" --socket="$dir/mysqld.sock" --pid-file="$dir/mysqld.pid" \
  --log-error="$dir/error.log" --bind-address="$addr" --port=3306 --skip-log-bin &
i=0
until mariadb-admin --no-defaults --socket="$dir/mysqld.sock" -u root ping >/dev/null 2>&1; do
  i=$((i + 1)); [ $i -lt 300 ] || { cat "$dir/error.log"; exit 1; }; sleep 0.2
done
{ cat "$schema"; cat <<SQL
CREATE USER IF NOT EXISTS 'BtsClient'@'%' IDENTIFIED BY '<db-password>';
GRANT ALL ON \`bts63\`.* TO 'BtsClient'@'%';
SQL
} | mariadb --no-defaults --socket="$dir/mysqld.sock" -u root
echo "bts63 on $addr:3306 (pid $(cat "$dir/mysqld.pid"))"
