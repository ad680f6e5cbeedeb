/*
 * Stand-in for user32.dll's ReleaseCapture and SendMessage, which DragControl calls to move the
 * window. Built as libuser32.dll.so, where Mono's DllImport("user32.dll") looks first. There is no
 * window manager here to move a window, so both calls do nothing and report success.
 */
int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}
