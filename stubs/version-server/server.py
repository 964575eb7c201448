#!/usr/bin/env python3
"""Stand-in for the vendor's version site that Help > Check for New Version reads.

Both programs GET a version file over HTTP (Rounded Menu Maker: .../internal/ver/rmm-ver.xml, Fast Menu
Maker: .../internal/ver/fmm-ver.xml). That site cannot be reached here, so this small HTTP proxy listens on
127.0.0.1 and answers a GET for either file with version.xml from this folder. Start the program with
http_proxy=http://127.0.0.1:PORT so that Mono sends the request here. Anything else gets 404.

    python3 stubs/version-server/server.py [PORT]     (default 8642)
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse

FOLDER = os.path.dirname(os.path.abspath(__file__))
VERSION_FILES = ("/internal/ver/rmm-ver.xml", "/internal/ver/fmm-ver.xml")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        # a proxy request names the whole URL; a direct one only the path
        if urlparse(self.path).path not in VERSION_FILES:
            self.send_error(404)
            return
        with open(os.path.join(FOLDER, "version.xml"), "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8642
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
