#!/bin/sh
# Starts the directory server that stands in for the domain controllers OBRITO's Authenticate binds to:
# Debian's slapd (installed by .ci/run) as its own instance, not the system's, in the foreground on
# 127.0.0.1:PORT, with a directory loaded from directory.ldif beside this script into DIR.
# Written from OBRITO's Authenticate.Login and User.Authenticate. Installs nothing.
# Usage: start-slapd.sh DIR [PORT]   (PORT defaults to 3389)
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=$1
port=${2:-3389}
mkdir -p "$dir/db"
cat > "$dir/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
pidfile $dir/slapd.pid
modulepath /usr/lib/ldap
moduleload back_mdb
database mdb
maxsize 10485760
suffix "dc=drarozo,dc=test"
rootdn "cn=admin,dc=drarozo,dc=test"
directory $dir/db
access to attrs=userPassword by anonymous auth by * none
access to * by * read
CONF
slapadd -q -f "$dir/slapd.conf" -l "$here/directory.ldif"
exec /usr/sbin/slapd -f "$dir/slapd.conf" -h "ldap://127.0.0.1:$port/" -d 0
