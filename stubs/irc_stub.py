#!/usr/bin/env python3
"""Stand-in for the IRC server the program posts the aircraft position to (IrcBotClass,
SetIRCLocation): a TLS server on 127.0.0.1 that prints every line a client sends and answers the
sign-in steps the bot waits for (a notice on connect, as servers send, a PING after NICK, a
welcome after USER, the JOIN echoed back, PONG to PING).

    python3 stubs/irc_stub.py PORT CERTFILE KEYFILE

The certificate must be for the name the bot connects to (localhost) and trusted by the system
(see README). Received lines go to stdout as "<client> <line>".
"""
import secrets
import socketserver
import ssl
import sys

HOST = "localhost"


class Client(socketserver.StreamRequestHandler):
    def send(self, text):
        self.wfile.write((text + "\r\n").encode())

    def handle(self):
        nick = "*"
        self.send(f":{HOST} NOTICE * :*** Looking up your hostname")
        for raw in self.rfile:
            line = raw.decode("utf-8", "replace").rstrip("\r\n")
            if not line:
                continue
            print(f"{self.client_address[0]} {line}", flush=True)
            command, _, rest = line.partition(" ")
            command = command.upper()
            if command == "NICK":
                nick = rest.strip()
                self.send(f"PING :{secrets.token_hex(4)}")
            elif command == "USER":
                self.send(f":{HOST} 001 {nick} :Welcome {nick}")
            elif command == "JOIN":
                self.send(f":{nick}!{nick}@{self.client_address[0]} JOIN {rest.strip()}")
            elif command == "PING":
                self.send(f":{HOST} PONG {HOST} :{rest.strip()}")
            elif command == "QUIT":
                break


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True

    def __init__(self, port, cert, key):
        super().__init__(("127.0.0.1", port), Client)
        self.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        self.tls.load_cert_chain(cert, key)

    def get_request(self):
        sock, address = self.socket.accept()
        return self.tls.wrap_socket(sock, server_side=True), address

    def handle_error(self, request, client_address):
        print(f"{client_address[0]} ERROR {sys.exc_info()[1]}", flush=True)


if __name__ == "__main__":
    port, cert, key = int(sys.argv[1]), sys.argv[2], sys.argv[3]
    with Server(port, cert, key) as server:
        print(f"listening on 127.0.0.1:{port}", flush=True)
        server.serve_forever()
