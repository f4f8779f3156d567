#!/usr/bin/env python3
# Stand-in for a virtual center (the machine the virtual-center monitor of 004 Brareza/VMwareIntegration
# talks to). It serves, over https on 127.0.0.1, the SOAP operations the client proxies call:
#   urn:vim2 (VimApi.VimService):    RetrieveServiceContent, Login, RetrieveProperties, Logout
#   urn:vma1 (VMware.vma.vmaService): Login, Logout, ResolvePath, GetContents, GetUpdates
# The hosts and virtual machines come from an inventory file (JSON, see inventory.json); when that file
# changes, the containers "/host" and "/vm" get ins/del/edit changes that GetUpdates reports.
#   python3 vcenter_stub.py --inventory inventory.json --port 8443 [--version 1]
# --version 1 answers like a 1.x virtual center (urn:vma1 only; urn:vim2 requests get a fault).
import argparse
import http.server
import json
import os
import secrets
import ssl
import subprocess
import tempfile
import threading
import time
import xml.etree.ElementTree as ET
from datetime import datetime, timezone
from xml.sax.saxutils import escape

SOAP = 'http://schemas.xmlsoap.org/soap/envelope/'
XSI = 'http://www.w3.org/2001/XMLSchema-instance'
VIM = 'urn:vim2'
VMA = 'urn:vma1'


def e(tag, text):
    return '' if text is None else '<%s>%s</%s>' % (tag, escape(str(text)), tag)


def mor(tag, typ, val):
    return '<%s type="%s">%s</%s>' % (tag, typ, escape(val), tag)


class Fault(Exception):
    def __init__(self, name, msg):
        Exception.__init__(self, msg)
        self.name = name


