#!/bin/sh
# Stand-in for the shop's mail server: a local SMTP server (Debian python3's smtpd DebuggingServer)
# that prints each mail it receives instead of delivering it. web.config sends to 127.0.0.1:2525.
# Usage: sh stubs/mail.sh [port]
exec /usr/bin/python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:${1:-2525}
