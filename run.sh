#!/bin/bash
# Runs a program of bin/ the way the README says: under Mono, from bin/ (utdman reads
# utdman.exe.config and finds utd.exe, JoinVideos.exe and ffmpeg.exe there), through the
# stand-in server as proxy, with the browser and file-manager stand-ins, and forms under Xvfb.
#   ./run.sh StandInServer.exe        ./run.sh utdman.exe        ./run.sh JoinVideos.exe ...
top=$(cd "$(dirname "$0")" && pwd)
export PATH="$top/stubs:$PATH" WINDIR="$top/stubs/windir" http_proxy=http://127.0.0.1:55555
# Windows always has this value; utdlib.Utility.IsProxyEnabled reads it.
settings="$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/internet settings"
if [ ! -f "$settings/values.xml" ]; then
  mkdir -p "$settings"
  printf '<values>\n<value name="ProxyEnable"\ntype="int">0</value>\n</values>\n' > "$settings/values.xml"
fi
ln -sf "$(command -v ffmpeg)" "$top/bin/ffmpeg.exe"
cd "$top/bin"
program=$1
shift
case "$program" in
  utdman.exe|GetPageVideoIds.exe) [ -z "${DISPLAY:-}" ] && exec xvfb-run -a mono "$program" "$@" ;;
esac
exec mono "$program" "$@"
