/* Stand-in for Windows: the members of user32, shell32, advapi32 and kernel32 that FormSize and the
   VCL.NET stand-in call, on one 1024 x 768 desktop whose taskbar is docked at the bottom, 30 pixels
   high, until SHAppBarMessage(ABM_SETPOS) docks it elsewhere. The build compiles this file into
   libuser32.dll.so, libshell32.dll.so, libadvapi32.dll.so and libkernel32.dll.so, the names under
   which .NET on Linux finds "user32.dll" and the rest. Not Microsoft's code.

   The project passes window procedures as 32-bit ints, as on 32-bit Windows, so a window procedure
   is named by a small handle (1, 2, ...) standing for its function pointer, and the WINDOWPOS that
   WM_WINDOWPOSCHANGING points to lives below 2 GB, so its address fits the int lParam. */
#define _GNU_SOURCE
#include <pwd.h>
#include <stdint.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

typedef int32_t (*WNDPROC)(uint32_t hWnd, uint32_t Msg, int32_t wParam, int32_t lParam);
typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { int32_t x, y; } POINT;
typedef struct { uint32_t hwnd, hwndInsertAfter; int32_t x, y, cx, cy; uint32_t flags; } WINDOWPOS;
typedef struct { uint32_t length, flags, showCmd; POINT ptMinPosition, ptMaxPosition; RECT rcNormalPosition; } WINDOWPLACEMENT;
typedef struct { uint32_t cbSize, hWnd, uCallbackMessage, uEdge; RECT rc; int32_t lParam; } APPBARDATA;

enum { SCREEN_WIDTH = 1024, SCREEN_HEIGHT = 768, MAX_WINDOWS = 4096, MAX_PROCS = 4096, MAX_NESTING = 64 };
enum { WM_DESTROY = 2, WM_WINDOWPOSCHANGING = 70, WM_NCHITTEST = 0x84, GWL_WNDPROC = -4 };

struct window { int alive, maximized; RECT rect, normal; uint32_t proc; };
static struct window windows[MAX_WINDOWS + 1]; /* HWND n is windows[n]; 0 is no window */
static uint32_t window_count;
static WNDPROC procs[MAX_PROCS + 1];           /* window procedure handle n stands for procs[n] */
static uint32_t proc_count;
static WINDOWPOS *low_positions;               /* one WINDOWPOS a nested SetWindowPos */
static int nesting;
static APPBARDATA taskbar = { sizeof(APPBARDATA), 0, 0, 3, { 0, SCREEN_HEIGHT - 30, SCREEN_WIDTH, SCREEN_HEIGHT }, 0 };

static struct window *find_window(uint32_t hWnd) {
	return hWnd >= 1 && hWnd <= window_count && windows[hWnd].alive ? &windows[hWnd] : 0;
}

static uint32_t proc_handle(WNDPROC proc) {
	for (uint32_t i = 1; i <= proc_count; i++)
		if (procs[i] == proc)
			return i;
	if (proc_count == MAX_PROCS)
		return 0;
	procs[++proc_count] = proc;
	return proc_count;
}

/* A window procedure passed in: a handle in its low 32 bits (an int argument's upper bits are not
   defined), else a function pointer. */
static WNDPROC proc_from(intptr_t value) {
	uint32_t handle = (uint32_t)value;
	if (handle >= 1 && handle <= proc_count)
		return procs[handle];
	return (WNDPROC)value;
}

int32_t DefWindowProc(uint32_t hWnd, uint32_t Msg, int32_t wParam, int32_t lParam) {
	struct window *w = find_window(hWnd);
	if (Msg == WM_NCHITTEST && w) {
		int32_t x = (int16_t)(lParam & 0xFFFF), y = (int16_t)((uint32_t)lParam >> 16);
		return x >= w->rect.left && x < w->rect.right && y >= w->rect.top && y < w->rect.bottom;
	}
	return 0;
}

uint32_t CreateWindowEx(uint32_t dwExStyle, const char *lpClassName, const char *lpWindowName, uint32_t dwStyle,
		int32_t X, int32_t Y, int32_t nWidth, int32_t nHeight, uint32_t hWndParent, uint32_t hMenu, void *hInstance, void *lpParam) {
	if (window_count == MAX_WINDOWS)
		return 0;
	struct window *w = &windows[++window_count];
	w->alive = 1;
	w->rect = (RECT){ X, Y, X + nWidth, Y + nHeight };
	w->proc = proc_handle(DefWindowProc);
	return window_count;
}

int32_t SendMessage(uint32_t hWnd, uint32_t Msg, int32_t wParam, int32_t lParam) {
	struct window *w = find_window(hWnd);
	return w ? procs[w->proc](hWnd, Msg, wParam, lParam) : 0;
}

int32_t CallWindowProc(intptr_t lpPrevWndFunc, uint32_t hWnd, uint32_t Msg, int32_t wParam, int32_t lParam) {
	return proc_from(lpPrevWndFunc)(hWnd, Msg, wParam, lParam);
}

int32_t DestroyWindow(uint32_t hWnd) {
	if (!find_window(hWnd))
		return 0;
	SendMessage(hWnd, WM_DESTROY, 0, 0);
	windows[hWnd].alive = 0;
	return 1;
}

