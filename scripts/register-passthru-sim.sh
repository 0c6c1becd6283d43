#!/usr/bin/env bash
# Registers the stand-in for a PassThru device and its simulated vehicle (stubs/PassThruSim, built into
# bin/passthrusim.dll, its version, and bin/libpassthrusim.so, its code) as an installed J2534 v04.04 driver,
# HKLM\SOFTWARE\PassThruSupport.04.04\ElroLio Simulated PassThru. Mono keeps HKLM keys as folders (lower-case
# names) holding a values.xml, under $MONO_REGISTRY_PATH/LocalMachine (default /etc/mono/registry/LocalMachine,
# writable by root). Run after the build.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
lib="$root/bin/passthrusim.dll"
[ -f "$lib" ] || { echo "missing $lib: build first (dotnet build ElroLio.sln)" >&2; exit 1; }
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/passthrusupport.04.04/elrolio simulated passthru"
mkdir -p "$key"
esc() { sed -e 's/&/\&amp;/g' -e 's/</\&lt;/g' -e 's/>/\&gt;/g' <<<"$1"; }
{
  echo "<values>"
  for v in "Name=ElroLio Simulated PassThru" "Vendor=ElroLio" "FunctionLibrary=$lib" "ConfigApplication=" \
           "APIVersion=04.04" "ProductVersion=1.00"; do
    printf '<value name="%s"\ntype="string">%s</value>\n' "${v%%=*}" "$(esc "${v#*=}")"
  done
  for p in CAN ISO15765 ISO9141 ISO14230 J1850VPW J1850PWM SCI_A_ENGINE SCI_A_TRANS SCI_B_ENGINE SCI_B_TRANS; do
    case $p in SCI_*) n=0 ;; *) n=1 ;; esac
    printf '<value name="%s"\ntype="int">%s</value>\n' "$p" "$n"
  done
  echo "</values>"
} >"$key/values.xml"
echo "registered $lib as PassThru device \"ElroLio Simulated PassThru\""
