/*
 * Stand-in for Windows' User32 under Mono on Linux: only the two calls that PrintIt.Save makes,
 * GetWindowRect and PrintWindow, answered from the X server. A window handle is an X window id.
 * Built into libUser32.so by the README's commands: gcc links it with libX11 and libgdiplus.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>

typedef struct { int left, top, right, bottom; } RECT;

/* libgdiplus ships no headers: the calls used here, as it exports them. */
int GdipGetDC(void *graphics, void **hdc);
int GdipReleaseDC(void *graphics, void *hdc);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipDrawImageI(void *graphics, void *image, int x, int y);
int GdipDisposeImage(void *image);

#define PixelFormat32bppRGB 0x22009

static Display *display;

/* Xlib's default handler ends the process; a bad handle must only make the call fail. */
static int ignore_error(Display *d, XErrorEvent *e) { return 0; }

static XErrorHandler begin(void)
{
	if (display == NULL)
		display = XOpenDisplay(NULL);
	return XSetErrorHandler(ignore_error);
}

static void end(XErrorHandler previous)
{
	if (display != NULL)
		XSync(display, False);
	XSetErrorHandler(previous);
}

int GetWindowRect(unsigned long hWnd, RECT *rect)
{
	XWindowAttributes attr;
	Window child;
	int x, y, ok = 0;
	XErrorHandler previous = begin();

	if (display != NULL && XGetWindowAttributes(display, hWnd, &attr)
		&& XTranslateCoordinates(display, hWnd, attr.root, 0, 0, &x, &y, &child)) {
		rect->left = x;
		rect->top = y;
		rect->right = x + attr.width;
		rect->bottom = y + attr.height;
		ok = 1;
	}
	end(previous);
	return ok;
}

/* hDC is the GpGraphics that Graphics.GetHdc took; it is busy until released, and taken again after. */
int PrintWindow(unsigned long hWnd, void *hDC, unsigned int nFlags)
{
	XWindowAttributes attr;
	XImage *image = NULL;
	void *bitmap = NULL;
	int ok = 0;
	XErrorHandler previous = begin();

	if (display != NULL && XGetWindowAttributes(display, hWnd, &attr))
		image = XGetImage(display, hWnd, 0, 0, attr.width, attr.height, AllPlanes, ZPixmap);
	end(previous);
	if (image == NULL)
		return 0;

	if (image->bits_per_pixel == 32 && GdipReleaseDC(hDC, hDC) == 0) {
		/* libgdiplus keeps the unused top byte as alpha: make every pixel opaque. */
		for (int y = 0; y < image->height; y++)
			for (int x = 0; x < image->width; x++)
				XPutPixel(image, x, y, XGetPixel(image, x, y) | 0xff000000UL);
		if (GdipCreateBitmapFromScan0(image->width, image->height, image->bytes_per_line,
				PixelFormat32bppRGB, image->data, &bitmap) == 0) {
			ok = GdipDrawImageI(hDC, bitmap, 0, 0) == 0;
			GdipDisposeImage(bitmap);
		}
		GdipGetDC(hDC, &hDC);
	}
	XDestroyImage(image);
	return ok;
}
