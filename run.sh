#!/usr/bin/env bash
# bash run.sh test  : builds, starts the local services, runs every test
# bash run.sh start : builds, starts the local services, then the program under Mono (Xvfb when there is no display)
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
ROOT=$(pwd)
mkdir -p .run

build() {
    dotnet build FENVELOR.sln -nologo -v q
    dotnet build stubs/Server/Server.csproj -nologo -v q
    [ -x stubs/azurite/node_modules/.bin/azurite-blob ] || npm install --prefix stubs/azurite --no-package-lock --no-audit --no-fund --loglevel=error
}

# wait_port PORT: waits until something listens on 127.0.0.1:PORT
wait_port() {
    for _ in $(seq 1 60); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.5
    done
    echo "nothing listens on port $1" >&2
    return 1
}

# Setup of the Word stand-in (stubs/Office): registers Word's automation object in Mono's registry
# (/etc/mono/registry), as Word's installer does; RegistryHelper.ExistOffice looks for it.
office() {
    csharp -e 'Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Word.Application\CLSID", "", "{000209FF-0000-0000-C000-000000000046}");'
}

# Starts each local service that is not running yet; they stop with this script.
services() {
    if ! (exec 3<>/dev/tcp/127.0.0.1/10000) 2>/dev/null; then
        stubs/azurite/node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --location .run/azurite --skipApiVersionCheck --loose > .run/azurite.log 2>&1 &
        trap 'kill $(jobs -p) 2>/dev/null || true' EXIT
        wait_port 10000
    fi
    # a stand-in server of another checkout is replaced by this one's
    if ! pgrep -f "$ROOT/stubs/Server/bin" > /dev/null; then
        pkill -f FENVELOR.Server.dll 2>/dev/null && sleep 1 || true
        dotnet "$ROOT/stubs/Server/bin/Debug/net10.0/FENVELOR.Server.dll" --urls http://127.0.0.1:5080 > .run/server.log 2>&1 &
        trap 'kill $(jobs -p) 2>/dev/null || true' EXIT
        wait_port 5080
    fi
}

case "${1:-}" in
    test)
        build
        office
        services
        if [ -n "${DISPLAY:-}" ]; then
            dotnet test FENVELOR.sln --no-build
        else
            xvfb-run -a dotnet test FENVELOR.sln --no-build
        fi
        ;;
    start)
        build
        office
        services
        cd bin/Debug/net48
        if [ -n "${DISPLAY:-}" ]; then mono FENVELOR.exe; else xvfb-run -a mono FENVELOR.exe; fi
        ;;
    *)
        echo "usage: bash run.sh test|start" >&2
        exit 2
        ;;
esac
