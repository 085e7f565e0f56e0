#!/usr/bin/env bash
# Starts MariaDB when it isn't running, creates the database (default DjJoox) and its user, and loads src/Database/*.sql.
# Usage: scripts/setup-db.sh [database]
set -eu
db="${1:-DjJoox}"
here="$(cd "$(dirname "$0")/.." && pwd)"
if ! mysqladmin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
  (service mariadb start || service mysql start) >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
  for _ in $(seq 1 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql -u root <<SQL
CREATE DATABASE IF NOT EXISTS \`$db\`;
CREATE USER IF NOT EXISTS 'djjoox'@'localhost' IDENTIFIED BY 'djjoox';
CREATE USER IF NOT EXISTS 'djjoox'@'127.0.0.1' IDENTIFIED BY 'djjoox';
GRANT ALL PRIVILEGES ON \`$db\`.* TO 'djjoox'@'localhost';
GRANT ALL PRIVILEGES ON \`$db\`.* TO 'djjoox'@'127.0.0.1';
GRANT SELECT ON mysql.proc TO 'djjoox'@'localhost';
GRANT SELECT ON mysql.proc TO 'djjoox'@'127.0.0.1';
SQL
for f in "$here"/src/Database/*.sql; do
  [ -e "$f" ] || continue
  mysql -u root "$db" < "$f"
done
