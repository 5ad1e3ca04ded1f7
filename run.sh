#!/usr/bin/env bash
# ZENLETIX: install what is missing, build, then run the tests or start the program.
#   bash run.sh test    installs, builds everything and runs all tests
#   bash run.sh start   installs, builds, starts the web-services stand-in and the program
set -euo pipefail
cd "$(dirname "$0")"
export PATH="$PATH:/usr/sbin:/sbin"

need=()
command -v mono >/dev/null 2>&1 || need+=(mono-complete)
command -v xvfb-run >/dev/null 2>&1 || need+=(xvfb)
command -v xauth >/dev/null 2>&1 || need+=(xauth)
command -v cupsd >/dev/null 2>&1 || need+=(cups)
[ -e /usr/lib/cups/backend/cups-pdf ] || need+=(printer-driver-cups-pdf)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
# The printer: CUPS with cups-pdf's queue "PDF" as the default; a printed page becomes a PDF file in ~/PDF.
lpstat -r | grep -q "is running" || cupsd
lpstat -v PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpstat -d | grep -q PDF || lpadmin -d PDF

dotnet build ZENLETIX.slnx -c Release -nologo -v q

case "${1:-test}" in
  test)
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
    dlls=(tests/*/bin/Release/net48/*.Tests.dll)
    status=0
    timeout 1800 xvfb-run -a mono "$runner" "${dlls[@]}" -parallel none -noshadow -xml TestResults.xml || status=$?
    python3 - <<'PY'
import xml.etree.ElementTree as ET
r = ET.parse("TestResults.xml").getroot()
p = sum(int(a.get("passed", 0)) for a in r.iter("assembly"))
f = sum(int(a.get("failed", 0)) + int(a.get("errors", 0)) for a in r.iter("assembly"))
print(f"{p} passed, {f} failed")
PY
    exit $status
    ;;
  start)
    port=8099
    mono stubs/WebServices/bin/Release/net48/ZENLETIXWebServices.exe $port &
    server=$!
    trap 'kill $server 2>/dev/null' EXIT
    sleep 2
    export MONO_BROWSER_ENGINE=webkit
    cd ZENLETIX/bin/Release/net48
    if [ -n "${DISPLAY:-}" ]; then mono ZENLETIX.exe; else xvfb-run -a -s "-screen 0 1280x1024x24" mono ZENLETIX.exe; fi
    ;;
esac
