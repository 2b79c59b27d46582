"""Stand-in for the interface server's /clientError, for runs on this machine only.

The real interface server can't be had here. This one listens on 127.0.0.1 at the port it is
given, reads the form post, recomputes the signature from the posted pairs as Proxy.AddScrect
does (the keys sorted, MD5 of MD5 of the joined pairs plus the same placeholder secret), records
each report it accepts as one JSON line (errorTag, module, exceptionMessage, token), and answers
in the JsonRoot shape: errcode 0 for a good signature, non-zero with a message for a bad one.

    python3 stubs/interface_server.py PORT [RECORD_FILE]   (RECORD_FILE: reports.jsonl)
"""
import hashlib
import json
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SECRET = "<SIGNING_SECRET>"


def md5(text):
    return hashlib.md5(text.encode("utf-8")).hexdigest()


def read_pairs(body):
    """The posted pairs in their order, values decoded as HttpUtility.UrlEncode wrote them."""
    pairs = []
    for item in body.split("&"):
        key, _, value = item.partition("=")
        pairs.append((key, urllib.parse.unquote_plus(value, encoding="utf-8")))
    return pairs


def expected_secret(pairs):
    signed = sorted((p for p in pairs if p[0] != "secret"), key=lambda p: p[0].encode("utf-16-be"))
    return md5(md5("&".join(f"{key}={value}" for key, value in signed)) + SECRET)


class Handler(BaseHTTPRequestHandler):
    record_file = "reports.jsonl"

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        if urllib.parse.urlsplit(self.path).path != "/clientError":
            return self.answer(404, 404, "unknown interface")
        pairs = read_pairs(body)
        form = dict(pairs)
        if form.get("secret") != expected_secret(pairs):
            return self.answer(200, 1, "bad signature")
        record = {key: form.get(key, "") for key in ("errorTag", "module", "exceptionMessage", "token")}
        with open(self.record_file, "a", encoding="utf-8") as out:
            out.write(json.dumps(record, ensure_ascii=False) + "\n")
        self.answer(200, 0, "ok")

    def answer(self, status, errcode, message):
        reply = json.dumps({"errcode": errcode, "tag": "120", "message": message, "founder_data": None})
        data = reply.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    if len(sys.argv) > 2:
        Handler.record_file = sys.argv[2]
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print(f"interface stand-in on 127.0.0.1:{sys.argv[1]}, recording to {Handler.record_file}", flush=True)
    server.serve_forever()