static void *low_memory(size_t size) {
	for (uintptr_t at = 0x10000000; at < 0x70000000; at += 0x100000) {
		void *p = mmap((void *)at, size, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
		if (p == (void *)at)
			return p;
		if (p != MAP_FAILED)
			munmap(p, size);
	}
	return 0;
}

/* Sends WM_WINDOWPOSCHANGING, then applies the position and size as the procedure left them. */
int32_t SetWindowPos(uint32_t hWnd, uint32_t hWndInsertAfter, int32_t X, int32_t Y, int32_t cx, int32_t cy, uint32_t uFlags) {
	struct window *w = find_window(hWnd);
	if (!w || nesting == MAX_NESTING || (!low_positions && !(low_positions = low_memory(MAX_NESTING * sizeof(WINDOWPOS)))))
		return 0;
	WINDOWPOS *pos = &low_positions[nesting++];
	*pos = (WINDOWPOS){ hWnd, hWndInsertAfter, X, Y, cx, cy, uFlags };
	SendMessage(hWnd, WM_WINDOWPOSCHANGING, 0, (int32_t)(intptr_t)pos);
	w->rect = (RECT){ pos->x, pos->y, pos->x + pos->cx, pos->y + pos->cy };
	nesting--;
	return 1;
}

int32_t GetWindowRect(uint32_t hWnd, RECT *lpRect) {
	struct window *w = find_window(hWnd);
	if (!w)
		return 0;
	*lpRect = w->rect;
	return 1;
}

/* SW_MAXIMIZE 3 keeps the normal rectangle and fills the screen; SW_RESTORE 9 puts it back. */
int32_t ShowWindow(uint32_t hWnd, int32_t nCmdShow) {
	struct window *w = find_window(hWnd);
	if (!w)
		return 0;
	if (nCmdShow == 3 && !w->maximized) {
		w->normal = w->rect;
		w->rect = (RECT){ 0, 0, SCREEN_WIDTH, SCREEN_HEIGHT };
		w->maximized = 1;
	} else if (nCmdShow == 9 && w->maximized) {
		w->rect = w->normal;
		w->maximized = 0;
	}
	return 1;
}

int32_t GetWindowPlacement(uint32_t hWnd, WINDOWPLACEMENT *lpwndpl) {
	struct window *w = find_window(hWnd);
	if (!w || lpwndpl->length != sizeof(WINDOWPLACEMENT))
		return 0;
	lpwndpl->flags = 0;
	lpwndpl->showCmd = w->maximized ? 3 : 1;
	lpwndpl->ptMinPosition = lpwndpl->ptMaxPosition = (POINT){ -1, -1 };
	lpwndpl->rcNormalPosition = w->maximized ? w->normal : w->rect;
	return 1;
}

int32_t GetWindowLong(uint32_t hWnd, int32_t nIndex) {
	struct window *w = find_window(hWnd);
	return w && nIndex == GWL_WNDPROC ? (int32_t)w->proc : 0;
}

int32_t GetWindowLongW(uint32_t hWnd, int32_t nIndex) {
	return GetWindowLong(hWnd, nIndex);
}

/* Returns the previous procedure's handle; dwNewLong is a handle or a function pointer. */
intptr_t SetWindowLong(uint32_t hWnd, int32_t nIndex, intptr_t dwNewLong) {
	struct window *w = find_window(hWnd);
	if (!w || nIndex != GWL_WNDPROC)
		return 0;
	uint32_t previous = w->proc, handle = proc_handle(proc_from(dwNewLong));
	if (!handle)
		return 0;
	w->proc = handle;
	return previous;
}

intptr_t SetWindowLongW(uint32_t hWnd, int32_t nIndex, intptr_t dwNewLong) {
	return SetWindowLong(hWnd, nIndex, dwNewLong);
}

int32_t IsWindowUnicode(uint32_t hWnd) {
	return find_window(hWnd) != 0;
}

int32_t GetSystemMetrics(int32_t nIndex) {
	return nIndex == 0 || nIndex == 78 ? SCREEN_WIDTH : nIndex == 1 || nIndex == 79 ? SCREEN_HEIGHT : 0;
}

/* ABM_SETPOS 3 docks the taskbar at the edge and rectangle given; ABM_GETTASKBARPOS 5 tells them. */
uint32_t SHAppBarMessage(uint32_t dwMessage, APPBARDATA *pData) {
	if (dwMessage == 3) {
		taskbar.uEdge = pData->uEdge;
		taskbar.rc = pData->rc;
		return 1;
	}
	if (dwMessage == 5) {
		pData->uEdge = taskbar.uEdge;
		pData->rc = taskbar.rc;
		return 1;
	}
	return 0;
}

static int32_t copy_name(const char *name, char *lpBuffer, uint32_t *nSize, uint32_t counted) {
	uint32_t length = (uint32_t)strlen(name);
	if (*nSize < length + 1) {
		*nSize = length + 1;
		return 0;
	}
	memcpy(lpBuffer, name, length + 1);
	*nSize = length + counted;
	return 1;
}

/* nSize: the buffer's characters in; the characters copied, with the terminating null, out. */
int32_t GetUserName(char *lpBuffer, uint32_t *nSize) {
	struct passwd *user = getpwuid(geteuid());
	return user ? copy_name(user->pw_name, lpBuffer, nSize, 1) : 0;
}

/* The host name cut to 15 characters, as NetBIOS names are; nSize out leaves the null out. */
int32_t GetComputerName(char *lpBuffer, uint32_t *nSize) {
	char host[256] = "";
	gethostname(host, sizeof host - 1);
	host[15] = 0;
	return copy_name(host, lpBuffer, nSize, 0);
}
