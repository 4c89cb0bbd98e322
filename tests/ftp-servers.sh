#!/usr/bin/env bash
# Starts the local servers the FTP tests and test runs use (as root; idempotent; files under /tmp):
#   vsftpd on 127.0.0.1:2121 (passive ports 30000-30100), sshd with internal-sftp on 127.0.0.1:2222,
#   both taking the local user ftptest / ftptest-pass, whose home is /tmp/ftpsrv/home.
set -euo pipefail
dir=/tmp/ftpsrv
user=ftptest
pass=ftptest-pass
mkdir -p "$dir/empty" "$dir/home"
chmod 755 "$dir/empty"

if ! id "$user" >/dev/null 2>&1; then
  useradd -d "$dir/home" -s /bin/bash "$user"
fi
echo "$user:$pass" | chpasswd
chown "$user:" "$dir/home"

running() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

cat > "$dir/vsftpd.conf" <<CONF
listen=YES
listen_address=127.0.0.1
listen_port=2121
background=NO
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
chmod_enable=YES
pasv_enable=YES
pasv_address=127.0.0.1
pasv_min_port=30000
pasv_max_port=30100
seccomp_sandbox=NO
secure_chroot_dir=$dir/empty
pam_service_name=vsftpd
xferlog_enable=NO
use_localtime=NO
CONF
if ! running "$dir/vsftpd.pid"; then
  nohup /usr/sbin/vsftpd "$dir/vsftpd.conf" >"$dir/vsftpd.log" 2>&1 &
  echo $! > "$dir/vsftpd.pid"
fi

[ -f "$dir/ssh_host_ed25519_key" ] || ssh-keygen -q -t ed25519 -N '' -f "$dir/ssh_host_ed25519_key"
cat > "$dir/sshd_config" <<CONF
ListenAddress 127.0.0.1
Port 2222
HostKey $dir/ssh_host_ed25519_key
PidFile $dir/sshd.pid
PasswordAuthentication yes
KbdInteractiveAuthentication no
UsePAM no
PermitRootLogin no
AllowUsers $user
Subsystem sftp internal-sftp
CONF
mkdir -p /run/sshd
if ! running "$dir/sshd.pid"; then
  /usr/sbin/sshd -f "$dir/sshd_config" -E "$dir/sshd.log"
fi

for port in 2121 2222; do
  for _ in $(seq 50); do
    (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && continue 2
    sleep 0.1
  done
  echo "server on port $port did not start (see $dir/*.log)" >&2; exit 1
done
echo "FTP on 127.0.0.1:2121 and SFTP on 127.0.0.1:2222 ready for $user"
