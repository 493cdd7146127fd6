#!/bin/sh
# Stands in for the mill's slab substitution program D:\Program\SlabSub\SlabHandle.exe, which the
# ManualSlabC1 route starts with the plant code and waits for: prints what it got and exits 1
# (done) as the real program does, or 0 when no plant was given.
echo "SlabHandle $*"
[ -n "$1" ] || exit 0
exit 1
