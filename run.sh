#!/usr/bin/env bash
# Builds DocTester and serves it with its stand-ins at http://127.0.0.1:8080/Default.aspx (see README).
#   ./run.sh start   serves until Ctrl-C
#   ./run.sh test    serves with the test data, runs the tests, then stops
# Either way it stops, by PID, exactly what it started.
set -euo pipefail
cd "$(dirname "$0")"
web=$PWD/001_SPAPI/src/CodeProject/SP_API
run=$PWD/.run
token=doctester-test-token   # the OwnToken of Web.config
mkdir -p "$run"

pids=()
stop() { for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done; }
trap stop EXIT
trap 'exit 130' INT TERM

dotnet build "$web/SP_API.csproj" -nologo -v quiet
mcs -out:"$run/SqlServerStub.exe" stubs/SqlServerStub.cs
mcs -out:"$run/DocGeneratorStub.exe" -r:"$web/bin/Model.dll" -r:"$web/bin/Newtonsoft.Json.dll" stubs/DocGeneratorStub.cs

seed=()
[ "${1:-}" = test ] && seed=(tests/seed.sql)
mono "$run/SqlServerStub.exe" "$web/App_Data/edoka_dms.sql" "${seed[@]}" > "$run/sqlserver.log" 2>&1 &
pids+=($!)
MONO_PATH="$web/bin" mono "$run/DocGeneratorStub.exe" "$token" > "$run/generator.log" 2>&1 &
pids+=($!)
fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 &
pids+=($!)
nginx -p "$PWD/" -c nginx.conf -e .run/nginx-error.log -g 'daemon off;' &
pids+=($!)

for port in 1433 5080 9000 8080; do
  for i in $(seq 60); do (: > /dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 1; done
done

if [ "${1:-}" = test ]; then
  dotnet test tests/DocTester.Tests -nologo
else
  echo "DocTester: http://127.0.0.1:8080/Default.aspx (Ctrl-C stops it)"
  wait
fi
