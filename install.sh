#!/bin/bash
# Installs what building and running need on a new Debian machine (the .NET SDK is already there):
# Mono to run the programs, Xvfb for the forms, ffmpeg for the video conversion. Safe to run twice.
set -e
missing=""
for tool in mono:mono-complete xvfb-run:xvfb xauth:xauth ffmpeg:ffmpeg; do
  command -v "${tool%%:*}" >/dev/null 2>&1 || missing="$missing ${tool##*:}"
done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y$missing
fi
