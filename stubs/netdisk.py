# Stand-in netdisk server: python3 stubs/netdisk.py FOLDER PORT, FOLDER its root.
# Extracts zip, as Python reads no RAR; refuses every /license call.
import json, os, sys, zipfile
from http.server import BaseHTTPRequestHandler, HTTPServer

root, tasks = sys.argv[1], []

def list(path):
	return [{'fs_id': e.inode(), 'isdir': int(e.is_dir()), 'server_filename': e.name,
		'path': os.path.join(path, e.name)} for e in os.scandir(root + path)]

def unrar(info):
	try:
		with zipfile.ZipFile(root + info['path']) as archive:
			archive.extractall(root + info['topath'], pwd=info['pwd'] and info['pwd'].encode())
		tasks.append({'status': 'success', 'progress': 100})
	except Exception:
		tasks.append({'status': 'failed', 'progress': 0})
	return len(tasks) - 1

def taskquery(info):
	return tasks[int(info['taskid'])]

class Handler(BaseHTTPRequestHandler):
	def do_GET(self, text=''):
		self.send_response(200)
		self.end_headers()
		self.wfile.write(text.encode())

	def do_POST(self):
		body = json.loads(self.rfile.read(int(self.headers['Content-Length'])))
		if self.headers['Cookie'] and self.path.startswith('/api/'):
			return self.do_GET(json.dumps(globals()[self.path[5:]](body)))
		self.do_GET()

HTTPServer(('127.0.0.1', int(sys.argv[2])), Handler).serve_forever()
