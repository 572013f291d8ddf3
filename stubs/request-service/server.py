#!/usr/bin/env python3
"""Stand-in for the request web service behind SelmetraRequest (SOAP 1.1, document/literal).

It answers the SendEmail and SendPdf calls as the service does (an empty <XResponse/>) and prints
each call's parameters, one line a call. Any other operation gets a SOAP fault.
Usage: server.py [--port 80]
"""
import argparse, sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
SERVICE = "http://www.outsystems.com"
OPERATIONS = {"SendEmail": ("Email", "Newsletter", "CultureId"), "SendPdf": ("Email", "AerticleNr", "CultureId")}
ENVELOPE = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s" '
            'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
            '<soap:Body>%%s</soap:Body></soap:Envelope>' % SOAP)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            call = ET.fromstring(body).find("{%s}Body" % SOAP)[0]
        except (ET.ParseError, IndexError, TypeError):
            return self.answer(400, ENVELOPE % self.fault("soap:Client", "The request is no SOAP envelope"))
        name = call.tag.split("}")[-1]
        if name not in OPERATIONS or call.tag != "{%s}%s" % (SERVICE, name):
            return self.answer(500, ENVELOPE % self.fault("soap:Client", "Unknown operation " + call.tag))
        params = ["%s=%s" % (p, call.findtext("{%s}%s" % (SERVICE, p))) for p in OPERATIONS[name]]
        print("request-service: %s %s" % (name, " ".join(params)), flush=True)
        self.answer(200, ENVELOPE % ('<%sResponse xmlns="%s" />' % (name, SERVICE)))

    @staticmethod
    def fault(code, text):
        return "<soap:Fault><faultcode>%s</faultcode><faultstring>%s</faultstring></soap:Fault>" % (code, text)

    def answer(self, status, text):
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        pass


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=80)
    args = ap.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("request-service: listening on port %d" % args.port, file=sys.stderr, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
