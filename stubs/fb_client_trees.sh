#!/usr/bin/env bash
# Stand-in for the Windows Firebird client trees (fb25x64\..., fb30x64\..., ...) that the program expects
# beside itself (cls_listen.pr_f_liste_erforderliche_programm_dateien_erstellen). Those are a Windows
# Firebird distribution that can't be had here, so this lays them out in the output folder from Debian's
# Firebird 3.0: the tools (gbak.exe, gfix.exe, gsec.exe, isql.exe, ...) and the client libraries
# (fbclient.dll, fbembed.dll) are links to the Debian programs and to libfbclient; every other listed file
# is an empty stand-in file. No Windows binary is used or committed. It also puts the cmd.exe stand-in
# (stubs/cmd.exe) beside the program.
# usage: fb_client_trees.sh OUTPUT_FOLDER
set -eu
out=$1
here=$(cd "$(dirname "$0")" && pwd)
lib=$(ls /usr/lib/*/libfbclient.so.2 2>/dev/null | head -n 1 || true)
grep -oE '"fb[0-9]+x64(\\\\[^"]+)+"' "$here/../src/cls_listen.cs" | tr -d '"' | sed 's/\\\\/\//g' | sort -u |
while read -r f; do
  mkdir -p "$out/$(dirname "$f")"
  name=$(basename "$f")
  tool=${name%.exe}
  case "$tool" in isql) tool=isql-fb ;; gstat) tool=fbstat ;; esac
  target=""
  case "$name" in
    *.exe) target=$(command -v "$tool" || true) ;;
    fbclient.dll|fbembed.dll) target=$lib ;;
  esac
  if [ -n "$target" ]; then ln -sfn "$target" "$out/$f"; else [ -e "$out/$f" ] || : > "$out/$f"; fi
done
install -m 755 "$here/cmd.exe" "$out/cmd.exe"
# Run by root, Debian's gbak and gfix open a local database file in their own process, and a database that
# gbak restores then belongs to root, which the server (user firebird) can't open. So gbak.exe and gfix.exe
# go through the local server, as they do for any other user: their firebird.conf leaves out the engine.
mkdir -p "$out/fb_ueber_server" && echo "Providers = Remote, Loopback" > "$out/fb_ueber_server/firebird.conf"
for f in "$out"/fb*x64/gbak.exe "$out"/fb*x64/gfix.exe; do
  [ -L "$f" ] || continue
  tool=$(readlink -f "$f") && rm -f "$f" &&
    printf '#!/bin/sh\nFIREBIRD="$(dirname "$0")/../fb_ueber_server" exec %s "$@"\n' "$tool" > "$f" && chmod 755 "$f"
done
