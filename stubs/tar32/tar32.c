/*
 * Stand-in for tar32.dll, the third-party archiver DLL that xARC calls (DllImport "tar32.dll",
 * entry point Tar). Built with gcc into libtar32.so beside the programs, where Mono finds it.
 *
 * int Tar(void *hwnd, const char *cmd, char *out, int size)
 * cmd is split into arguments (double quotes group, backslashes of Windows paths become '/'),
 * and GNU tar runs with them in the current directory. Returns tar's exit status.
 */
#include <fcntl.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

int Tar(void *hwnd, const char *cmd, char *out, int size)
{
    char *buf = strdup(cmd ? cmd : "");
    char **argv = calloc(strlen(buf) + 2, sizeof(char *));
    int argc = 0, status = -1;
    char *p = buf, *w;
    pid_t pid;

    argv[argc++] = "tar";
    while (*p) {
        while (*p == ' ')
            p++;
        if (!*p)
            break;
        argv[argc++] = w = p;
        for (int quoted = 0; *p && (quoted || *p != ' '); p++) {
            if (*p == '"')
                quoted = !quoted;
            else
                *w++ = (*p == '\\') ? '/' : *p;
        }
        if (*p)
            p++;
        *w = '\0';
    }
    argv[argc] = NULL;

    pid = fork();
    if (pid == 0) {
        int devnull = open("/dev/null", O_WRONLY);
        dup2(devnull, 1);
        execvp("tar", argv);
        _exit(127);
    }
    if (pid > 0 && waitpid(pid, &status, 0) == pid && WIFEXITED(status))
        status = WEXITSTATUS(status);
    else
        status = -1;
    free(argv);
    free(buf);
    return status;
}
