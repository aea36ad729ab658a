/*
 * Stand-in for the Windows console API that Quantum's Program imports from kernel32
 * (SetConsoleCtrlHandler), mapped to this library by Mono's dllmap in Quantum.exe.config.
 *
 * Closing the terminal sends SIGHUP; it is reported to the registered handler as the console
 * close event (CTRL_CLOSE_EVENT, 2). When the handler returns FALSE the default action follows
 * and the process ends, as on Windows.
 */
#include <pthread.h>
#include <signal.h>
#include <string.h>
#include <unistd.h>

#define CTRL_CLOSE_EVENT 2

typedef int (*ctrl_handler)(int ctrl_type);

static ctrl_handler handler;
static int signal_pipe[2];
static pthread_once_t started = PTHREAD_ONCE_INIT;

static void on_signal(int sig)
{
    char c = (char)sig;
    (void)write(signal_pipe[1], &c, 1);
}

static void *dispatch(void *unused)
{
    char sig;
    (void)unused;
    while (read(signal_pipe[0], &sig, 1) == 1) {
        ctrl_handler current = handler;
        if (current != NULL && current(CTRL_CLOSE_EVENT))
            continue;
        signal(sig, SIG_DFL);
        raise(sig);
    }
    return NULL;
}

static void start(void)
{
    pthread_t thread;
    struct sigaction action;

    if (pipe(signal_pipe) != 0)
        return;
    pthread_create(&thread, NULL, dispatch, NULL);
    pthread_detach(thread);

    memset(&action, 0, sizeof action);
    action.sa_handler = on_signal;
    sigemptyset(&action.sa_mask);
    sigaction(SIGHUP, &action, NULL);
}

int SetConsoleCtrlHandler(ctrl_handler routine, int add)
{
    pthread_once(&started, start);
    if (add)
        handler = routine;
    else if (handler == routine)
        handler = NULL;
    return 1;
}
