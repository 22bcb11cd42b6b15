#!/bin/sh
# Starts the mail server that stands in for Emailer's SMTP host: Debian's exim4 (installed by .ci/run)
# run in the foreground from exim.conf beside this script, on 127.0.0.1:PORT, keeping what it accepts
# in DIR/mailbox. Written from AFCEmail's Emailer.SendMail. Installs nothing; needs the snakeoil
# certificate (make-ssl-cert generate-default-snakeoil).
# Usage: start-exim.sh DIR [PORT]   (PORT defaults to 2525)
set -e
dir=$1
port=${2:-2525}
mkdir -p "$dir/spool"
cp /etc/ssl/certs/ssl-cert-snakeoil.pem "$dir/snakeoil.pem"
cp /etc/ssl/private/ssl-cert-snakeoil.key "$dir/snakeoil.key"
chown -R Debian-exim:Debian-exim "$dir"
exec /usr/sbin/exim4 -C "$(cd "$(dirname "$0")" && pwd)/exim.conf" -DDIR="$dir" -DPORT="$port" -bdf -odi
