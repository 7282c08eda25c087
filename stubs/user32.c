/* Stand-in for the Windows desktop's user32.dll, which these machines lack: built as
 * libuser32.so beside LcdSecureIt.exe, where Mono loads it for DllImport("user32.dll"). It does
 * not blank, lock or start anything; it prints which call it received. */
#include <stdint.h>
#include <stdio.h>

intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    printf("user32: SendMessage 0x%lx 0x%x 0x%lx %ld\n", (long)hwnd, msg, (long)wparam, (long)lparam);
    fflush(stdout);
    return 0;
}

int LockWorkStation(void)
{
    printf("user32: LockWorkStation\n");
    fflush(stdout);
    return 1;
}
