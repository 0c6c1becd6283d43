#!/usr/bin/env bash
# Runs the xunit tests under Mono, with a virtual screen (Xvfb) for the windows; prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
timeout -k 10 600 xvfb-run -a -s "-screen 0 1280x1024x24" mono bin/xunit/xunit.console.exe bin/ElroLio.Tests.dll -noshadow -xml bin/test-results.xml "$@"
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    a = ET.parse("bin/test-results.xml").getroot().find("assembly")
    print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
except Exception as e:
    print("no test results:", e)
PY
exit $rc
