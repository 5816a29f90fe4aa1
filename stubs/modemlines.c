/*
 * Stand-in for the USB linker's modem-control lines (DTR, RTS, ...), preloaded (LD_PRELOAD) into
 * the program. Mono's SerialPort reads and sets them with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which
 * a pty refuses with ENOTTY. Where the kernel refuses them so, this keeps the bits itself and
 * succeeds; every other ioctl goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list args;
	void *arg;
	int result, *bits;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	result = real(fd, request, arg);
	if (result != -1 || errno != ENOTTY || fd < 0 || fd >= 1024)
		return result;
	bits = arg;
	switch (request) {
	case TIOCMGET: *bits = lines[fd]; return 0;
	case TIOCMSET: lines[fd] = *bits; return 0;
	case TIOCMBIS: lines[fd] |= *bits; return 0;
	case TIOCMBIC: lines[fd] &= ~*bits; return 0;
	}
	return result;
}
