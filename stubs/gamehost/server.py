#!/usr/bin/env python3
# Stand-in for the game's web host (not that host): a web server on 127.0.0.1 over the files in www/,
# written on Python's own http.server. A request sent to it as a proxy (http_proxy) is answered by its
# path, whatever host it names, so the requests to www.gamehost.example and to www.google.com both
# reach it. It prints the port it listens on.
import http.server
import os
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=os.path.join(os.path.dirname(os.path.abspath(__file__)), "www"), **kwargs)

    def do_GET(self):
        self.path = urllib.parse.urlsplit(self.path).path or "/"
        super().do_GET()

    def log_message(self, format, *args):
        pass


server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
