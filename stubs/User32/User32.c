/*
 * Stand-in for User32.dll, which WMI/Instance calls to bring a running instance to the front.
 * These machines have no Windows window manager, so there is no window to restore or raise:
 * both calls do nothing and answer 0 (FALSE), as Windows does for a handle it cannot act on.
 * Built with gcc into libUser32.so beside the assembly, where Mono finds it for "User32.dll".
 */
int ShowWindowAsync(void *aWindow, int aCmdShow)
{
	return 0;
}

int SetForegroundWindow(void *aWindow)
{
	return 0;
}
