#!/usr/bin/env bash
# bash run.sh test  : install what is missing, start and load MariaDB, build, run the tests
# bash run.sh start : the same set-up, then run the program under Mono
set -euo pipefail
cd "$(dirname "$0")"
mode="${1:-test}"

if ! command -v mono >/dev/null || ! command -v mysqld_safe >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mariadb-server
fi

# MariaDB stands in for Oracle (sql_mode=ORACLE); no systemd here, so start it by hand.
# Oracle's unquoted table names are case-insensitive: so are the stand-in's.
printf '[mysqld]\nlower_case_table_names = 1\n' > /etc/mysql/mariadb.conf.d/90-ipd.cnf
if mysqladmin --user=root status >/dev/null 2>&1 \
   && [ "$(mysql --user=root -N -e 'SELECT @@lower_case_table_names')" != 1 ]; then
  mysql --user=root -e 'DROP DATABASE IF EXISTS ipd'
  mysqladmin --user=root shutdown
fi
if ! mysqladmin --user=root status >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
  (mysqld_safe >/dev/null 2>&1 &)
  for _ in $(seq 60); do mysqladmin --user=root status >/dev/null 2>&1 && break; sleep 1; done
fi
mysql --user=root <<'SQL'
CREATE DATABASE IF NOT EXISTS ipd;
CREATE DATABASE IF NOT EXISTS telmerex;
CREATE USER IF NOT EXISTS 'ipd'@'localhost' IDENTIFIED BY 'ipd';
GRANT ALL ON ipd.* TO 'ipd'@'localhost';
GRANT ALL ON telmerex.* TO 'ipd'@'localhost';
SQL
mysql --user=root ipd < stubs/oracle/compat.sql
mysql --user=root ipd < db/schema.sql

case "$mode" in
  test)
    dotnet test tests/IPD.Tests/IPD.Tests.csproj ;;
  start)
    dotnet build src/IPD.csproj -c Release
    exec mono src/bin/Release/net48/IPD.exe ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
