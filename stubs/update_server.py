#!/usr/bin/env python3
# Stand-in for the program's update site (Hilfe > Auf Update prüfen), which can't be had here: a plain HTTP
# server on 127.0.0.1 that serves the files of a folder, e.g. the version file gartaria.txt ("1.0.0.1").
# The ini parameter UpdateAdresse points the program at it: UpdateAdresse=http://127.0.0.1:PORT/gartaria.txt
# usage: update_server.py FOLDER [PORT]   (no PORT or 0: a free port); prints the port on its first line.
import functools
import http.server
import sys


class Handler(http.server.SimpleHTTPRequestHandler):
    def log_message(self, format, *args):
        pass


folder = sys.argv[1]
port = int(sys.argv[2]) if len(sys.argv) > 2 else 0
server = http.server.ThreadingHTTPServer(("127.0.0.1", port), functools.partial(Handler, directory=folder))
print(server.server_address[1], flush=True)
server.serve_forever()
