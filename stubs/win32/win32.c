/*
 * Stands in for the Windows DLLs that Ultra File Manager P/Invokes, for running under Mono on Linux.
 * Built into libufmwin32.so (win32.targets) and mapped in the program's .config (dllmap.config):
 *   kernel32  CopyFileEx                 copies the file in chunks, calling the progress routine after each
 *   shlwapi   PathCompactPathEx          shortens a path to a length with "...", keeping the file name
 *   wininet   InternetGetConnectedState  answers from this machine: a LAN interface with a default route
 *   user32    mouse_event                does nothing (a device)
 * The C# declarations use CharSet.Auto, which Mono marshals as UTF-8 on Linux (and bool as a 4-byte BOOL).
 * The program builds paths with '\', which become '/' before they reach the file system.
 * Failures leave a Windows error code where Marshal.GetLastWin32Error reads it (errno, under Mono).
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netdb.h>
#include <netinet/in.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <time.h>
#include <unistd.h>

/* Windows error codes */
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_PATH_NOT_FOUND 3
#define ERROR_TOO_MANY_OPEN_FILES 4
#define ERROR_ACCESS_DENIED 5
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_WRITE_FAULT 29
#define ERROR_READ_FAULT 30
#define ERROR_SHARING_VIOLATION 32
#define ERROR_FILE_EXISTS 80
#define ERROR_INVALID_PARAMETER 87
#define ERROR_DISK_FULL 112
#define ERROR_FILENAME_EXCED_RANGE 206
#define ERROR_REQUEST_ABORTED 1235

/* CopyFileEx flags, progress routine reasons and answers */
#define COPY_FILE_FAIL_IF_EXISTS 0x00000001
#define CALLBACK_CHUNK_FINISHED 0
#define CALLBACK_STREAM_SWITCH 1
#define PROGRESS_CONTINUE 0
#define PROGRESS_CANCEL 1
#define PROGRESS_STOP 2
#define PROGRESS_QUIET 3

/* InternetGetConnectedState description flags */
#define INTERNET_CONNECTION_LAN 0x02

#define COPY_CHUNK_SIZE (1024 * 1024)

typedef uint32_t (*CopyProgressRoutine)(int64_t total_file_size, int64_t total_bytes_transferred,
                                        int64_t stream_size, int64_t stream_bytes_transferred,
                                        uint32_t stream_number, uint32_t callback_reason,
                                        void *source_file, void *destination_file, void *data);

/* ---- kernel32 CopyFileEx ---- */

static char *unix_path(const char *path)
{
    char *copy = strdup(path);
    char *c;

    if (copy == NULL)
    {
        return NULL;
    }
    for (c = copy; *c != '\0'; c++)
    {
        if (*c == '\\')
        {
            *c = '/';
        }
    }
    return copy;
}

/* The Windows code for an errno value; a missing name (ENOENT) is a missing file, or a missing folder when
   otherwise is ERROR_PATH_NOT_FOUND (opening the target); codes without a match give otherwise. */
static uint32_t windows_error(int error, uint32_t otherwise)
{
    switch (error)
    {
        case ENOENT:
            return otherwise == ERROR_PATH_NOT_FOUND ? ERROR_PATH_NOT_FOUND : ERROR_FILE_NOT_FOUND;
        case ENOTDIR:
            return ERROR_PATH_NOT_FOUND;
        case EACCES:
        case EPERM:
        case EISDIR:
        case EROFS:
            return ERROR_ACCESS_DENIED;
        case EEXIST:
            return ERROR_FILE_EXISTS;
        case ENOSPC:
        case EDQUOT:
            return ERROR_DISK_FULL;
        case ENAMETOOLONG:
            return ERROR_FILENAME_EXCED_RANGE;
        case EMFILE:
        case ENFILE:
            return ERROR_TOO_MANY_OPEN_FILES;
        case ENOMEM:
            return ERROR_NOT_ENOUGH_MEMORY;
        case EBUSY:
        case ETXTBSY:
            return ERROR_SHARING_VIOLATION;
        default:
            return otherwise;
    }
}

/* Reads until the buffer is full or the file ends; -1 on error. */
static ssize_t read_chunk(int fd, char *buffer, size_t size)
{
    size_t done = 0;

    while (done < size)
    {
        ssize_t n = read(fd, buffer + done, size - done);
        if (n < 0)
        {
            if (errno == EINTR)
            {
                continue;
            }
            return -1;
        }
        if (n == 0)
        {
            break;
        }
        done += (size_t)n;
    }
    return (ssize_t)done;
}

