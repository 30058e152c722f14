#!/usr/bin/env bash
# Installs what the program needs on Debian (as root), sets up the PDF printer stand-in and builds.
set -euo pipefail
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive
need=""
for p in mono-complete xvfb xauth fonts-wqy-microhei fonts-urw-base35 cups printer-driver-cups-pdf libsqlite3-0; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  apt-get install -y -qq $need >/dev/null
fi
# The printer stand-in: a CUPS-PDF queue named PDF, the default printer; printing writes ~/PDF/*.pdf.
if ! lpstat -p PDF >/dev/null 2>&1; then
  pgrep -x cupsd >/dev/null || cupsd
  for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
  lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
fi
lpoptions -d PDF >/dev/null
dotnet build tests/Avatar.Tests/Avatar.Tests.csproj -nologo -v q
