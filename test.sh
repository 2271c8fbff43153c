#!/usr/bin/env bash
# Installs what the program and its tests need, builds both, and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"

packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil libgdiplus xvfb xauth sqlite3 libsqlite3-0 python3"
if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $packages >/dev/null
fi

dotnet build tests/SygicMaps.Tests.csproj -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
# Map Date lives in the registry, which Mono keeps under $HOME/.mono: the tests get their own.
HOME="$(mktemp -d)" xvfb-run -a mono "$runner" tests/bin/Debug/net48/SygicMaps.Tests.dll -parallel none