class Inventory:
    """Reads the inventory file and answers both APIs from it."""

    def __init__(self, path):
        self.path = path
        self.cond = threading.Condition()
        self.mtime = None
        self.data = {'hosts': []}
        self.views = {}       # vma handle -> body xml (with xsi:type)
        self.items = {}       # container handle -> {item key: (name, type)}
        self.versions = {}    # vma handle -> version
        self.changes = []     # (handle, version, change xml)
        self.reload()

    # ---- inventory ----
    def reload(self):
        mtime = os.stat(self.path).st_mtime
        with open(self.path) as f:
            data = json.load(f)
        with self.cond:
            self.mtime = mtime
            self.data = data
            self.name = data.get('name', 'vc')
            old_views, old_items = self.views, self.items
            self.views, self.items = self.build_vma()
            for h, body in self.views.items():
                if h not in self.versions:
                    self.versions[h] = 1
                elif old_views.get(h) != body:
                    self.versions[h] += 1
                    self.changes += [(h, self.versions[h], c) for c in self.diff(old_items.get(h), self.items.get(h))]
            self.cond.notify_all()

    def watch(self):
        while True:
            time.sleep(1)
            try:
                if os.stat(self.path).st_mtime != self.mtime:
                    self.reload()
            except (OSError, ValueError):
                pass  # file being rewritten: try again next round

    def hosts(self):
        return self.data.get('hosts', [])

    @staticmethod
    def vm_nics(vm):
        return vm.get('nics', [])

    # ---- urn:vma1 views ----
    def h_vcenter(self):
        return 'vcenter-' + self.name

    def build_vma(self):
        views, items = {}, {}
        host_items, vm_items = {}, {}
        for h in self.hosts():
            hh = 'host-' + h['uuid']
            vms = ''.join(e('vm', 'vm-' + v['uuid']) for v in h.get('vms', []))
            views[hh] = ('<body xsi:type="Host"><info>%s%s</info>%s%s</body>'
                         % (e('uuid', h['uuid']), e('hostname', h['name']), vms, e('path', '/host/' + h['name'])))
            host_items[hh] = (h['name'], 'Host')
            for v in h.get('vms', []):
                vh = 'vm-' + v['uuid']
                nics = ''.join('<adapter>%s%s%s</adapter>' % (e('key', str(i)), e('name', 'Network Adapter %d' % (i + 1)), e('address', mac))
                               for i, mac in enumerate(self.vm_nics(v)))
                views[vh] = ('<body xsi:type="VirtualMachine"><info>%s%s</info><hardware><net>%s</net></hardware>'
                             '<state>%s</state>%s</body>'
                             % (e('uuid', v['uuid']), e('name', v['name']), nics, e('host', hh), e('path', '/vm/' + v['name'])))
                vm_items[vh] = (v['name'], 'VirtualMachine')
        items['host'], items['vm'] = host_items, vm_items
        items[self.h_vcenter()] = {'host': ('host', 'Container'), 'vm': ('vm', 'Container')}
        for h, its in items.items():
            views[h] = '<body xsi:type="Container">%s</body>' % ''.join(self.item_xml('item', k, n, t) for k, (n, t) in its.items())
        return views, items

    @staticmethod
    def item_xml(tag, key, name, typ):
        attr = ' xsi:type="Item"' if tag == 'val' else ''
        return '<%s%s>%s%s%s</%s>' % (tag, attr, e('key', key), e('name', name), e('type', typ), tag)

    def diff(self, old, new):
        if old is None or new is None:
            return ['<change><op>repl</op><target>.</target></change>']
        out = []
        for k in old:
            if k not in new:
                out.append('<change><op>del</op>%s</change>' % e('target', 'item["%s"]' % k))
        for k, (n, t) in new.items():
            if k not in old:
                out.append('<change><op>ins</op>%s%s</change>' % (e('target', 'item["%s"]' % k), self.item_xml('val', k, n, t)))
            elif old[k] != new[k]:
                out.append('<change><op>edit</op>%s%s</change>' % (e('target', 'item["%s"]' % k), self.item_xml('val', k, n, t)))
        return out

    def resolve_path(self, path):
        p = path.rstrip('/') or '/'
        if p == '/vcenter':
            return self.h_vcenter()
        if p in ('/host', '/vm'):
            return p[1:]
        for h in self.hosts():
            if p == '/host/' + h['name']:
                return 'host-' + h['uuid']
            for v in h.get('vms', []):
                if p == '/vm/' + v['name']:
                    return 'vm-' + v['uuid']
        raise Fault('NotFound', 'no such path: ' + path)

    def contents(self, handle):
        with self.cond:
            if handle not in self.views:
                raise Fault('NotFound', 'no such handle: ' + handle)
            return '<returnval>%s%s%s</returnval>' % (e('handle', handle), e('vHandle', '%s@%d' % (handle, self.versions[handle])),
                                                      self.views[handle])

    def updates(self, vhandles, wait):
        wanted = {}
        for vh in vhandles:
            h, _, v = vh.rpartition('@')
            if h not in self.views:
                raise Fault('NotFound', 'no such handle: ' + vh)
            wanted[h] = int(v or 0)
        with self.cond:
            while True:
                found = [(h, c) for (h, v, c) in self.changes if h in wanted and v > wanted[h]]
                if found or not wait:
                    break
                self.cond.wait()
            out = []
            for h in wanted:
                cs = [c for (hh, c) in found if hh == h]
                if cs:
                    out.append('<update>%s%s%s</update>' % (e('handle', h), e('vHandle', '%s@%d' % (h, self.versions[h])), ''.join(cs)))
            return '<returnval>%s</returnval>' % ''.join(out)

    # ---- urn:vim2 managed objects ----
    def objects(self):
        """mor value -> (type, {property: value}); values are mor tuples, lists of them, or xml builders."""
        objs = {}
        hosts = self.hosts()
        objs['group-d1'] = ('Folder', {'childEntity': [('Datacenter', 'datacenter-2')]})
        objs['datacenter-2'] = ('Datacenter', {'hostFolder': ('Folder', 'group-h4'), 'vmFolder': ('Folder', 'group-v3')})
        objs['group-h4'] = ('Folder', {'childEntity': [('ComputeResource', 'domain-s' + h['uuid']) for h in hosts]})
        objs['group-v3'] = ('Folder', {'childEntity': [('VirtualMachine', 'vm-' + v['uuid']) for h in hosts for v in h.get('vms', [])]})
        for h in hosts:
            hid = 'host-' + h['uuid']
            objs['domain-s' + h['uuid']] = ('ComputeResource', {'host': [('HostSystem', hid)]})
            objs[hid] = ('HostSystem', {
                'name': h['name'],
                'vm': [('VirtualMachine', 'vm-' + v['uuid']) for v in h.get('vms', [])],
                'summary': lambda h=h, hid=hid: '<val xsi:type="HostListSummary">%s<hardware>%s</hardware><config>%s</config></val>'
                                                 % (mor('host', 'HostSystem', hid), e('uuid', h['uuid']), e('name', h['name'])),
                'config': lambda h=h, hid=hid: ('<val xsi:type="HostConfigInfo">%s<network><consoleVnic>%s%s<spec><ip>%s%s</ip>%s</spec>'
                                                '</consoleVnic></network></val>'
                                                % (mor('host', 'HostSystem', hid), e('device', 'vswif0'), e('key', 'key-vim.host.VirtualNic-vswif0'),
                                                   e('dhcp', 'false'), e('ipAddress', h.get('ip', '')), e('mac', h.get('mac', '')))),
            })
            for v in h.get('vms', []):
                nics = self.vm_nics(v)
                objs['vm-' + v['uuid']] = ('VirtualMachine', {
                    'name': v['name'],
                    'guest': lambda v=v, nics=nics: '<val xsi:type="GuestInfo">%s%s</val>' % (
                        e('ipAddress', v.get('ip')),
                        ''.join('<net>%s%s%s</net>' % (e('ipAddress', v.get('ip') if i == 0 else None), e('macAddress', m), e('connected', 'true'))
                                for i, m in enumerate(nics))),
                    'config': lambda v=v, nics=nics: '<val xsi:type="VirtualMachineConfigInfo">%s%s<hardware>%s</hardware></val>' % (
                        e('name', v['name']), e('uuid', v['uuid']),
                        '<device xsi:type="VirtualDisk">%s</device>' % e('key', '2000')
                        + ''.join('<device xsi:type="VirtualPCNet32">%s</device>' % e('macAddress', m) for m in nics)),
                })
        return objs

    def retrieve_properties(self, specs):
        with self.cond:
            objs = self.objects()
        out = []
        for spec in specs:
            named = {}
            for ts in spec.iter('{%s}selectSet' % VIM):
                if ts.findtext('{%s}name' % VIM) and ts.findtext('{%s}path' % VIM):
                    named[ts.findtext('{%s}name' % VIM)] = ts
            found = []
            for os_ in spec.findall('{%s}objectSet' % VIM):
                start = os_.find('{%s}obj' % VIM).text
                if start not in objs:
                    raise Fault('ManagedObjectNotFound', 'no such object: ' + start)
                if os_.findtext('{%s}skip' % VIM) != 'true':
                    found.append(start)
                self.walk(objs, start, os_.findall('{%s}selectSet' % VIM), named, found, set())
            props = {p.findtext('{%s}type' % VIM): p for p in spec.findall('{%s}propSet' % VIM)}
            for m in dict.fromkeys(found):
                typ, pv = objs[m]
                if typ not in props:
                    continue
                p = props[typ]
                paths = list(pv) if p.findtext('{%s}all' % VIM) == 'true' else [x.text for x in p.findall('{%s}pathSet' % VIM)]
                sets = ''.join('<propSet>%s%s</propSet>' % (e('name', path), self.val_xml(pv[path])) for path in paths if path in pv)
                out.append('<returnval>%s%s</returnval>' % (mor('obj', typ, m), sets))
        return ''.join(out)

    def walk(self, objs, m, selects, named, found, seen):
        typ, pv = objs[m]
        for sel in selects:
            ts = sel if sel.findtext('{%s}path' % VIM) else named.get(sel.findtext('{%s}name' % VIM))
            if ts is None or ts.findtext('{%s}type' % VIM) != typ or (m, id(ts)) in seen:
                continue
            seen.add((m, id(ts)))
            val = pv.get(ts.findtext('{%s}path' % VIM))
            for child in (val if isinstance(val, list) else [val] if isinstance(val, tuple) else []):
                if ts.findtext('{%s}skip' % VIM) != 'true':
                    found.append(child[1])
                self.walk(objs, child[1], ts.findall('{%s}selectSet' % VIM), named, found, seen)

    @staticmethod
    def val_xml(v):
        if callable(v):
            return v()
        if isinstance(v, list):
            return '<val xsi:type="ArrayOfManagedObjectReference">%s</val>' % ''.join(mor('ManagedObjectReference', t, x) for t, x in v)
        if isinstance(v, tuple):
            return '<val xsi:type="ManagedObjectReference" type="%s">%s</val>' % (v[0], escape(v[1]))
        return '<val xsi:type="xsd:string">%s</val>' % escape(v)


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'
    inv = None
    version = 2
    sessions = set()

    def log_message(self, fmt, *args):
        pass

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        cookie = None
        try:
            req = ET.fromstring(body).find('{%s}Body' % SOAP)[0]
            ns, op = req.tag[1:].split('}')
            result, cookie = self.dispatch(ns, op, req)
            status, xml = 200, '<%sResponse xmlns="%s">%s</%sResponse>' % (op, ns, result, op)
        except Fault as f:
            status, xml = 500, ('<soapenv:Fault><faultcode>soapenv:Server</faultcode><faultstring>%s</faultstring>'
                                '<detail><%sFault xmlns="%s" xsi:type="%s"/></detail></soapenv:Fault>'
                                % (escape(str(f)), f.name, VIM, f.name))
        except Exception as x:  # malformed request
            status, xml = 500, ('<soapenv:Fault><faultcode>soapenv:Client</faultcode><faultstring>%s</faultstring>'
                                '<detail/></soapenv:Fault>' % escape(repr(x)))
        data = ('<?xml version="1.0" encoding="utf-8"?><soapenv:Envelope xmlns:soapenv="%s" xmlns:xsd="http://www.w3.org/2001/XMLSchema" '
                'xmlns:xsi="%s"><soapenv:Body>%s</soapenv:Body></soapenv:Envelope>' % (SOAP, XSI, xml)).encode('utf-8')
        try:
            self.send_response(status)
            self.send_header('Content-Type', 'text/xml; charset=utf-8')
            self.send_header('Content-Length', str(len(data)))
            if cookie:
                self.send_header('Set-Cookie', 'vmware_soap_session="%s"; Path=/' % cookie)
            self.end_headers()
            self.wfile.write(data)
        except OSError:
            pass  # the client gave up (e.g. a GetUpdates that outlived its timeout)

    def session(self):
        c = self.headers.get('Cookie') or ''
        for part in c.split(';'):
            k, _, v = part.strip().partition('=')
            if k == 'vmware_soap_session' and v.strip('"') in self.sessions:
                return v.strip('"')
        raise Fault('NotAuthenticated', 'the session is not authenticated')

    def login(self, req, ns):
        user, pw = req.findtext('{%s}userName' % ns), req.findtext('{%s}password' % ns)
        inv = self.inv.data
        if ('user' in inv and user != inv['user']) or ('password' in inv and pw != inv['password']):
            raise Fault('InvalidLogin', 'Cannot complete login due to an incorrect user name or password.')
        key = secrets.token_hex(16)
        self.sessions.add(key)
        return user, key

    def dispatch(self, ns, op, req):
        inv = self.inv
        if ns == VIM:
            if self.version < 2:
                raise Fault('NotSupported', 'this virtual center has no urn:vim2 service')
            if op == 'RetrieveServiceContent':
                refs = ''.join(mor(n, t, v) for n, t, v in (('rootFolder', 'Folder', 'group-d1'), ('propertyCollector', 'PropertyCollector', 'propertyCollector')))
                about = '<about>%s%s%s%s</about>' % (e('name', 'VirtualCenter'), e('version', '2.0.0'), e('apiType', 'VirtualCenter'), e('apiVersion', '2.0.0'))
                refs2 = mor('sessionManager', 'SessionManager', 'SessionManager')
                return '<returnval>%s%s%s</returnval>' % (refs, about, refs2), None
            if op == 'Login':
                user, key = self.login(req, VIM)
                now = datetime.now(timezone.utc).strftime('%Y-%m-%dT%H:%M:%SZ')
                return '<returnval>%s%s%s%s%s</returnval>' % (e('key', key), e('userName', user), e('fullName', user), e('loginTime', now),
                                                              e('lastActiveTime', now)), key
            key = self.session()
            if op == 'RetrieveProperties':
                return inv.retrieve_properties(req.findall('{%s}specSet' % VIM)), None
            if op == 'Logout':
                self.sessions.discard(key)
                return '', None
        elif ns == VMA:
            if op == 'Login':
                return '', self.login(req, VMA)[1]
            key = self.session()
            if op == 'Logout':
                self.sessions.discard(key)
                return '', None
            if op == 'ResolvePath':
                return e('returnval', inv.resolve_path(req.findtext('{%s}path' % VMA))), None
            if op == 'GetContents':
                return inv.contents(req.findtext('{%s}handle' % VMA)), None
            if op == 'GetUpdates':
                vhs = [x.text for x in req.findall('{%s}vHandleList/{%s}vHandle' % (VMA, VMA))]
                return inv.updates(vhs, req.findtext('{%s}wait' % VMA) == 'true'), None
        raise Fault('NotSupported', 'operation not served: {%s}%s' % (ns, op))


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('--inventory', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), 'inventory.json'))
    ap.add_argument('--port', type=int, default=8443)
    ap.add_argument('--version', type=int, default=2)
    a = ap.parse_args()
    Handler.inv = Inventory(a.inventory)
    Handler.version = a.version
    threading.Thread(target=Handler.inv.watch, daemon=True).start()
    certdir = tempfile.mkdtemp()
    cert, key = os.path.join(certdir, 'cert.pem'), os.path.join(certdir, 'key.pem')
    subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-keyout', key, '-out', cert, '-days', '30',
                    '-subj', '/CN=127.0.0.1'], check=True, capture_output=True)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.load_cert_chain(cert, key)
    srv = http.server.ThreadingHTTPServer(('127.0.0.1', a.port), Handler)
    srv.daemon_threads = True
    srv.socket = ctx.wrap_socket(srv.socket, server_side=True)
    print('virtual center stand-in on https://127.0.0.1:%d (version %d)' % (a.port, a.version), flush=True)
    srv.serve_forever()


if __name__ == '__main__':
    main()
