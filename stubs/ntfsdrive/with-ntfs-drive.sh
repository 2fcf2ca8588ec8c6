#!/usr/bin/env bash
# Stand-in for an NTFS drive (a device, not rebuilt here): loop-mounts a small ext4 image file (root only)
# at $XSHREDDER_NTFS_DRIVE (default /mnt/xshredder-ntfs), builds the preload library from ntfsdrive.c and
# runs the given command with it, so that Mono's DriveInfo reports that mount as an NTFS drive.
# Usage: bash stubs/ntfsdrive/with-ntfs-drive.sh COMMAND [ARGS...]
set -eu
here=$(cd "$(dirname "$0")" && pwd)
drive=${XSHREDDER_NTFS_DRIVE:-/mnt/xshredder-ntfs}
image=${XSHREDDER_NTFS_IMAGE:-/var/tmp/xshredder-ntfs.img}
if [ ! -f "$here/libntfsdrive.so" ] || [ "$here/ntfsdrive.c" -nt "$here/libntfsdrive.so" ]; then
  gcc -shared -fPIC -O2 -o "$here/libntfsdrive.so" "$here/ntfsdrive.c" -ldl
fi
if ! mountpoint -q "$drive"; then
  [ -f "$image" ] || { truncate -s "${XSHREDDER_NTFS_SIZE:-64M}" "$image"; mkfs.ext4 -q -F "$image"; }
  mkdir -p "$drive"
  mount -o loop "$image" "$drive"
fi
export XSHREDDER_NTFS_DRIVE="$drive"
export LD_PRELOAD="$here/libntfsdrive.so${LD_PRELOAD:+:$LD_PRELOAD}"
exec "$@"
