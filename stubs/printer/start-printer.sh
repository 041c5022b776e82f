#!/bin/sh
# Stand-in printer: stands in for a real printer attached to the user's PC.
# Debian's CUPS (package cups) with its PDF printer (package printer-driver-cups-pdf);
# this script installs nothing: it starts cupsd if it is not running and adds the queue
# "PDF" (made the default) if missing, so that Mono's System.Drawing.Printing
# (libgdiplus -> libcups) lists a printer. Printed pages land as a PDF file in
# ~/PDF/ of the user who printed (cups-pdf's "Out ${HOME}/PDF"; /root/PDF/ for root).
set -e
export LC_ALL=C
running() { lpstat -r 2>/dev/null | grep -q "is running"; }
if ! running; then
	cupsd
	i=0
	until running; do
		i=$((i + 1)); [ $i -le 50 ] || { echo "cupsd did not start" >&2; exit 1; }
		sleep 0.2
	done
fi
if ! lpstat -v PDF >/dev/null 2>&1; then
	lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
lpadmin -d PDF
lpstat -v PDF
