#!/bin/sh
# Stand-in for Tools/FFmpeg/ffmpeg.exe, the vendor's bundled ffmpeg build: hands every argument on to
# the system's ffmpeg. That build took the H.264 option "-flags2 +mixed_refs", which ffmpeg 5.1
# refuses; it gets the option's current libx264 form, "-mixed-refs 1".
skip=
for arg do
  shift
  if [ -n "$skip" ]; then skip=; continue; fi
  if [ "$arg" = -flags2 ] && [ "$1" = +mixed_refs ]; then
    set -- "$@" -mixed-refs 1
    skip=1
    continue
  fi
  set -- "$@" "$arg"
done
exec ffmpeg "$@"
