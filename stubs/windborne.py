#!/usr/bin/env python3
"""Stand-in for the Windborne balloon position service that CallWindborneApiAsync calls.

    python3 stubs/windborne.py PORT CLIENT_ID API_KEY

POST /positions with a JSON list of balloon positions (latitude, longitude, altitude, ...) adds
them. GET /api/v1/mts/positions.json needs Basic credentials CLIENT_ID:TOKEN, TOKEN being an HS256
JWT signed with API_KEY whose client_id is CLIENT_ID; it answers {"positions": [...]} with every
position given so far, or 401.
"""
import base64, hashlib, hmac, json, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

port, client_id, api_key = int(sys.argv[1]), sys.argv[2], sys.argv[3]
positions = []


def unpad(part):
    return base64.urlsafe_b64decode(part + "=" * (-len(part) % 4))


def authorized(header):
    try:
        user, token = base64.b64decode(header.removeprefix("Basic ")).decode().split(":", 1)
        head, payload, signature = token.split(".")
        expected = hmac.new(api_key.encode(), f"{head}.{payload}".encode(), hashlib.sha256).digest()
        return (user == client_id and json.loads(unpad(head)).get("alg") == "HS256"
                and hmac.compare_digest(unpad(signature), expected)
                and json.loads(unpad(payload)).get("client_id") == client_id)
    except ValueError:
        return False


class Windborne(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/positions":
            return self.answer(404, {"error": "unknown path"})
        positions.extend(json.loads(self.rfile.read(int(self.headers["Content-Length"]))))
        self.answer(200, {"count": len(positions)})

    def do_GET(self):
        if self.path != "/api/v1/mts/positions.json":
            return self.answer(404, {"error": "unknown path"})
        if not authorized(self.headers.get("Authorization", "")):
            return self.answer(401, {"error": "invalid credentials"})
        self.answer(200, {"positions": positions})

    def answer(self, status, obj):
        body = json.dumps(obj).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", port), Windborne).serve_forever()
