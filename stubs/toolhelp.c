/* Stand-in for the device's toolhelp.dll: a process snapshot of this machine, read from /proc,
   handed out in the PROCESSENTRY32 layout that ToolHelp.Process reads. */
#include <ctype.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_SNAPSHOTS 16

typedef struct
{
    int used, count, next;
    int *pids;
} snapshot;

static snapshot snapshots[MAX_SNAPSHOTS];

intptr_t CreateToolhelp32Snapshot(unsigned int flags, intptr_t processid)
{
    for (int h = 0; h < MAX_SNAPSHOTS; h++)
    {
        snapshot *s = &snapshots[h];
        if (s->used)
            continue;
        DIR *dir = opendir("/proc");
        if (!dir)
            return -1;
        struct dirent *e;
        s->count = 0;
        s->pids = NULL;
        while ((e = readdir(dir)) != NULL)
        {
            if (!isdigit((unsigned char)e->d_name[0]))
                continue;
            s->pids = realloc(s->pids, (s->count + 1) * sizeof(int));
            s->pids[s->count++] = atoi(e->d_name);
        }
        closedir(dir);
        s->used = 1;
        return h + 1;
    }
    return -1;
}

int CloseToolhelp32Snapshot(intptr_t handle)
{
    if (handle < 1 || handle > MAX_SNAPSHOTS || !snapshots[handle - 1].used)
        return 0;
    free(snapshots[handle - 1].pids);
    snapshots[handle - 1].used = 0;
    return 1;
}

static void put32(unsigned char *pe, int offset, uint32_t value)
{
    memcpy(pe + offset, &value, 4);
}

/* Fills pe with the next process of the snapshot that still exists. */
static int fill(snapshot *s, unsigned char *pe)
{
    while (s->next < s->count)
    {
        int pid = s->pids[s->next++];
        char path[64], line[1024];
        snprintf(path, sizeof path, "/proc/%d/stat", pid);
        FILE *f = fopen(path, "r");
        if (!f)
            continue;
        char *ok = fgets(line, sizeof line, f);
        fclose(f);
        char *open = ok ? strchr(line, '(') : NULL, *close = ok ? strrchr(line, ')') : NULL;
        int ppid, threads;
        if (!open || !close || sscanf(close + 2, "%*c %d %*s %*s %*s %*s %*s %*s %*s %*s %*s %*s %*s %*s %*s %*s %*s %d",
                                      &ppid, &threads) != 2)
            continue;
        put32(pe, 8, pid);
        put32(pe, 20, threads);
        put32(pe, 24, ppid);
        /* szExeFile: up to 259 UTF-16 characters and a terminator at offset 36 */
        int n = (int)(close - open - 1);
        if (n > 259)
            n = 259;
        for (int i = 0; i <= n; i++)
        {
            uint16_t c = i < n ? (unsigned char)open[1 + i] : 0;
            memcpy(pe + 36 + 2 * i, &c, 2);
        }
        return 1;
    }
    return 0;
}

int Process32First(intptr_t handle, unsigned char *pe)
{
    if (handle < 1 || handle > MAX_SNAPSHOTS || !snapshots[handle - 1].used)
        return 0;
    snapshots[handle - 1].next = 0;
    return fill(&snapshots[handle - 1], pe);
}

int Process32Next(intptr_t handle, unsigned char *pe)
{
    if (handle < 1 || handle > MAX_SNAPSHOTS || !snapshots[handle - 1].used)
        return 0;
    return fill(&snapshots[handle - 1], pe);
}
