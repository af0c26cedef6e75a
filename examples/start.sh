#!/usr/bin/env bash
# The README's start command: builds the program, creates the example databases of examples/gartaria.ini
# on the local Firebird server (once), and starts the program under Mono with a copy of that ini
# (the program writes its ini back when it ends). Starts Xvfb where there is no display.
set -eu
cd "$(dirname "$0")/.."
dotnet build gartaria.csproj -nologo -v q
mkdir -p /var/tmp/gartaria/backup && chmod 777 /var/tmp/gartaria /var/tmp/gartaria/backup
for db in kunden artikel; do
  f=/var/tmp/gartaria/$db.fdb
  [ -e "$f" ] || echo "CREATE DATABASE 'localhost:$f' USER 'SYSDBA' PASSWORD 'masterkey' DEFAULT CHARACTER SET UTF8;
    CREATE TABLE ${db^^} (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(50)); COMMIT;
    INSERT INTO ${db^^} VALUES (1, 'Erster'); INSERT INTO ${db^^} VALUES (2, 'Zweiter'); COMMIT;" | isql-fb -q
done
ini=bin/Debug/net48/beispiel.ini
[ -e "$ini" ] || cp examples/gartaria.ini "$ini"
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 & sleep 1
  export DISPLAY=:99
fi
cd bin/Debug/net48 && MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled exec mono gartaria.exe -i beispiel.ini
