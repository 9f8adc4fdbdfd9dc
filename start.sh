#!/bin/bash
# Starts the SQL Server replacement (stubs/SqlServer) on 127.0.0.1:14330 with the schema and
# setup data of FrontOffice/db and the WhatsApp stand-in (stubs/WhatsApp) on 127.0.0.1:14340,
# then the front office program under Mono.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build stubs/SqlServer/SqlServer.csproj -c Release -v q -nologo
dotnet build stubs/WhatsApp/WhatsApp.csproj -c Release -v q -nologo
dotnet build FrontOffice/FrontOffice.csproj -v q -nologo
mkdir -p data
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 14330 data/frontoffice.db FrontOffice/db/schema.sql FrontOffice/db/setup.sql > data/server.log 2>&1 &
server=$!
dotnet stubs/WhatsApp/bin/Release/net10.0/WhatsApp.dll 14340 data/whatsapp > data/whatsapp.log 2>&1 &
whatsapp=$!
trap 'kill $server $whatsapp 2>/dev/null' EXIT
for i in $(seq 50); do grep -q listening data/server.log && grep -q listening data/whatsapp.log && break; sleep 0.2; done
cd data
mono ../FrontOffice/bin/Debug/net48/FrontOffice.exe
