#!/bin/bash
# Starts the SQL Server replacement (stubs/SqlServer) on 127.0.0.1:14330 with the schema and
# setup data of 002_FrontOffice/db, then the front office program under Mono.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build stubs/SqlServer/SqlServer.csproj -c Release -v q -nologo
dotnet build 002_FrontOffice/FrontOffice.csproj -v q -nologo
mkdir -p data
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 14330 data/frontoffice.db 002_FrontOffice/db/schema.sql 002_FrontOffice/db/setup.sql > data/server.log 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 50); do grep -q listening data/server.log && break; sleep 0.2; done
cd data
mono ../002_FrontOffice/bin/Debug/net48/FrontOffice.exe
