#!/bin/bash
# Builds everything and runs all tests: under Mono and Xvfb, against the stand-in server, with a
# fresh home folder (Mono's registry, My YouTube folder). Ends with "N passed, N failed".
set -u
top=$(cd "$(dirname "$0")" && pwd)
cd "$top"
dotnet build BackEnd.slnx -nologo -v q || exit 1

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
export HOME=$(mktemp -d)
export STANDIN_OPEN_LOG="$HOME/stand-in-open.log"
./run.sh StandInServer.exe > "$HOME/stand-in-server.log" 2>&1 &
server=$!
for i in $(seq 1 50); do
  (exec 3<>/dev/tcp/127.0.0.1/55555) 2>/dev/null && break
  sleep 0.2
done

results="$top/tests/TestResults.xml"
rm -f "$results"
xvfb-run -a ./run.sh "$runner" "$top/tests/bin/Tests.dll" -parallel none -noshadow -xml "$results" "$@"
status=$?
kill $server 2>/dev/null

if [ -f "$results" ]; then
  python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
assemblies = ET.parse(sys.argv[1]).getroot().findall('assembly')
passed = sum(int(a.get('passed', 0)) for a in assemblies)
failed = sum(int(a.get('failed', 0)) + int(a.get('errors', 0)) for a in assemblies)
print('%d passed, %d failed' % (passed, failed))
PY
else
  echo "0 passed, 1 failed"
  status=1
fi
exit $status
