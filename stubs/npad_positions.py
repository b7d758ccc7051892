#!/usr/bin/env python3
"""Stand-in for the fleet position service that UpdateExternalDalmeliaAircraftDataAsync polls.

    python3 stubs/npad_positions.py PORT CODE

POST /positions with a JSON list of {"tailNumber", "latitude", "longitude", "timestamp"} keeps the
last position given for each tail (a missing timestamp means now, UTC).
GET /api/GetAircraftPosition?tailNumber=T&code=CODE answers with that tail's position as
{"latitude", "longitude", "timestamp"}; another code gets 401, a tail with no position 404.
"""
import json, sys
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

port, code = int(sys.argv[1]), sys.argv[2]
positions = {}


class Positions(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/positions":
            return self.answer(404, "unknown path")
        for p in json.loads(self.rfile.read(int(self.headers["Content-Length"]))):
            stamp = p.get("timestamp") or datetime.now(timezone.utc).strftime("%Y-%m-%dT%H:%M:%SZ")
            positions[p["tailNumber"]] = {"latitude": p["latitude"], "longitude": p["longitude"], "timestamp": stamp}
        self.answer(200, f"{len(positions)} tails")

    def do_GET(self):
        url = urlparse(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        if url.path != "/api/GetAircraftPosition":
            return self.answer(404, "unknown path")
        if query.get("code") != code:
            return self.answer(401, "bad code")
        if query.get("tailNumber") not in positions:
            return self.answer(404, "no position for that tail")
        self.answer(200, json.dumps(positions[query["tailNumber"]]))

    def answer(self, status, text):
        body = text.encode()
        self.send_response(status)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", port), Positions).serve_forever()
