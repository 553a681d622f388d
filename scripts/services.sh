# Sourced by start and test: starts MariaDB, the PDF printer and (without a DISPLAY) Xvfb where they are not running.
top=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
datadir=${DAYCARE_DATADIR:-/var/lib/mysql}

if ! mariadb-admin ping >/dev/null 2>&1; then
   mkdir -p /run/mysqld "$datadir"
   [ -d "$datadir/mysql" ] || mariadb-install-db --user=root --datadir="$datadir" >/dev/null
   (mariadbd --user=root --datadir="$datadir" >/tmp/mariadbd.log 2>&1 &)
   for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -uroot <<'SQL'
CREATE USER IF NOT EXISTS 'daycare'@'localhost' IDENTIFIED BY 'daycare';
CREATE USER IF NOT EXISTS 'daycare'@'127.0.0.1' IDENTIFIED BY 'daycare';
GRANT ALL ON daycare.* TO 'daycare'@'localhost', 'daycare'@'127.0.0.1';
GRANT ALL ON `daycare\_test%`.* TO 'daycare'@'localhost', 'daycare'@'127.0.0.1';
SQL

# print previews under Mono need a default printer: a PDF queue
if ! lpstat -d 2>/dev/null | grep -q 'system default destination:'; then
   pgrep -x cupsd >/dev/null || cupsd
   for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 1; done
   lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF
fi

if [ -z "${DISPLAY:-}" ]; then
   export DISPLAY=:99
   pgrep -f "Xvfb :99" >/dev/null || (Xvfb :99 -screen 0 1600x1000x24 >/dev/null 2>&1 &)
   sleep 1
fi
