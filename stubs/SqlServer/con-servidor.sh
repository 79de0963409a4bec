#!/bin/bash
# Runs the command it is given while the SQL Server stand-in (stubs/SqlServer, not SQL Server) serves
# db/ProcesoXML.sql on 127.0.0.1:1433; builds the stand-in first and stops it after.
set -e
raiz="$(cd "$(dirname "$0")/../.." && pwd)"
dotnet build -c Release -v q "$raiz/stubs/SqlServer/SqlServer.csproj"
dotnet "$raiz/stubs/SqlServer/bin/Release/net10.0/SqlServer.dll" "$raiz/db/ProcesoXML.sql" &
servidor=$!
trap 'kill $servidor' EXIT
for i in $(seq 100); do
    (echo > /dev/tcp/127.0.0.1/1433) 2> /dev/null && break
    sleep 0.2
done
"$@"
