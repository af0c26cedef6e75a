#!/usr/bin/env python3
# Stand-in for the licence server (cls_lizensierung's online check of "Person" licences), which can't be had
# here: an HTTP server on 127.0.0.1 that refuses every request with 403 Forbidden, also a proxy's CONNECT, so
# no licence ever passes through it. Nothing in the program points at it: a caller routes its requests here
# as a proxy (e.g. the tests set WebRequest.DefaultWebProxy to http://127.0.0.1:PORT).
# usage: lizenz_server.py [PORT]   (no PORT or 0: a free port); prints the port on its first line.
import http.server
import sys


class Handler(http.server.BaseHTTPRequestHandler):
    def refuse(self):
        self.send_error(403, "Lizenz abgelehnt")

    do_GET = do_POST = do_HEAD = do_PUT = do_CONNECT = refuse

    def log_message(self, format, *args):
        pass


port = int(sys.argv[1]) if len(sys.argv) > 1 else 0
server = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
