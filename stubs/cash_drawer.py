#!/usr/bin/env python3
# Stand-in for the cash drawer, which these machines lack. A real drawer hangs off the receipt
# printer and opens when the printer's raw port (9100) gets an ESC/POS kick. "Mở két" and the
# automatic opening after a cash pay (FormMain.openCashDrawer) send that kick to the address in
# the config string "CashDrawerAddress", e.g. localhost:9100. This stand-in listens there and
# records each kick as one line "time<TAB>hex bytes" in the log file.
# Usage: python3 stubs/cash_drawer.py [port=9100] [log=cash_drawer.log]
import socketserver
import sys
import time

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 9100
LOG = sys.argv[2] if len(sys.argv) > 2 else "cash_drawer.log"


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        data = self.rfile.read()
        with open(LOG, "a") as log:
            log.write(time.strftime("%Y-%m-%d %H:%M:%S") + "\t" + data.hex(" ") + "\n")


socketserver.TCPServer.allow_reuse_address = True
socketserver.TCPServer(("127.0.0.1", PORT), Handler).serve_forever()
