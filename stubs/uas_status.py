#!/usr/bin/env python3
"""Stand-in for a UAS status source (AreaI, Barron) that GetCurrentUasDataAsync polls.

    python3 stubs/uas_status.py PORT

POST /position with {"lat", "lon", "alt_m", "heading", "minutes_left", "time"} (time: ISO UTC,
default now) sets the vehicle's current position. GET /dalmelia/status answers with it in the
AreaIJsonPackageDTO form: GPS time in microseconds since 1980-01-06, flight time in ms since the
first position given, a message number counting the answers. Before any position it answers {}.
"""
import json, sys
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

GPS_EPOCH = datetime(1980, 1, 6, tzinfo=timezone.utc)
port = int(sys.argv[1])
state = {"given": None, "first": None, "answers": 0}


class Status(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/position":
            return self.answer(404, "unknown path")
        given = json.loads(self.rfile.read(int(self.headers["Content-Length"])))
        given["time"] = datetime.fromisoformat(given["time"].replace("Z", "+00:00")) if given.get("time") else datetime.now(timezone.utc)
        state["given"], state["first"] = given, state["first"] or given["time"]
        self.answer(200, "ok")

    def do_GET(self):
        if self.path.lower() != "/dalmelia/status":
            return self.answer(404, "unknown path")
        p = state["given"]
        if p is None:
            return self.answer(200, "{}")
        state["answers"] += 1
        flight_ms = (p["time"] - state["first"]).total_seconds() * 1000
        self.answer(200, json.dumps({
            "telemetry": {"flight_timestamp_ms": flight_ms, "message_number": state["answers"],
                          "ref_lat_deg": p["lat"], "ref_lon_deg": p["lon"], "ref_alt_m": p.get("alt_m", 0),
                          "psi_cmd_deg": p.get("heading", 0), "samples": []},
            "lowRateTelemetry": {"gps_timestamp_us": int((p["time"] - GPS_EPOCH).total_seconds() * 1e6),
                                 "flight_timestamp_ms": flight_ms,
                                 "flight_time_remaining_min": p.get("minutes_left", 0)},
            "oldestMissedMessageID": ""}))

    def answer(self, status, text):
        body = text.encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", port), Status).serve_forever()
