#!/bin/sh
# Stand-in for the e-reader's SD card: lays out a fresh card in folder $1, with SND/0001/books.db made
# from books.sql and the sample books beside it (myclip/, contents/). Needs Debian's sqlite3.
set -e
here=$(dirname "$0")
mkdir -p "$1/SND"
cp -r "$here/card/SND/0001" "$1/SND/"
sqlite3 "$1/SND/0001/books.db" < "$here/books.sql"
