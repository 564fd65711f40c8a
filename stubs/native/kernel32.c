/* Working replacement for kernel32's GlobalMemoryStatus, which Mono lacks off Windows.
 * It fills the caller's MemoryInfo (eight 32-bit fields, in bytes) from /proc/meminfo and this
 * process's own limits; like the Windows call, a value past 4 GB reads as 0xFFFFFFFF. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/resource.h>

typedef struct
{
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint32_t dwTotalPhys;
    uint32_t dwAvailPhys;
    uint32_t dwTotalPageFile;
    uint32_t dwAvailPageFile;
    uint32_t dwTotalVirtual;
    uint32_t dwAvailVirtual;
} MemoryInfo;

/* The value of a "Name:   123 kB" line of the given file, in bytes; 0 when it is missing. */
static unsigned long long read_kb(const char *file, const char *name)
{
    char line[256];
    unsigned long long value = 0;
    size_t len = strlen(name);
    FILE *f = fopen(file, "r");
    if (f == NULL) return 0;
    while (fgets(line, sizeof line, f) != NULL)
    {
        if (strncmp(line, name, len) == 0 && line[len] == ':')
        {
            sscanf(line + len + 1, "%llu", &value);
            break;
        }
    }
    fclose(f);
    return value * 1024;
}

static uint32_t clamp(unsigned long long value)
{
    return value > 0xFFFFFFFFull ? 0xFFFFFFFFu : (uint32_t)value;
}

void GlobalMemoryStatus(MemoryInfo *info)
{
    unsigned long long totalPhys = read_kb("/proc/meminfo", "MemTotal");
    unsigned long long availPhys = read_kb("/proc/meminfo", "MemAvailable");
    unsigned long long totalSwap = read_kb("/proc/meminfo", "SwapTotal");
    unsigned long long freeSwap = read_kb("/proc/meminfo", "SwapFree");
    unsigned long long usedVirtual = read_kb("/proc/self/status", "VmSize");
    unsigned long long limit = RLIM_INFINITY;
    struct rlimit as;
    if (getrlimit(RLIMIT_AS, &as) == 0) limit = as.rlim_cur;

    info->dwLength = sizeof(MemoryInfo);
    info->dwMemoryLoad = totalPhys == 0 ? 0 : (uint32_t)((totalPhys - availPhys) * 100 / totalPhys);
    info->dwTotalPhys = clamp(totalPhys);
    info->dwAvailPhys = clamp(availPhys);
    info->dwTotalPageFile = clamp(totalPhys + totalSwap);
    info->dwAvailPageFile = clamp(availPhys + freeSwap);
    info->dwTotalVirtual = clamp(limit);
    info->dwAvailVirtual = clamp(limit > usedVirtual ? limit - usedVirtual : 0);
}
