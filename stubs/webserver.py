# Stand-in for the TV guide site and the update server, used as HTTP proxy:
#   python3 stubs/webserver.py PORT FOLDER, then http_proxy=http://127.0.0.1:PORT
# http://tv.example/programm?woche=W&tag=T&sgrp=G answers one line per entry "W;T;G;text" of FOLDER/programm.txt;
# any other address http://HOST/PATH answers the file FOLDER/HOST/PATH, or 404.
import html, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

FOLDER = sys.argv[2]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.netloc or self.headers.get("Host", "")
        if host == "tv.example" and url.path == "/programm":
            query = {k: v[0] for k, v in parse_qs(url.query).items()}
            lines = []
            with open(os.path.join(FOLDER, "programm.txt"), encoding="utf-8") as programm:
                for entry in programm:
                    fields = entry.rstrip("\n").split(";", 3)
                    if len(fields) == 4 and fields[:3] == [query.get("woche"), query.get("tag"), query.get("sgrp")]:
                        lines.append("<p>%s</p>" % html.escape(fields[3]))
            self.answer(("<html><body>\n%s\n</body></html>" % "\n".join(lines)).encode("utf-8"))
            return
        path = os.path.join(FOLDER, host, url.path.lstrip("/"))
        if not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as file:
            self.answer(file.read())

    def answer(self, body):
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
