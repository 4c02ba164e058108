/* Stand-in for the Windows calls of SystemShutdown (kernel32 GetCurrentProcess, advapi32
 * OpenProcessToken, LookupPrivilegeValue, AdjustTokenPrivileges, user32 ExitWindowsEx).
 * It does not power off: ExitWindowsEx reports the request on stderr and appends it to
 * SystemShutdown.log in the user's settings folder ($XDG_CONFIG_HOME, else ~/.config). */
#include <stdio.h>
#include <stdlib.h>

void *GetCurrentProcess(void) { return (void *)-1; }

int OpenProcessToken(void *process, int access, void **token) { *token = (void *)1; return 1; }

int LookupPrivilegeValue(const char *host, const char *name, long long *luid) { *luid = 19; return 1; }

int AdjustTokenPrivileges(void *token, int disableAll, void *state, int length, void *previous, void *returned) { return 1; }

int ExitWindowsEx(int flags, int reason)
{
    char path[4096];
    const char *config = getenv("XDG_CONFIG_HOME");
    if (config && *config)
        snprintf(path, sizeof path, "%s/SystemShutdown.log", config);
    else
        snprintf(path, sizeof path, "%s/.config/SystemShutdown.log", getenv("HOME") ? getenv("HOME") : ".");
    fprintf(stderr, "ExitWindowsEx(0x%x, %d): power-off requested\n", flags, reason);
    FILE *log = fopen(path, "a");
    if (log)
    {
        fprintf(log, "ExitWindowsEx(0x%x, %d): power-off requested\n", flags, reason);
        fclose(log);
    }
    return 1;
}
