#!/usr/bin/env python3
"""Stand-in for the Lanvadex sync server: serves each database file of its data folder by name.

At start it builds the database file `selmetra_mobile` from content.sql beside this script. A GET
of /<name> answers the file after checking the basic-auth user and password against that file's
`users` table: 401 when they do not match, 404 for an unknown file.
Usage: server.py [--port 8081] [--data DIR]
"""
import argparse, base64, os, sqlite3, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))


def build(data_dir):
    os.makedirs(data_dir, exist_ok=True)
    path = os.path.join(data_dir, "selmetra_mobile")
    if os.path.exists(path):
        os.remove(path)
    db = sqlite3.connect(path)
    with open(os.path.join(HERE, "content.sql"), encoding="utf-8") as f:
        db.executescript(f.read())
    db.close()


class Handler(BaseHTTPRequestHandler):
    data_dir = None

    def do_GET(self):
        name = self.path.strip("/")
        path = os.path.join(self.data_dir, name)
        if not name or "/" in name or name.startswith(".") or not os.path.isfile(path):
            return self.answer(404, b"no such database file")
        user, pwd = self.credentials()
        db = sqlite3.connect("file:%s?mode=ro" % path, uri=True)
        try:
            ok = db.execute("SELECT 1 FROM users WHERE username = ? AND password = ?", (user, pwd)).fetchone()
        finally:
            db.close()
        if not ok:
            return self.answer(401, b"authentication failed", {"WWW-Authenticate": 'Basic realm="lanvadex"'})
        with open(path, "rb") as f:
            self.answer(200, f.read(), {"Content-Type": "application/octet-stream"})

    def credentials(self):
        auth = self.headers.get("Authorization", "")
        if not auth.startswith("Basic "):
            return None, None
        user, _, pwd = base64.b64decode(auth[6:]).decode("utf-8", "replace").partition(":")
        return user, pwd

    def answer(self, status, body, headers=None):
        self.send_response(status)
        for k, v in (headers or {}).items():
            self.send_header(k, v)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        sys.stderr.write("sync-server: " + fmt % args + "\n")


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=8081)
    ap.add_argument("--data", default=os.path.join(HERE, "data"))
    args = ap.parse_args()
    build(args.data)
    Handler.data_dir = args.data
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("sync-server: listening on port %d" % args.port, file=sys.stderr, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
