/*
 * Stand-in for the MFC calls that Security's module declares under MSVCR71.dll and the dialog
 * jobs make: DDX_Control, EnableControl, WndUpdateData and DialogCreate. A window object (CWnd
 * and the controls derived from it) keeps its window handle at +32; a CDataExchange keeps its
 * save flag at +0 and its dialog (a 32-bit pointer) at +4. Windows come from the user32 stand-in.
 * There are no dialog templates: a dialog's control is made when it is first bound.
 */
#include <stdint.h>

intptr_t CreateWindowExA(uint32_t ex_style, const char *class_name, const char *name, uint32_t style,
	int x, int y, int width, int height, intptr_t parent, intptr_t menu, void *instance, void *param);
intptr_t GetDlgItem(intptr_t dialog, int id);
int EnableWindow(intptr_t handle, int enable);

#define HANDLE_OF(window) (*(int32_t *)((char *)(window) + 32))

/* Attaches the dialog's control nIDC to the window object, when the object has no window yet. */
void DDX_Control(void *exchange, int id, void *control)
{
	if (HANDLE_OF(control) != 0)
		return;
	void *dialog = (void *)(uintptr_t)*(uint32_t *)((char *)exchange + 4);
	intptr_t dialog_handle = HANDLE_OF(dialog);
	intptr_t handle = GetDlgItem(dialog_handle, id);
	if (handle == 0)
		handle = CreateWindowExA(0, "", "", 0, 0, 0, 0, 0, dialog_handle, id, 0, 0);
	HANDLE_OF(control) = (int32_t)handle;
}

int EnableControl(void *window, int enable)
{
	return EnableWindow(HANDLE_OF(window), enable);
}

/* A plain window object has no data exchange of its own: nothing to move, and it succeeds. */
int WndUpdateData(void *window, int save_and_validate)
{
	return 1;
}

/* Gives the dialog object its own window, a child of the parent's when there is one. */
int DialogCreate(void *dialog, const char *template_name, void *parent)
{
	intptr_t handle = CreateWindowExA(0, "", "", 0, 0, 0, 0, 0, parent != 0 ? HANDLE_OF(parent) : 0, 0, 0, 0);
	HANDLE_OF(dialog) = (int32_t)handle;
	return handle != 0;
}
