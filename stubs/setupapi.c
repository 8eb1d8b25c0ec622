/* Stand-in for Windows' SETUPAPI.DLL on machines without Windows: SetupCopyOEMInfA alone.
   Copies the INF byte for byte to the first free $WINDIR/INF/oem<N>.inf. */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

int SetupCopyOEMInfA(const char *src, const char *location, unsigned type, unsigned style,
                     char *dest, unsigned size, unsigned *required, char **name)
{
    const char *win = getenv("WINDIR");
    char dst[4096], buf[8192];
    int in, out, n = 0;
    ssize_t r;
    if (!win || !src || (in = open(src, O_RDONLY)) < 0) return 0;
    snprintf(dst, sizeof dst, "%s/INF", win);
    mkdir(dst, 0755);
    do snprintf(dst, sizeof dst, "%s/INF/oem%d.inf", win, n++);
    while ((out = open(dst, O_WRONLY | O_CREAT | O_EXCL, 0644)) < 0 && errno == EEXIST);
    if (out < 0) { close(in); return 0; }
    while ((r = read(in, buf, sizeof buf)) > 0 && write(out, buf, r) == r);
    close(in);
    close(out);
    if (r) { unlink(dst); return 0; }
    n = strlen(dst) + 1;
    if (required) *required = n;
    if (dest && size) snprintf(dest, size, "%s", dst);
    if (dest && name && size >= n) *name = strrchr(dest, '/') + 1;
    return size >= n;
}
