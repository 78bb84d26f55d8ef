#!/usr/bin/env python3
# Stand-in for the maker's licence (activation) server, which these machines lack. "Kích hoạt phần
# mềm" (FormRegister) posts the machine id and key to it when the config string "licenseserver"
# holds its address, e.g. http://127.0.0.1:8766. It always refuses: no key passes.
# Usage: python3 stubs/licence_server.py [port=8766]
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8766


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        data = "Kích hoạt không thành công: mã kích hoạt không hợp lệ.".encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
