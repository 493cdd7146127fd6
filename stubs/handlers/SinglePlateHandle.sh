#!/usr/bin/env bash
# Stands in for the mill's own D:\Program\SurplusMaterial\SinglePlateHandle.exe (surplus-plate
# substitution of the given plates), which is not to be had here. Prints the arguments it got and
# exits 1 as the real program does when done, or 0 when its first argument is empty.
echo "SinglePlateHandle: $*"
[ -n "$1" ] || exit 0
exit 1
