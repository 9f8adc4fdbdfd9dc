#!/bin/bash
# Builds everything and runs all the tests under Mono and Xvfb, against the SQL Server
# replacement and the WhatsApp stand-in started on their own ports with a fresh database and folder.
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build stubs/SqlServer/SqlServer.csproj -c Release -v q -nologo
dotnet build stubs/WhatsApp/WhatsApp.csproj -c Release -v q -nologo
dotnet build tests/FrontOffice.Tests/FrontOffice.Tests.csproj -v q -nologo
work=$(mktemp -d)
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 14331 "$work/fo.db" FrontOffice/db/schema.sql FrontOffice/db/setup.sql > "$work/server.log" 2>&1 &
server=$!
export WHATSAPP_DIR="$work/whatsapp"
dotnet stubs/WhatsApp/bin/Release/net10.0/WhatsApp.dll 14341 "$WHATSAPP_DIR" > "$work/whatsapp.log" 2>&1 &
whatsapp=$!
trap 'kill $server $whatsapp 2>/dev/null; rm -rf "$work"' EXIT
for log in server whatsapp; do
    for i in $(seq 50); do grep -q listening "$work/$log.log" && break; sleep 0.2; done
    grep -q listening "$work/$log.log" || { cat "$work/$log.log"; exit 1; }
done
packages=$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")
cd tests/FrontOffice.Tests/bin/Debug/net48
status=0
xvfb-run -a -s "-screen 0 1366x768x24" mono "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe FrontOffice.Tests.dll -noshadow -parallel none -xml "$work/results.xml" || status=$?
python3 - "$work/results.xml" <<'PY' || true
import sys, xml.etree.ElementTree as et
a = et.parse(sys.argv[1]).getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $status
