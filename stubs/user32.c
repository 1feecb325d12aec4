/*
 * Stand-in for user32: a table of windows with small integer handles, each keeping its parent,
 * control id, check state, combo selection, enabled state and progress position, and a queue of
 * posted messages. It answers the messages that Security's module sends (BM_GETCHECK,
 * BM_SETCHECK, CB_SETCURSEL, PBM_GETPOS, WM_CLOSE) and CB_GETCURSEL, which the start reads back.
 * Nothing is drawn.
 */
#include <stdint.h>
#include <string.h>

#define MAX_WINDOWS 4096
#define MAX_POSTED 64
#define WM_CLOSE 16
#define BM_GETCHECK 240
#define BM_SETCHECK 241
#define CB_GETCURSEL 327
#define CB_SETCURSEL 334
#define PBM_GETPOS 1029

struct window {
	int used, parent, id, check, selection, enabled, position;
};

/* A posted message, as the 32-bit MSG the caller reads: hwnd, message, wParam, lParam, time, pt. */
struct message {
	int32_t hwnd;
	uint32_t message, wparam;
	int32_t lparam;
	uint32_t time;
	int32_t x, y;
};

static struct window windows[MAX_WINDOWS];
static struct message posted[MAX_POSTED];
static int posted_count;

static struct window *window_of(intptr_t handle)
{
	return handle > 0 && handle < MAX_WINDOWS && windows[handle].used ? &windows[handle] : NULL;
}

/* Makes a window; a child's menu argument is its control id, as in Windows. */
intptr_t CreateWindowExA(uint32_t ex_style, const char *class_name, const char *name, uint32_t style,
	int x, int y, int width, int height, intptr_t parent, intptr_t menu, void *instance, void *param)
{
	for (intptr_t handle = 1; handle < MAX_WINDOWS; handle++) {
		if (!windows[handle].used) {
			windows[handle] = (struct window){ .used = 1, .parent = (int)parent, .id = (int)menu, .selection = -1, .enabled = 1 };
			return handle;
		}
	}
	return 0;
}

/* Destroys a window and, first, its children. */
int DestroyWindow(intptr_t handle)
{
	if (window_of(handle) == NULL)
		return 0;
	for (intptr_t child = 1; child < MAX_WINDOWS; child++)
		if (windows[child].used && windows[child].parent == handle)
			DestroyWindow(child);
	windows[handle].used = 0;
	return 1;
}

int IsWindow(intptr_t handle)
{
	return window_of(handle) != NULL;
}

intptr_t GetDlgItem(intptr_t dialog, int id)
{
	for (intptr_t handle = 1; handle < MAX_WINDOWS; handle++)
		if (windows[handle].used && windows[handle].parent == dialog && windows[handle].id == id && dialog != 0)
			return handle;
	return 0;
}

int GetDlgCtrlID(intptr_t handle)
{
	struct window *window = window_of(handle);
	return window != NULL ? window->id : 0;
}

int SendMessageA(intptr_t handle, uint32_t message, uint32_t wparam, int32_t lparam)
{
	struct window *window = window_of(handle);
	if (window == NULL)
		return 0;
	switch (message) {
	case BM_GETCHECK:
		return window->check;
	case BM_SETCHECK:
		window->check = (int)wparam;
		return 0;
	case CB_GETCURSEL:
		return window->selection;
	case CB_SETCURSEL:
		window->selection = (int)wparam;
		return window->selection;
	case PBM_GETPOS:
		return window->position;
	case WM_CLOSE:
		DestroyWindow(handle);
		return 0;
	}
	return 0;
}

int PostMessageA(intptr_t handle, uint32_t message, uint32_t wparam, int32_t lparam)
{
	if (window_of(handle) == NULL || posted_count == MAX_POSTED)
		return 0;
	posted[posted_count++] = (struct message){ (int32_t)handle, message, wparam, lparam, 0, 0, 0 };
	return 1;
}

/* Takes the oldest posted message (PM_REMOVE); this stand-in ignores the filters. */
int PeekMessageA(struct message *message, intptr_t handle, uint32_t first, uint32_t last, uint32_t remove)
{
	if (posted_count == 0)
		return 0;
	*message = posted[0];
	if (remove & 1)
		memmove(posted, posted + 1, --posted_count * sizeof posted[0]);
	return 1;
}

int DispatchMessageA(const struct message *message)
{
	return SendMessageA(message->hwnd, message->message, message->wparam, message->lparam);
}

/* Returns nonzero when the window was disabled before, as Windows does. */
int EnableWindow(intptr_t handle, int enable)
{
	struct window *window = window_of(handle);
	if (window == NULL)
		return 0;
	int was_disabled = !window->enabled;
	window->enabled = enable != 0;
	return was_disabled;
}

int IsWindowEnabled(intptr_t handle)
{
	struct window *window = window_of(handle);
	return window != NULL && window->enabled;
}

int UpdateWindow(intptr_t handle)
{
	return window_of(handle) != NULL;
}
