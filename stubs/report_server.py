#!/usr/bin/env python3
# Stand-in for the maker's report and sync web service (API_Report2020/API_report_desktop.php and
# sync_pay.php), which these machines lack. The program posts to it when the config string
# "reportserver" holds its address, e.g. http://127.0.0.1:8765.
# It stores every post as one JSON line in the store file and answers as the program expects:
# the day report gets the receive time (shown on the report label), a pay record gets its id back,
# a table status gets "OK"; a post of none of these forms is refused (400). GET / lists what was stored.
# Usage: python3 stubs/report_server.py [port=8765] [store=report_received.jsonl]
import json, re, sys, time
from urllib.parse import unquote_plus
from http.server import BaseHTTPRequestHandler, HTTPServer

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
STORE = sys.argv[2] if len(sys.argv) > 2 else "report_received.jsonl"
# The fields are cut by their known order, and the URL-encoded values are decoded.
FORMS = {
    "report": re.compile(r"^report=(?P<report>.*)&tongbill=(?P<tongbill>.*)&tongtien=(?P<tongtien>.*)&mamay=(?P<mamay>.*)&time=(?P<time>.*)$", re.S),
    "paysync": re.compile(r"^action=paysync&id=(?P<id>[^&]*)&value=(?P<value>.*)&mamay=(?P<mamay>.*)$", re.S),
    "status_table": re.compile(r"^action=status_table&value=(?P<value>.*)&mamay=(?P<mamay>.*)$", re.S),
}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        kind, fields = "unknown", {}
        for name, form in FORMS.items():
            m = form.match(body)
            if m:
                kind, fields = name, {k: unquote_plus(v) for k, v in m.groupdict().items()}
                break
        if kind == "unknown":
            print("refused", body[:80], flush=True)
            self.reply("Bad request", 400)
            return
        with open(STORE, "a", encoding="utf-8") as f:
            f.write(json.dumps({"path": self.path, "kind": kind, "fields": fields}, ensure_ascii=False) + "\n")
        if kind == "report":
            answer = time.strftime("%H:%M:%S")
        elif kind == "paysync":
            answer = fields["id"]
        else:
            answer = "OK"
        print(kind, {k: v[:80] for k, v in fields.items()}, flush=True)
        self.reply(answer)

    def do_GET(self):
        try:
            with open(STORE, encoding="utf-8") as f:
                self.reply(f.read())
        except FileNotFoundError:
            self.reply("")

    def reply(self, text, status=200):
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
