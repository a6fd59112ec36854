#!/usr/bin/env bash
# 安装并启动 MariaDB（代替 SQL Server），建库、建用户，重新载入 db/schema.sql。可重复运行。
set -euo pipefail
cd "$(dirname "$0")"
DB_USER="${OBMEVEX_DB_USER:-obmevex}"
DB_PASS="${OBMEVEX_DB_PASS:-obmevex}"
if ! command -v mariadbd >/dev/null 2>&1; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq mariadb-server >/dev/null
fi
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (service mariadb start >/dev/null 2>&1) || (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb-admin ping --silent
mariadb <<SQL
SET GLOBAL sql_mode = CONCAT(@@GLOBAL.sql_mode, ',NO_BACKSLASH_ESCAPES');
DROP DATABASE IF EXISTS ObmeVex;
DROP DATABASE IF EXISTS ObmeVexLog;
CREATE DATABASE ObmeVex CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE DATABASE ObmeVexLog CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS '${DB_USER}'@'localhost' IDENTIFIED BY '${DB_PASS}';
CREATE USER IF NOT EXISTS '${DB_USER}'@'127.0.0.1' IDENTIFIED BY '${DB_PASS}';
GRANT ALL PRIVILEGES ON ObmeVex.* TO '${DB_USER}'@'localhost';
GRANT ALL PRIVILEGES ON ObmeVexLog.* TO '${DB_USER}'@'localhost';
GRANT ALL PRIVILEGES ON ObmeVex.* TO '${DB_USER}'@'127.0.0.1';
GRANT ALL PRIVILEGES ON ObmeVexLog.* TO '${DB_USER}'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
mariadb ObmeVex < schema.sql
echo "MariaDB ready: databases ObmeVex, ObmeVexLog"
