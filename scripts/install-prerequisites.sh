#!/usr/bin/env bash
# Installs what the build, the program and the tests need from Debian's packages (run as root).
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq mono-complete xvfb xauth libgdiplus libusb-0.1-4 libsqlite3-0 gcc make >/dev/null
