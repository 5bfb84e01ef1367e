/* Stand-in for the Windows user32.dll calls that RWizard makes (GetScrollPos, SetScrollPos,
   PostMessageA in SyntaxRichTextBox, SendMessage in User32). Mono resolves DllImport("user32.dll")
   to libuser32.so beside the exe. Plain stand-in: every call returns 0 or true. */
#include <stdint.h>

int GetScrollPos(void *hWnd, int nBar) { return 0; }
int SetScrollPos(void *hWnd, int nBar, int nPos, int bRedraw) { return 0; }
int PostMessageA(void *hWnd, unsigned int msg, int wParam, int lParam) { return 1; }
intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam) { return 0; }
