/*
 * Stand-in for Windows' user32.dll (and kernel32's GetModuleHandle) on Linux, built as
 * libuser32.so beside PasswordMaker.exe. It is not Windows: the keyboard hook gets a handle
 * and is never called back, and hotkeys are only kept in a table (a combination already
 * registered is refused, unregistering frees it); no key press ever reaches them.
 */
#include <stdint.h>

#define MAX_HOTKEYS 64
#define MOD_NOREPEAT 0x4000

static struct hotkey {
    void *hwnd;
    int id;
    unsigned int modifiers;
    unsigned int vk;
    int used;
} hotkeys[MAX_HOTKEYS];

static int hook_handle;

void *GetModuleHandle(const char *module_name)
{
    (void)module_name;
    return &hook_handle;
}

void *SetWindowsHookEx(int id_hook, void *proc, void *module, unsigned int thread_id)
{
    (void)id_hook; (void)proc; (void)module; (void)thread_id;
    return &hook_handle;
}

intptr_t CallNextHookEx(void *hook, int code, intptr_t wparam, intptr_t lparam)
{
    (void)hook; (void)code; (void)wparam; (void)lparam;
    return 0;
}

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    struct hotkey *free_slot = 0;
    modifiers &= ~MOD_NOREPEAT;
    for (int i = 0; i < MAX_HOTKEYS; i++) {
        struct hotkey *h = &hotkeys[i];
        if (!h->used) {
            if (!free_slot)
                free_slot = h;
        } else if ((h->modifiers == modifiers && h->vk == vk) || (h->hwnd == hwnd && h->id == id)) {
            return 0;
        }
    }
    if (!free_slot)
        return 0;
    *free_slot = (struct hotkey){ hwnd, id, modifiers, vk, 1 };
    return 1;
}

int UnregisterHotKey(void *hwnd, int id)
{
    for (int i = 0; i < MAX_HOTKEYS; i++) {
        if (hotkeys[i].used && hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
            hotkeys[i].used = 0;
            return 1;
        }
    }
    return 0;
}
