#!/bin/sh
# Stand-in for the REST file server (the real one is not to be had here): serves the folder
# stubs/rest-files over HTTP on 127.0.0.1, at the address that mstbl API/MAIN/URL names.
# Layout: organisasi/<org_id>/normal/<file> and usulan/<org_id>/<usulan_id>/<file>.
cd "$(dirname "$0")/rest-files" && exec python3 -m http.server "${1:-8800}" --bind 127.0.0.1
