/* Stand-in for SetParent of Windows' user32.dll, so the add-in's forms open under Mono.
   There is no Windows window tree here: the call changes nothing and returns no old parent. */
void *SetParent(void *child, void *newParent)
{
    (void)child;
    (void)newParent;
    return 0;
}
