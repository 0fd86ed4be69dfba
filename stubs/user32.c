/* Stand-in for Windows' user32.dll, the desktop's windows: the four calls FlyClock makes,
   answered from the X11 display. A window handle is the X window id. */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>

typedef int (*EnumProc)(void *hwnd, unsigned int lparam);

static Display *dpy;
static XErrorHandler previous;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* A window can vanish between two calls: errors on this connection are ignored, where Xlib's
   default handler would end the process. */
static int on_error(Display *d, XErrorEvent *e)
{
	return (d == dpy || !previous) ? 0 : previous(d, e);
}

/* One connection for all calls, opened on the first; callers hold the lock. */
static Display *display(void)
{
	if (!dpy && (dpy = XOpenDisplay(NULL)))
		previous = XSetErrorHandler(on_error);
	return dpy;
}

static int copy(char *buf, int max, const char *s, size_t len)
{
	if (len >= (size_t)max)
		len = max - 1;
	memcpy(buf, s, len);
	buf[len] = 0;
	return (int)len;
}

/* Calls back for each top-level window, top-most first as Windows does. */
int EnumDesktopWindows(void *desktop, EnumProc proc, intptr_t lparam)
{
	Window root, parent, *children = NULL;
	unsigned int n = 0;
	pthread_mutex_lock(&lock);
	int ok = display() && XQueryTree(dpy, DefaultRootWindow(dpy), &root, &parent, &children, &n);
	pthread_mutex_unlock(&lock);
	if (!ok)
		return 0;
	while (n-- > 0 && proc((void *)children[n], (unsigned int)lparam))
		;
	if (children)
		XFree(children);
	return 1;
}

/* The title in UTF-8: _NET_WM_NAME first, else WM_NAME. */
int GetWindowText(void *hwnd, char *buf, int max)
{
	Atom type;
	int format, count = 0, len = 0;
	unsigned long n = 0, after;
	unsigned char *prop = NULL;
	char **list = NULL;
	XTextProperty text = { 0 };
	if (max <= 0)
		return 0;
	buf[0] = 0;
	pthread_mutex_lock(&lock);
	if (display())
	{
		if (XGetWindowProperty(dpy, (Window)hwnd, XInternAtom(dpy, "_NET_WM_NAME", False), 0, max, False,
				XInternAtom(dpy, "UTF8_STRING", False), &type, &format, &n, &after, &prop) == Success && prop && n > 0)
			len = copy(buf, max, (char *)prop, n);
		else if (XGetWMName(dpy, (Window)hwnd, &text) && text.value
				&& Xutf8TextPropertyToTextList(dpy, &text, &list, &count) == Success && count > 0)
			len = copy(buf, max, list[0], strlen(list[0]));
	}
	pthread_mutex_unlock(&lock);
	if (prop)
		XFree(prop);
	if (text.value)
		XFree(text.value);
	if (list)
		XFreeStringList(list);
	return len;
}

int IsWindowVisible(void *hwnd)
{
	XWindowAttributes attributes;
	pthread_mutex_lock(&lock);
	int visible = display() && XGetWindowAttributes(dpy, (Window)hwnd, &attributes) && attributes.map_state == IsViewable;
	pthread_mutex_unlock(&lock);
	return visible;
}

/* Only WM_CLOSE (16) is sent on: the window is asked to close as its close box would. */
int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
	XEvent event;
	if (msg != 16)
		return 0;
	pthread_mutex_lock(&lock);
	if (display())
	{
		memset(&event, 0, sizeof(event));
		event.xclient.type = ClientMessage;
		event.xclient.window = (Window)hwnd;
		event.xclient.message_type = XInternAtom(dpy, "WM_PROTOCOLS", False);
		event.xclient.format = 32;
		event.xclient.data.l[0] = XInternAtom(dpy, "WM_DELETE_WINDOW", False);
		event.xclient.data.l[1] = CurrentTime;
		XSendEvent(dpy, (Window)hwnd, False, NoEventMask, &event);
		XFlush(dpy);
	}
	pthread_mutex_unlock(&lock);
	return 0;
}
