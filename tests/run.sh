#!/usr/bin/env bash
# Builds src/, stubs/ and tests/, then runs the tests under Mono inside Xvfb, as the program runs.
set -euo pipefail
cd "$(dirname "$0")/.."
missing=()
command -v mono >/dev/null || missing+=(mono-complete)
command -v xvfb-run >/dev/null || missing+=(xvfb)
command -v xauth >/dev/null || missing+=(xauth)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi
dotnet build tests/GardeLin.Tests.csproj -c Release -v q -nologo
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
results=tests/bin/Release/net48/results.xml
status=0
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Release/net48/GardeLin.Tests.dll -parallel none -noshadow -xml "$results" || status=$?
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $status
