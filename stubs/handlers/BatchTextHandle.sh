#!/bin/sh
# Stands in for the mill's batch-test program D:\Program\BatchTest\Debug\BatchTextHandle.exe,
# which TbBatchTestVerification starts with the plate numbers joined by commas.
# Prints the arguments it got and exits 1 (done), as the real program does; 0 when given none.
echo "BatchTextHandle: $*"
[ -n "$1" ] || exit 0
exit 1
