#!/usr/bin/env python3
# Stand-in for the deployment engine (and the message manager) that Messaging/EngineMessenger.cs and
# Messaging/ConsoleMessenger.cs send their requests to, at the address and port of the database's `engines`
# and `mmsettings` rows. It commands no machines and answers nothing: it accepts each connection, reads the
# "Key=Value" lines up to the terminating zero byte (or the end of the stream) and appends the request to a
# log file, one request per entry: its text (each line ending in a newline) followed by one empty line.
#   engine.py [--port 8123] [--log requests.log]
import argparse
import socketserver
import threading

lock = threading.Lock()


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        data = b""
        while b"\0" not in data:
            chunk = self.request.recv(4096)
            if not chunk:
                break
            data += chunk
        text = data.split(b"\0", 1)[0].decode("latin-1")
        if not text:
            return
        if not text.endswith("\n"):
            text += "\n"
        with lock, open(self.server.log, "a", encoding="latin-1") as f:
            f.write(text + "\n")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    p = argparse.ArgumentParser()
    p.add_argument("--port", type=int, default=8123)
    p.add_argument("--log", default="requests.log")
    a = p.parse_args()
    server = Server(("127.0.0.1", a.port), Handler)
    server.log = a.log
    print("listening on 127.0.0.1:%d, requests to %s" % (a.port, a.log), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
