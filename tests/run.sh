#!/usr/bin/env bash
# Builds ParserXSL and runs it as its users do, one check a job.
t=$(mktemp -d); trap 'rm -rf "$t"' EXIT
dotnet build "$(dirname "$0")/../src" -o "$t" -v q -nologo || exit 1
cd "$t"; p=0 f=0
run() { dotnet ParserXSL.dll "$@"; }
check() { [ "$2" = "$3" ] && p=$((p + 1)) || { f=$((f + 1)); echo "FAIL $1: [$2]"; }; }
x='<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"><xsl:template match='
echo '<list><item>uno</item><item>dos</item></list>' > in.xml
echo "$x\"item\">[<xsl:value-of select=\".\"/>]</xsl:template></xsl:stylesheet>" > ok.xsl
echo "$x\"/\"><r>antes<b/><xsl:message terminate=\"yes\"/></r></xsl:template></xsl:stylesheet>" > stop.xsl
check transform "$(run in.xml ok.xsl out)|$(cat out)" "|[uno][dos]"
check usage "$(run in.xml)" "Uso: ParserXSL <fichero xml> <fichero xsl> <fichero transformado>"
o=$(run no.xml ok.xsl out); check missing "${o:0:38}|$?" "Error: System.IO.FileNotFoundException|1"
o=$(run in.xml stop.xsl out); check stop "${o:0:6}|$(cat out)" "Error:|<r>antes<b /></r>"
echo "$p passed, $f failed"
[ $f = 0 ]
