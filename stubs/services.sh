#!/usr/bin/env bash
# Starts what the softphone needs from stubs/: kamailio, the SIP server, on 127.0.0.1:5060 with
# stubs/kamailio.cfg, and sipp -sn uas, the far-end party, on 127.0.0.1:5070.
# A kamailio or far end already running is stopped first.
set -e
here=$(cd "$(dirname "$0")" && pwd)
pkill -x kamailio || true
pkill -f "sipp -sn uas" || true
sleep 1
kamailio -f "$here/kamailio.cfg" -P /tmp/cydavia-kamailio.pid > /dev/null
# sipp -bg exits 99 in the parent once the background process runs
sipp -sn uas -i 127.0.0.1 -p 5070 -bg > /dev/null || [ $? -eq 99 ]
