#!/usr/bin/env bash
# Builds everything, lays out a site folder as the programs expect it (SITE, default ./site) and
# starts one program there, on the current display or under xvfb-run where there is none:
#   ./run.sh control|portal|backup [arguments]
set -e
cd "$(dirname "$0")"
case "$1" in
  control) exe=control.exe ;;
  portal)  exe=LorvaTroPortal.exe ;;
  backup)  exe=LormeNo.exe ;;
  *) echo "usage: $0 control|portal|backup [arguments]" >&2; exit 2 ;;
esac
shift
site=$(realpath -m "${SITE:-site}")
dotnet build LorvaTro.slnx -nologo -v q
mkdir -p "$site"/main "$site"/ini "$site"/log "$site"/msg "$site"/release "$site"/tanavan "$site"/server
for part in src/control src/LorvaTroPortal src/LormeNo; do
  cp -r "$part"/bin/Debug/net48/. "$site"/main/
done
cp stubs/sftpvannet/bin/Debug/net48/sftpvannet.exe "$site"/tanavan/
for ini in ini/*.ini; do
  [ -e "$site/ini/${ini#ini/}" ] || cp "$ini" "$site"/ini/
done
# placeholder database for the backup (LormeNo checks that it exists; nothing here can open it)
[ -e "$site"/tanavan/LorvaTroDB.mdb ] || : > "$site"/tanavan/LorvaTroDB.mdb
# MONO_IOMAP: the code's backslash paths; MONO_PATH: a program that one of them starts through
# such a path (control starts the portal, the portal LormeNo) finds its libraries in main/
export PATH="$PWD/stubs/bin:$PATH" MONO_IOMAP=all MONO_PATH="$site/main"
cd "$site"/main
if [ -n "$DISPLAY" ]; then exec mono "$exe" "$@"; else exec xvfb-run -a mono "$exe" "$@"; fi
