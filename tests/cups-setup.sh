#!/usr/bin/env bash
# Printing through the Windows driver path (PrintDocument) under Mono: starts the CUPS scheduler
# when it isn't running and adds the cups-pdf virtual printer PDF, which EzOrderApp.ini names.
# Each print then lands as a PDF in ~/PDF of the user who printed (Out in /etc/cups/cups-pdf.conf).
# Needs root and Debian's cups, printer-driver-cups-pdf and poppler-utils (pdftotext reads them).
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    for i in $(seq 50); do
        lpstat -r 2>/dev/null | grep -q "is running" && break
        sleep 0.1
    done
fi
lpstat -v PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
lpstat -v PDF
