#!/usr/bin/env bash
# Construye el sitio, lo sirve en 127.0.0.1:$PORT (8090 por defecto) con la página de llamada de las
# pruebas (tests/Llamador.aspx, solo mientras corren) y pasa las pruebas; después lo para.
set -eu
cd "$(dirname "$0")"
export PORT=${PORT:-8090}
trap 'bash serve.sh stop; rm -f src/Web/Llamador.aspx' EXIT
cp tests/Llamador.aspx src/Web/
bash serve.sh
GRSALAS_URL=http://127.0.0.1:$PORT/ dotnet test tests
