/* Stand-in for the five functions of Windows' user32 that the program calls, handing the work on
 * to X11 (Xlib and XTest). Built into libuser32.so, which Mono loads for DllImport("user32.dll").
 * RegisterHotKey grabs the key on the root window on an X connection and thread of its own and
 * posts WM_HOTKEY to the form through the ClientMessage that Mono's X11 driver turns into a
 * posted message. */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>
#include <pthread.h>
#include <poll.h>
#include <stdlib.h>
#include <unistd.h>

#define WM_HOTKEY 0x0312
#define MOD_ALT 1
#define MOD_CONTROL 2
#define KEYEVENTF_KEYUP 2

typedef struct HotKey {
    Window hwnd;
    int id;
    unsigned int modifiers;
    unsigned int vk;
    Display *display;
    KeyCode keycode;
    int stop[2];
    pthread_t thread;
    struct HotKey *next;
} HotKey;

static HotKey *hotkeys;
static Display *input;
static Display *grabbing;
static int refused;
static int (*previous_handler)(Display *, XErrorEvent *);

/* A–Z and F1–F12, the keys that the program uses. */
static KeyCode keycode_of(Display *display, unsigned int vk)
{
    KeySym sym = NoSymbol;
    if (vk >= 'A' && vk <= 'Z')
        sym = XK_a + (vk - 'A');
    else if (vk >= 0x70 && vk <= 0x7B)
        sym = XK_F1 + (vk - 0x70);
    return sym == NoSymbol ? 0 : XKeysymToKeycode(display, sym);
}

static Display *input_display(void)
{
    if (!input)
        input = XOpenDisplay(NULL);
    return input;
}

static int grab_error(Display *display, XErrorEvent *error)
{
    if (display != grabbing)
        return previous_handler(display, error);
    refused = 1;
    return 0;
}

static void *listen_hotkey(void *arg)
{
    HotKey *hotkey = arg;
    struct pollfd fds[2] = { { ConnectionNumber(hotkey->display), POLLIN, 0 }, { hotkey->stop[0], POLLIN, 0 } };
    for (;;) {
        while (XPending(hotkey->display)) {
            XEvent event;
            XNextEvent(hotkey->display, &event);
            if (event.type != KeyPress)
                continue;
            /* Ends the grab that the press began, so that the releases reach the focused window,
             * as on Windows. */
            XUngrabKeyboard(hotkey->display, CurrentTime);
            XEvent message = { 0 };
            message.xclient.type = ClientMessage;
            message.xclient.window = hotkey->hwnd;
            message.xclient.message_type = XInternAtom(hotkey->display, "_SWF_PostMessageAtom", False);
            message.xclient.format = 32;
            message.xclient.data.l[0] = hotkey->hwnd;
            message.xclient.data.l[1] = WM_HOTKEY;
            message.xclient.data.l[2] = hotkey->id;
            message.xclient.data.l[3] = (hotkey->vk << 16) | hotkey->modifiers;
            XSendEvent(hotkey->display, hotkey->hwnd, False, NoEventMask, &message);
            XFlush(hotkey->display);
        }
        poll(fds, 2, -1);
        if (fds[1].revents)
            return NULL;
    }
}

int RegisterHotKey(Window hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    Display *display = XOpenDisplay(NULL);
    if (!display)
        return 0;
    KeyCode keycode = keycode_of(display, vk);
    unsigned int mask = (modifiers & MOD_ALT ? Mod1Mask : 0) | (modifiers & MOD_CONTROL ? ControlMask : 0);
    if (!keycode) {
        XCloseDisplay(display);
        return 0;
    }
    /* X reports a refused grab later, as an error: catch it here instead of ending the process. */
    grabbing = display;
    refused = 0;
    previous_handler = XSetErrorHandler(grab_error);
    /* Windows ignores Caps Lock and Num Lock, so the key is grabbed with each of them too. */
    unsigned int locks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
    for (int i = 0; i < 4; i++)
        XGrabKey(display, keycode, mask | locks[i], DefaultRootWindow(display), False, GrabModeAsync, GrabModeAsync);
    XSync(display, False);
    XSetErrorHandler(previous_handler);
    grabbing = NULL;
    if (refused) {
        XCloseDisplay(display);
        return 0;
    }
    HotKey *hotkey = calloc(1, sizeof(HotKey));
    hotkey->hwnd = hwnd;
    hotkey->id = id;
    hotkey->modifiers = modifiers;
    hotkey->vk = vk;
    hotkey->display = display;
    hotkey->keycode = keycode;
    pipe(hotkey->stop);
    pthread_create(&hotkey->thread, NULL, listen_hotkey, hotkey);
    hotkey->next = hotkeys;
    hotkeys = hotkey;
    return 1;
}

int UnregisterHotKey(Window hwnd, int id)
{
    for (HotKey **link = &hotkeys; *link; link = &(*link)->next) {
        HotKey *hotkey = *link;
        if (hotkey->hwnd != hwnd || hotkey->id != id)
            continue;
        *link = hotkey->next;
        write(hotkey->stop[1], "", 1);
        pthread_join(hotkey->thread, NULL);
        XUngrabKey(hotkey->display, hotkey->keycode, AnyModifier, DefaultRootWindow(hotkey->display));
        XCloseDisplay(hotkey->display);
        close(hotkey->stop[0]);
        close(hotkey->stop[1]);
        free(hotkey);
        return 1;
    }
    return 0;
}

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, unsigned long extra)
{
    Display *display = input_display();
    XTestFakeKeyEvent(display, keycode_of(display, vk), !(flags & KEYEVENTF_KEYUP), CurrentTime);
    XFlush(display);
}

int SetCursorPos(int x, int y)
{
    Display *display = input_display();
    XWarpPointer(display, None, DefaultRootWindow(display), 0, 0, 0, 0, x, y);
    XFlush(display);
    return 1;
}

/* LEFTDOWN 0x02, LEFTUP 0x04, RIGHTDOWN 0x08, RIGHTUP 0x10: X buttons 1 and 3. */
void mouse_event(unsigned int flags, unsigned int dx, unsigned int dy, unsigned int data, unsigned long extra)
{
    Display *display = input_display();
    if (flags & 0x02) XTestFakeButtonEvent(display, 1, True, CurrentTime);
    if (flags & 0x04) XTestFakeButtonEvent(display, 1, False, CurrentTime);
    if (flags & 0x08) XTestFakeButtonEvent(display, 3, True, CurrentTime);
    if (flags & 0x10) XTestFakeButtonEvent(display, 3, False, CurrentTime);
    XFlush(display);
}
