/* Stand-in for the two User32.dll functions that src/HotKey.cs declares. There are no
   system-wide hotkeys outside Windows, so registration reports failure (callers don't check). */
int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    return 0;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 0;
}
