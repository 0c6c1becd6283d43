#!/usr/bin/env bash
# Runs the xunit tests under Mono, with a virtual screen (Xvfb) for the windows, one test class a process (so the
# windows and threads of one class never meet another's); prints "N passed, N failed".
# Arguments (e.g. -class ElroLio.Tests.J2534Tests) run that selection in one process instead.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# A temp folder of the run's own: the Debug Check page files a new log under the first watched folder (Temp first)
# whose path holds it, so the tests' folders beside bin/ must not lie in Temp, wherever the checkout is.
TMPDIR="$(mktemp -d)"
export TMPDIR
trap 'rm -rf "$TMPDIR"' EXIT
rm -f bin/test-results*.xml
run() { timeout -k 10 600 xvfb-run -a -s "-screen 0 1280x1024x24" mono bin/xunit/xunit.console.exe bin/ElroLio.Tests.dll -noshadow "$@"; }
rc=0
if [ $# -gt 0 ]; then
  run -xml bin/test-results.xml "$@" || rc=$?
else
  for c in $(grep -ho "^\s*public\( sealed\)\? class \w*Tests\b" tests/ElroLio.Tests/*.cs | awk '{print $NF}' | sort); do
    run -xml "bin/test-results-$c.xml" -class "ElroLio.Tests.$c" || { echo "$c: exit $?"; rc=1; }
  done
fi
python3 - <<'PY'
import glob, xml.etree.ElementTree as ET
n = {"passed": 0, "failed": 0, "skipped": 0}
for f in glob.glob("bin/test-results*.xml"):
    for a in ET.parse(f).getroot().iter("assembly"):
        for k in n: n[k] += int(a.get(k))
print(f"{n['passed']} passed, {n['failed']} failed, {n['skipped']} skipped")
PY
exit $rc