static int write_all(int fd, const char *buffer, size_t size)
{
    size_t done = 0;

    while (done < size)
    {
        ssize_t n = write(fd, buffer + done, size - done);
        if (n < 0)
        {
            if (errno == EINTR)
            {
                continue;
            }
            return -1;
        }
        done += (size_t)n;
    }
    return 0;
}

/*
 * BOOL CopyFileEx(LPCTSTR lpExistingFileName, LPCTSTR lpNewFileName, LPPROGRESS_ROUTINE lpProgressRoutine,
 *                 LPVOID lpData, LPBOOL pbCancel, DWORD dwCopyFlags)
 * The progress routine is called once as the stream starts (CALLBACK_STREAM_SWITCH) and after every chunk
 * (CALLBACK_CHUNK_FINISHED). PROGRESS_CANCEL or *pbCancel deletes the partial copy, PROGRESS_STOP keeps it;
 * both fail with ERROR_REQUEST_ABORTED. PROGRESS_QUIET copies on without further calls.
 */
int32_t CopyFileEx(const char *existing_file_name, const char *new_file_name, CopyProgressRoutine progress,
                   void *data, int32_t *cancel, uint32_t copy_flags)
{
    char *source_path = NULL;
    char *target_path = NULL;
    char *buffer = NULL;
    int source_fd = -1;
    int target_fd = -1;
    int target_opened = 0;
    int keep_target = 0;
    uint32_t error = 0;
    struct stat source_info;
    struct stat target_info;
    int64_t total = 0;
    int64_t transferred = 0;
    uint32_t answer;

    if (existing_file_name == NULL || new_file_name == NULL)
    {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    source_path = unix_path(existing_file_name);
    target_path = unix_path(new_file_name);
    buffer = malloc(COPY_CHUNK_SIZE);
    if (source_path == NULL || target_path == NULL || buffer == NULL)
    {
        error = ERROR_NOT_ENOUGH_MEMORY;
        goto done;
    }
    if (cancel != NULL && *cancel)
    {
        error = ERROR_REQUEST_ABORTED;
        goto done;
    }

    source_fd = open(source_path, O_RDONLY | O_CLOEXEC);
    if (source_fd < 0)
    {
        error = windows_error(errno, ERROR_FILE_NOT_FOUND);
        goto done;
    }
    if (fstat(source_fd, &source_info) != 0)
    {
        error = windows_error(errno, ERROR_READ_FAULT);
        goto done;
    }
    if (S_ISDIR(source_info.st_mode))
    {
        error = ERROR_ACCESS_DENIED;
        goto done;
    }
    if (stat(target_path, &target_info) == 0)
    {
        if (target_info.st_dev == source_info.st_dev && target_info.st_ino == source_info.st_ino)
        {
            /* Windows cannot open a file over itself; truncating it here would lose it. */
            error = ERROR_SHARING_VIOLATION;
            goto done;
        }
        if (copy_flags & COPY_FILE_FAIL_IF_EXISTS)
        {
            error = ERROR_FILE_EXISTS;
            goto done;
        }
        if (S_ISDIR(target_info.st_mode))
        {
            error = ERROR_ACCESS_DENIED;
            goto done;
        }
    }

    target_fd = open(target_path,
                     O_WRONLY | O_CREAT | O_TRUNC | O_CLOEXEC | ((copy_flags & COPY_FILE_FAIL_IF_EXISTS) ? O_EXCL : 0),
                     0666);
    if (target_fd < 0)
    {
        error = windows_error(errno, ERROR_PATH_NOT_FOUND);
        goto done;
    }
    target_opened = 1;

    total = (int64_t)source_info.st_size;
    if (progress != NULL)
    {
        answer = progress(total, 0, total, 0, 1, CALLBACK_STREAM_SWITCH,
                          (void *)(intptr_t)source_fd, (void *)(intptr_t)target_fd, data);
        if (answer == PROGRESS_CANCEL || answer == PROGRESS_STOP)
        {
            keep_target = answer == PROGRESS_STOP;
            error = ERROR_REQUEST_ABORTED;
            goto done;
        }
        if (answer == PROGRESS_QUIET)
        {
            progress = NULL;
        }
    }

    for (;;)
    {
        ssize_t n;

        if (cancel != NULL && *cancel)
        {
            error = ERROR_REQUEST_ABORTED;
            goto done;
        }
        n = read_chunk(source_fd, buffer, COPY_CHUNK_SIZE);
        if (n < 0)
        {
            error = windows_error(errno, ERROR_READ_FAULT);
            goto done;
        }
        if (n == 0)
        {
            break;
        }
        if (write_all(target_fd, buffer, (size_t)n) != 0)
        {
            error = windows_error(errno, ERROR_WRITE_FAULT);
            goto done;
        }
        transferred += n;
        if (progress != NULL)
        {
            answer = progress(total, transferred, total, transferred, 1, CALLBACK_CHUNK_FINISHED,
                              (void *)(intptr_t)source_fd, (void *)(intptr_t)target_fd, data);
            if (answer == PROGRESS_CANCEL || answer == PROGRESS_STOP)
            {
                keep_target = answer == PROGRESS_STOP;
                error = ERROR_REQUEST_ABORTED;
                goto done;
            }
            if (answer == PROGRESS_QUIET)
            {
                progress = NULL;
            }
        }
    }

    /* Like Windows, the copy keeps the source's attributes and last-write time. */
    {
        struct timespec times[2];

        times[0].tv_sec = 0;
        times[0].tv_nsec = UTIME_OMIT;
        times[1] = source_info.st_mtim;
        fchmod(target_fd, source_info.st_mode & 07777);
        futimens(target_fd, times);
    }
    if (close(target_fd) != 0)
    {
        target_fd = -1;
        error = windows_error(errno, ERROR_WRITE_FAULT);
        goto done;
    }
    target_fd = -1;

done:
    if (target_fd >= 0)
    {
        close(target_fd);
    }
    if (error != 0 && target_opened && !keep_target)
    {
        unlink(target_path);
    }
    if (source_fd >= 0)
    {
        close(source_fd);
    }
    free(buffer);
    free(source_path);
    free(target_path);
    if (error != 0)
    {
        errno = (int)error;
        return 0;
    }
    return 1;
}

/* ---- shlwapi PathCompactPathEx ---- */

static size_t put_text(char *out, size_t length, const char *text, size_t bytes)
{
    memcpy(out + length, text, bytes);
    return length + bytes;
}

/* Copies characters [from, to) of path; starts[i] is the byte offset of character i. */
static size_t put_chars(char *out, size_t length, const char *path, const size_t *starts, size_t from, size_t to)
{
    return put_text(out, length, path + starts[from], starts[to] - starts[from]);
}

static size_t put_dots(char *out, size_t length, size_t count)
{
    memset(out + length, '.', count);
    return length + count;
}

/* Compacts path (count characters) to at most budget characters, as shlwapi does; returns the bytes written. */
static size_t compact_path(const char *path, const size_t *starts, size_t count, size_t budget, char *out)
{
    size_t name = 0;
    size_t length = 0;
    size_t i;
    size_t tail_count;

    if (count <= budget)
    {
        return put_chars(out, 0, path, starts, 0, count);
    }

    /* The file name starts after the last '\', '/' or ':' that is followed by something other than a separator. */
    for (i = 0; i + 1 < count; i++)
    {
        char c = path[starts[i]];
        char next = path[starts[i + 1]];
        if ((c == '\\' || c == '/' || c == ':') && next != '\\' && next != '/')
        {
            name = i + 1;
        }
    }

    if (name == 0)
    {
        /* No folder part: cut the name and end it with "...". */
        if (budget <= 3)
        {
            return put_dots(out, 0, budget);
        }
        length = put_chars(out, 0, path, starts, 0, budget - 3);
        return put_text(out, length, "...", 3);
    }

    /* The kept end is the last separator and the file name. */
    tail_count = count - (name - 1);
    if (tail_count + 3 > budget)
    {
        /* Even the file name does not fit: "..." + separator + as much of the name as fits + "...". */
        if (budget <= 3)
        {
            return put_dots(out, 0, budget);
        }
        length = put_text(out, 0, "...", 3);
        length = put_chars(out, length, path, starts, name - 1, name);
        if (budget <= 7)
        {
            return put_dots(out, length, budget - 4);
        }
        length = put_chars(out, length, path, starts, name, name + budget - 7);
        return put_text(out, length, "...", 3);
    }

    /* The start of the path, "...", then the separator and the whole file name. */
    length = put_chars(out, 0, path, starts, 0, budget - tail_count - 3);
    length = put_text(out, length, "...", 3);
    return put_chars(out, length, path, starts, name - 1, count);
}

/*
 * BOOL PathCompactPathEx(LPTSTR pszOut, LPCTSTR pszSrc, UINT cchMax, DWORD dwFlags)
 * cchMax counts the terminating null. Mono hands over a UTF-8 buffer of cchMax bytes or more, so the result
 * is also kept within cchMax - 1 bytes (as PathCompactPathExA counts bytes), shortening further if needed.
 */
int32_t PathCompactPathEx(char *out, const char *path, uint32_t max, uint32_t flags)
{
    size_t bytes;
    size_t count = 0;
    size_t budget;
    size_t length = 0;
    size_t i;
    size_t *starts;
    char *work;

    (void)flags;
    if (out == NULL || path == NULL)
    {
        return 0;
    }
    out[0] = '\0';
    if (max < 2)
    {
        return 1;
    }

    bytes = strlen(path);
    starts = malloc((bytes + 1) * sizeof(size_t));
    work = malloc(bytes + 16);
    if (starts == NULL || work == NULL)
    {
        free(starts);
        free(work);
        return 0;
    }
    for (i = 0; i < bytes; i++)
    {
        if (((unsigned char)path[i] & 0xC0) != 0x80)
        {
            starts[count++] = i;
        }
    }
    starts[count] = bytes;

    for (budget = max - 1; ; budget--)
    {
        length = compact_path(path, starts, count, budget, work);
        if (length <= max - 1 || budget == 0)
        {
            break;
        }
    }
    memcpy(out, work, length);
    out[length] = '\0';
    free(starts);
    free(work);
    return 1;
}

/* ---- wininet InternetGetConnectedState ---- */

/* True if the routing table has a default route (IPv4 or IPv6) through the named interface. */
static int has_default_route(const char *interface)
{
    char line[512];
    int found = 0;
    FILE *file;

    file = fopen("/proc/net/route", "r");
    if (file != NULL)
    {
        while (!found && fgets(line, sizeof(line), file) != NULL)
        {
            char name[64];
            unsigned long destination;
            unsigned long mask;
            unsigned int route_flags;

            if (sscanf(line, "%63s %lx %*x %x %*d %*d %*d %lx", name, &destination, &route_flags, &mask) == 4
                && destination == 0 && mask == 0 && (route_flags & 0x0001) && strcmp(name, interface) == 0)
            {
                found = 1;
            }
        }
        fclose(file);
    }

    file = fopen("/proc/net/ipv6_route", "r");
    if (file != NULL)
    {
        while (!found && fgets(line, sizeof(line), file) != NULL)
        {
            char destination[40];
            char name[64];
            unsigned int prefix;
            unsigned int route_flags;

            /* RTF_UP set, RTF_REJECT (0x0200) not */
            if (sscanf(line, "%39s %x %*s %*x %*s %*x %*x %*x %x %63s", destination, &prefix, &route_flags, name) == 4
                && strspn(destination, "0") == strlen(destination) && prefix == 0
                && (route_flags & 0x0001) && !(route_flags & 0x0200) && strcmp(name, interface) == 0)
            {
                found = 1;
            }
        }
        fclose(file);
    }
    return found;
}

/* True if an interface other than loopback is up and running, has an address and carries a default route. */
static int has_lan_connection(void)
{
    struct ifaddrs *list;
    struct ifaddrs *entry;
    int found = 0;

    if (getifaddrs(&list) != 0)
    {
        return 0;
    }
    for (entry = list; entry != NULL && !found; entry = entry->ifa_next)
    {
        if (entry->ifa_addr == NULL || (entry->ifa_flags & IFF_LOOPBACK)
            || !(entry->ifa_flags & IFF_UP) || !(entry->ifa_flags & IFF_RUNNING))
        {
            continue;
        }
        if (entry->ifa_addr->sa_family == AF_INET6)
        {
            struct sockaddr_in6 *address = (struct sockaddr_in6 *)entry->ifa_addr;
            if (IN6_IS_ADDR_LINKLOCAL(&address->sin6_addr))
            {
                continue;
            }
        }
        else if (entry->ifa_addr->sa_family != AF_INET)
        {
            continue;
        }
        found = has_default_route(entry->ifa_name);
    }
    freeifaddrs(list);
    return found;
}

/*
 * BOOL InternetGetConnectedState(LPDWORD lpdwFlags, DWORD dwReserved)
 * As on Windows, a LAN interface with a default route counts as connected (INTERNET_CONNECTION_LAN).
 */
int32_t InternetGetConnectedState(uint32_t *description, uint32_t reserved)
{
    uint32_t flags = 0;
    int32_t connected = 0;

    (void)reserved;
    if (has_lan_connection())
    {
        flags = INTERNET_CONNECTION_LAN;
        connected = 1;
    }
    if (description != NULL)
    {
        *description = flags;
    }
    return connected;
}

/* ---- user32 mouse_event ---- */

/*
 * VOID mouse_event(DWORD dwFlags, DWORD dx, DWORD dy, DWORD dwData, ULONG_PTR dwExtraInfo)
 * The C# declaration passes each as a 64-bit long. There is no mouse to drive here: nothing happens.
 */
void mouse_event(int64_t flags, int64_t dx, int64_t dy, int64_t data, int64_t extra_info)
{
    (void)flags;
    (void)dx;
    (void)dy;
    (void)data;
    (void)extra_info;
}
