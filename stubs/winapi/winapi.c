/*
 * Stand-in for the Windows API entry points that the project calls through DllImport
 * (kernel32 GetNativeSystemInfo and QueryDosDevice, winspool.drv EnumPortsA).
 * There is no Windows here: this library answers for the machine it runs on.
 * Mono maps the DLL names to it with <dllmap> entries in each assembly's .config.
 */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/utsname.h>

typedef struct {
    unsigned short wProcessorArchitecture;
    unsigned short wReserved;
    unsigned int dwPageSize;
    void *lpMinimumApplicationAddress;
    void *lpMaximumApplicationAddress;
    void *dwActiveProcessorMask;
    unsigned int dwNumberOfProcessors;
    unsigned int dwProcessorType;
    unsigned int dwAllocationGranularity;
    unsigned short wProcessorLevel;
    unsigned short wProcessorRevision;
} SYSTEM_INFO;

typedef struct {
    char *pPortName;
    char *pMonitorName;
    char *pDescription;
    unsigned int fPortType;
    unsigned int Reserved;
} PORT_INFO_2;

/* PROCESSOR_ARCHITECTURE_* codes of the Windows SDK. */
static unsigned short architecture_code(const char *machine)
{
    if (strcmp(machine, "x86_64") == 0) return 9;
    if (strcmp(machine, "ia64") == 0) return 6;
    if (strcmp(machine, "aarch64") == 0) return 12;
    if (strncmp(machine, "arm", 3) == 0) return 5;
    if (machine[0] == 'i' && strcmp(machine + 2, "86") == 0) return 0;
    return 0xffff;
}

void GetNativeSystemInfo(SYSTEM_INFO *info)
{
    struct utsname name;
    memset(info, 0, sizeof(*info));
    info->wProcessorArchitecture = uname(&name) == 0 ? architecture_code(name.machine) : 0xffff;
    info->dwPageSize = 4096;
    info->dwAllocationGranularity = 65536;
}

/* COMn is /dev/ttyS(n-1) and LPTn is /dev/lp(n-1). */
static int device_path(const char *dosName, char *path, size_t size)
{
    int n;
    char tail;
    if (sscanf(dosName, "COM%d%c", &n, &tail) == 1 && n > 0)
        snprintf(path, size, "/dev/ttyS%d", n - 1);
    else if (sscanf(dosName, "LPT%d%c", &n, &tail) == 1 && n > 0)
        snprintf(path, size, "/dev/lp%d", n - 1);
    else
        return 0;
    return 1;
}

unsigned int QueryDosDevice(const char *lpDeviceName, char *lpTargetPath, unsigned int ucchMax)
{
    char path[64];
    struct stat st;
    size_t len;
    if (lpDeviceName == NULL || !device_path(lpDeviceName, path, sizeof(path)) || stat(path, &st) != 0)
        return 0;
    len = strlen(path);
    if (lpTargetPath == NULL || len + 2 > ucchMax)
        return 0;
    memcpy(lpTargetPath, path, len + 1);
    lpTargetPath[len + 1] = '\0';
    return (unsigned int)(len + 2);
}

unsigned int QueryDosDeviceA(const char *lpDeviceName, char *lpTargetPath, unsigned int ucchMax)
{
    return QueryDosDevice(lpDeviceName, lpTargetPath, ucchMax);
}

/* Port names of the serial and parallel devices under /dev, as Windows names them. */
static int list_ports(char names[][16], int max)
{
    DIR *dir = opendir("/dev");
    struct dirent *entry;
    int count = 0, n;
    char tail;
    if (dir == NULL)
        return 0;
    while ((entry = readdir(dir)) != NULL && count < max) {
        if (sscanf(entry->d_name, "ttyS%d%c", &n, &tail) == 1)
            snprintf(names[count++], 16, "COM%d:", n + 1);
        else if (sscanf(entry->d_name, "lp%d%c", &n, &tail) == 1)
            snprintf(names[count++], 16, "LPT%d:", n + 1);
    }
    closedir(dir);
    return count;
}

int EnumPortsA(const char *pName, unsigned int Level, unsigned char *pPorts, unsigned int cbBuf,
               unsigned int *pcbNeeded, unsigned int *pcReturned)
{
    static const char monitor[] = "Local Port";
    char names[256][16];
    int count, i;
    unsigned int needed;
    char *text;
    PORT_INFO_2 *info = (PORT_INFO_2 *)pPorts;

    (void)pName;
    *pcReturned = 0;
    if (Level != 2)
        return 0;
    count = list_ports(names, 256);
    needed = count * sizeof(PORT_INFO_2);
    for (i = 0; i < count; i++)
        needed += strlen(names[i]) + 1 + 2 * sizeof(monitor);
    *pcbNeeded = needed;
    if (pPorts == NULL || cbBuf < needed)
        return 0;
    text = (char *)(info + count);
    for (i = 0; i < count; i++) {
        info[i].pPortName = strcpy(text, names[i]);
        text += strlen(names[i]) + 1;
        info[i].pMonitorName = strcpy(text, monitor);
        text += sizeof(monitor);
        info[i].pDescription = strcpy(text, monitor);
        text += sizeof(monitor);
        info[i].fPortType = 0x3;
        info[i].Reserved = 0;
    }
    *pcReturned = count;
    return 1;
}
