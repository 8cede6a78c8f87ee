#!/usr/bin/env bash
# Construye los Includes de GRSalas y sirve el sitio src/Web en http://127.0.0.1:$PORT/ (8080 por
# defecto): nginx delante de fastcgi-mono-server4, que hace las veces de IIS, en $FASTCGI_PORT.
# "bash serve.sh stop" lo para.
set -eu
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-$((PORT + 1))}
RUN=$PWD/.run/$PORT
SITE=$PWD/src/Web

parar() {
    [ -f "$RUN/nginx.pid" ] && nginx -p "$RUN" -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
}
parar
[ "${1:-}" = stop ] && exit 0

dotnet build src/GRSalas.csproj -nologo -v q
mkdir -p "$RUN"
sed -e "s|@PORT@|$PORT|g; s|@FASTCGI_PORT@|$FASTCGI_PORT|g; s|@SITE@|$SITE|g; s|@RUN@|$RUN|g" nginx.conf > "$RUN/nginx.conf"
nohup fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" \
    > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -p "$RUN" -c "$RUN/nginx.conf"
for _ in $(seq 60); do
    curl -sf -o /dev/null "http://127.0.0.1:$PORT/Includes/Imagenes/boton.png" && break
    sleep 1
done
echo "GRSalas: http://127.0.0.1:$PORT/"
