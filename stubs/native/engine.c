/* Stand-in for the native game engine that EventSingleKey imports (cdecl exports). It does no
   game: each call prints a line, and Escape asks the alert callback whether to quit. */
#include <stdio.h>

typedef int (*alert_callback)(const char *title, const char *message, const char *first_button,
                              const char *second_button, const char *style);
typedef void (*void_callback)(void);

/* The key code that the key mapping gives Escape. */
#define KEY_ESCAPE 53

static alert_callback display_alert;
static void_callback quit_app;

static void say(const char *what, int code)
{
    if (code < 0)
        printf("engine: %s\n", what);
    else
        printf("engine: %s %d\n", what, code);
    fflush(stdout);
}

void InitLibrary(void) { say("InitLibrary", -1); }
void InitGame(void) { say("InitGame", -1); }
void Shutdown(void) { say("Shutdown", -1); }
void QuitApp(void) { say("QuitApp", -1); }
int FirstRun(void) { return 1; }
void SetDisplayAlertCallback(alert_callback callback) { display_alert = callback; }
void SetQuitAppCallback(void_callback callback) { quit_app = callback; }

void SendKeyDown(int key_code)
{
    say("SendKeyDown", key_code);
    if (key_code == KEY_ESCAPE && display_alert != NULL
        && display_alert("Quit", "Do you want to quit the game?", "Quit", "Continue", "") == 1
        && quit_app != NULL)
        quit_app();
}

void SendKeyUp(int key_code) { say("SendKeyUp", key_code); }
