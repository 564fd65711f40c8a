/* Working replacement for kernel32's GlobalMemoryStatus, which Mono lacks off Windows.
 * It fills the caller's MEMORYSTATUS (two 32-bit fields, then six pointer-sized ones, in bytes)
 * from /proc/meminfo and this process's own limits; like the Windows call, a value past what a
 * field holds reads as its largest value. */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/resource.h>

typedef struct
{
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    size_t dwTotalPhys;
    size_t dwAvailPhys;
    size_t dwTotalPageFile;
    size_t dwAvailPageFile;
    size_t dwTotalVirtual;
    size_t dwAvailVirtual;
} MEMORYSTATUS;

/* Reads the "Name:   123 kB" lines of the given file in one pass: values[i], in bytes, for
 * names[i]; a missing line leaves 0. */
static void read_kb(const char *file, const char *const names[], unsigned long long values[], int count)
{
    char line[256];
    unsigned long long value;
    int i;
    FILE *f = fopen(file, "r");
    for (i = 0; i < count; i++) values[i] = 0;
    if (f == NULL) return;
    while (fgets(line, sizeof line, f) != NULL)
    {
        for (i = 0; i < count; i++)
        {
            size_t len = strlen(names[i]);
            if (strncmp(line, names[i], len) == 0 && line[len] == ':' && sscanf(line + len + 1, "%llu", &value) == 1)
            {
                values[i] = value * 1024;
            }
        }
    }
    fclose(f);
}

static size_t clamp(unsigned long long value)
{
    return value > SIZE_MAX ? SIZE_MAX : (size_t)value;
}

void GlobalMemoryStatus(MEMORYSTATUS *info)
{
    static const char *const memNames[] = { "MemTotal", "MemAvailable", "SwapTotal", "SwapFree" };
    static const char *const statusNames[] = { "VmSize" };
    unsigned long long mem[4];
    unsigned long long usedVirtual;
    read_kb("/proc/meminfo", memNames, mem, 4);
    read_kb("/proc/self/status", statusNames, &usedVirtual, 1);
    unsigned long long totalPhys = mem[0];
    unsigned long long availPhys = mem[1];
    unsigned long long totalSwap = mem[2];
    unsigned long long freeSwap = mem[3];
    unsigned long long limit = RLIM_INFINITY;
    struct rlimit as;
    if (getrlimit(RLIMIT_AS, &as) == 0) limit = as.rlim_cur;

    info->dwLength = sizeof(MEMORYSTATUS);
    info->dwMemoryLoad = totalPhys == 0 ? 0 : (uint32_t)((totalPhys - availPhys) * 100 / totalPhys);
    info->dwTotalPhys = clamp(totalPhys);
    info->dwAvailPhys = clamp(availPhys);
    info->dwTotalPageFile = clamp(totalPhys + totalSwap);
    info->dwAvailPageFile = clamp(availPhys + freeSwap);
    info->dwTotalVirtual = clamp(limit);
    info->dwAvailVirtual = clamp(limit > usedVirtual ? limit - usedVirtual : 0);
}
