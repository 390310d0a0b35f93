#!/usr/bin/env python3
# Stand-in for the Telegram Bot API's sendMessage on 127.0.0.1; prints each message.
import json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

sent = 0


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        global sent
        form = parse_qs(self.rfile.read(int(self.headers["Content-Length"] or 0)).decode())
        chat, text = (form.get(name, [""])[0] for name in ("chat_id", "text"))
        code, body = 404, {"ok": False, "description": "Not Found"}
        if self.path.startswith("/bot") and self.path.endswith("/sendMessage"):
            code, body = 400, {"ok": False, "description": "Bad Request"}
            if chat and text:
                sent += 1
                print(chat, json.dumps(text), flush=True)
                code, body = 200, {"ok": True, "result": {"message_id": sent, "chat": {"id": chat}, "text": text}}
        self.send_response(code)
        self.end_headers()
        self.wfile.write(json.dumps(body).encode())


HTTPServer(("127.0.0.1", int((sys.argv + ["8081"])[1])), Handler).serve_forever()
