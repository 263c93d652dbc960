/*
 * Stand-in for the few window functions of Windows' user32 that the suite's Internet Explorer
 * code calls (built as libuser32.so, which Mono finds for DllImport("user32")). It keeps one
 * list of top-level windows, front to back: SetForegroundWindow brings a window (a handle the
 * Internet Explorer stand-in made) to the front, GetWindow walks the list, and windows have no
 * children (so the class, title and style of a child are never asked for).
 */
#include <stdint.h>
#include <string.h>

#define MAX_WINDOWS 256
#define GW_HWNDNEXT 2

static intptr_t windows[MAX_WINDOWS];
static int count;

void SetForegroundWindow(intptr_t hwnd)
{
    int i;
    for (i = 0; i < count && windows[i] != hwnd; i++)
        ;
    if (i == count && count < MAX_WINDOWS)
        count++;
    memmove(windows + 1, windows, (size_t)(i < count ? i : count - 1) * sizeof windows[0]);
    windows[0] = hwnd;
}

intptr_t GetForegroundWindow(void)
{
    return count > 0 ? windows[0] : 0;
}

intptr_t GetWindow(intptr_t hwnd, unsigned int cmd)
{
    int i;
    if (cmd != GW_HWNDNEXT)
        return 0;
    for (i = 0; i + 1 < count; i++)
        if (windows[i] == hwnd)
            return windows[i + 1];
    return 0;
}

int IsIconic(intptr_t hwnd) { return 0; }
int ShowWindow(intptr_t hwnd, int cmd) { return 1; }
