/* Stand-in for the device's coredll.dll: only the calls that OpenFile and ToolHelp.Process
   make, done with this machine's C library. A process handle is the process id. */
#include <errno.h>
#include <signal.h>
#include <stdint.h>
#include <stdlib.h>

static int last_error;

void *LocalAlloc(int flags, unsigned int bytes)
{
    return calloc(1, bytes ? bytes : 1); /* LPTR: a fixed, zeroed block */
}

void *LocalFree(void *mem)
{
    free(mem);
    return NULL;
}

intptr_t OpenProcess(int access, int inherit, int pid)
{
    if (pid > 0 && (kill(pid, 0) == 0 || errno == EPERM))
        return pid;
    last_error = errno;
    return 0;
}

int TerminateProcess(intptr_t process, unsigned int exitcode)
{
    /* 0 or -1 would signal the caller's group or every process. */
    if (process <= 0)
    {
        last_error = 6; /* ERROR_INVALID_HANDLE */
        return 0;
    }
    if (kill((int)process, SIGKILL) == 0)
        return 1;
    last_error = errno;
    return 0;
}

int CloseHandle(intptr_t handle)
{
    return 1;
}

int GetLastError(void)
{
    return last_error;
}
