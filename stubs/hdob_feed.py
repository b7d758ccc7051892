#!/usr/bin/python3
"""Stand-in for the Air Force HDOB feed that UpdateAirForceHDObsAsync polls.

    /usr/bin/python3 stubs/hdob_feed.py PORT TOKEN

POST /messages with a JSON list of HDOB messages (MissionId, ObservationNumber, Timestamp,
Observations) adds them to the feed. GET /api/webapi/GetGrndOpsHDObs/TOKEN/... answers with every
message given so far as JSON, Brotli-compressed and sent as base64 text; another token gets 401.
Brotli comes from Debian's python3-brotli (hence /usr/bin/python3).
"""
import base64, json, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
import brotli

port, token = int(sys.argv[1]), sys.argv[2]
messages = []


class Feed(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/messages":
            return self.answer(404, "unknown path")
        messages.extend(json.loads(self.rfile.read(int(self.headers["Content-Length"]))))
        self.answer(200, f"{len(messages)} messages")

    def do_GET(self):
        parts = self.path.split("/")
        if parts[1:4] != ["api", "webapi", "GetGrndOpsHDObs"] or len(parts) < 5:
            return self.answer(404, "unknown path")
        if parts[4] != token:
            return self.answer(401, "bad token")
        self.answer(200, base64.b64encode(brotli.compress(json.dumps(messages).encode())).decode())

    def answer(self, code, text):
        body = text.encode()
        self.send_response(code)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", port), Feed).serve_forever()
