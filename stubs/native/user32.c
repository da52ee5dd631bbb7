/* Stand-in for Windows' GetKeyState (user32.dll), which the key mapping asks for Shift and Alt.
   This machine cannot tell which side of a modifier is down, so it reports no key down. */
short GetKeyState(int virtual_key)
{
    (void)virtual_key;
    return 0;
}
