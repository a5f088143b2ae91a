/*
 * Stand-in for the native STEventConnector library (the product's debug log database), which is not
 * part of this repository. It exports exactly what 026's STEventConnector_managed_wrapper imports,
 * with the same calling shapes (UTF-16 strings, the DEBUG_LOG_RAW / DEBUG_TRACE_RAW layouts that
 * STDebugReader marshals). Records are kept in memory for the life of the process: STDebugLog and
 * STDebugTrace store them, each reader returns the ones it has not returned yet (waiting up to the
 * timeout in milliseconds for new ones), CheckLogLevel answers from the kept level, and
 * CSTDebugController_CopyDatabase writes the kept records from a FILETIME (100 ns since 1601 UTC)
 * on into a UTF-16LE text file, one tab-separated record per line.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/syscall.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
#define S_OK 0
#define E_FAIL ((int32_t)0x80004005)
#define E_INVALIDARG ((int32_t)0x80070057)

typedef uint16_t wchar16;

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

typedef struct {
    uint32_t dwLogID;
    int32_t eLevel;
    int32_t eModule;
    SYSTEMTIME sDateTime;
    uint32_t dwRefLogID;
    uint32_t dwDuration;
    uint32_t dwProcessID;
    wchar16 *pszProcessName;
    uint32_t dwThreadID;
    wchar16 *pszFileName;
    uint32_t dwLine;
    wchar16 *pszFunction;
    int32_t dwLogSize;
    wchar16 *pLog;
} DEBUG_LOG_RAW;

typedef struct {
    uint32_t dwLogID;
    int32_t eType;
    SYSTEMTIME sDateTime;
    uint32_t dwProcessID;
    wchar16 *pszProcessName;
    uint32_t dwThreadID;
    uint32_t lParam;
    uint32_t wParam;
    int32_t dwXmlSize;
    wchar16 *pXml;
} DEBUG_TRACE_RAW;

typedef struct { DEBUG_LOG_RAW rec; uint64_t fileTime; } KeptLog;
typedef struct { DEBUG_TRACE_RAW rec; uint64_t fileTime; } KeptTrace;
typedef struct { uint32_t lastLogID, lastTraceID; } Reader;
typedef struct { int unused; } Controller;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_added = PTHREAD_COND_INITIALIZER;
static KeptLog *g_logs;
static uint32_t g_logCount, g_logCap;
static KeptTrace *g_traces;
static uint32_t g_traceCount, g_traceCap;
/* The level below which logs are dropped (LVL_DEBUG). */
static int32_t g_level = 200;

static size_t len16(const wchar16 *s) { size_t n = 0; if (s) while (s[n]) n++; return n; }

static wchar16 *dup16n(const wchar16 *s, size_t n)
{
    wchar16 *d = malloc((n + 1) * sizeof(wchar16));
    if (n) memcpy(d, s, n * sizeof(wchar16));
    d[n] = 0;
    return d;
}

static wchar16 *dup16(const wchar16 *s) { return s ? dup16n(s, len16(s)) : NULL; }

static wchar16 *widen(const char *s)
{
    size_t n = strlen(s);
    wchar16 *d = malloc((n + 1) * sizeof(wchar16));
    for (size_t i = 0; i <= n; i++) d[i] = (unsigned char)s[i];
    return d;
}

static void now(SYSTEMTIME *st, uint64_t *fileTime)
{
    struct timespec ts;
    struct tm tm;
    clock_gettime(CLOCK_REALTIME, &ts);
    gmtime_r(&ts.tv_sec, &tm);
    st->wYear = tm.tm_year + 1900; st->wMonth = tm.tm_mon + 1; st->wDayOfWeek = tm.tm_wday;
    st->wDay = tm.tm_mday; st->wHour = tm.tm_hour; st->wMinute = tm.tm_min; st->wSecond = tm.tm_sec;
    st->wMilliseconds = ts.tv_nsec / 1000000;
    *fileTime = ((uint64_t)ts.tv_sec + 11644473600ULL) * 10000000ULL + ts.tv_nsec / 100;
}

static wchar16 *processName(void)
{
    char name[64] = "";
    FILE *f = fopen("/proc/self/comm", "r");
    if (f) { if (fgets(name, sizeof name, f)) name[strcspn(name, "\n")] = 0; fclose(f); }
    return widen(name);
}

static void *grow(void *items, uint32_t *cap, uint32_t count, size_t size)
{
    if (count < *cap) return items;
    *cap = *cap ? *cap * 2 : 64;
    return realloc(items, *cap * size);
}

EXPORT void STDebugLog(uint32_t nLevel, uint32_t nModule, const wchar16 *pFileName, uint32_t nLine,
                       const wchar16 *pFunction, const wchar16 *pLog, int32_t duration)
{
    if ((int32_t)nLevel < g_level) return;
    pthread_mutex_lock(&g_lock);
    g_logs = grow(g_logs, &g_logCap, g_logCount, sizeof(KeptLog));
    KeptLog *k = &g_logs[g_logCount];
    memset(k, 0, sizeof *k);
    k->rec.dwLogID = g_logCount + 1;
    k->rec.eLevel = nLevel;
    k->rec.eModule = nModule;
    now(&k->rec.sDateTime, &k->fileTime);
    k->rec.dwDuration = (uint32_t)duration;
    k->rec.dwProcessID = getpid();
    k->rec.pszProcessName = processName();
    k->rec.dwThreadID = syscall(SYS_gettid);
    k->rec.pszFileName = dup16(pFileName);
    k->rec.dwLine = nLine;
    k->rec.pszFunction = dup16(pFunction);
    k->rec.dwLogSize = len16(pLog);
    k->rec.pLog = dup16(pLog);
    g_logCount++;
    pthread_cond_broadcast(&g_added);
    pthread_mutex_unlock(&g_lock);
}

EXPORT int32_t CheckLogLevel(uint32_t nLevel) { return (int32_t)nLevel >= g_level; }

EXPORT void STDebugTrace(uint32_t nType, uint32_t lParam, uint32_t wParam, const wchar16 *pXml)
{
    pthread_mutex_lock(&g_lock);
    g_traces = grow(g_traces, &g_traceCap, g_traceCount, sizeof(KeptTrace));
    KeptTrace *k = &g_traces[g_traceCount];
    memset(k, 0, sizeof *k);
    k->rec.dwLogID = g_traceCount + 1;
    k->rec.eType = nType;
    now(&k->rec.sDateTime, &k->fileTime);
    k->rec.dwProcessID = getpid();
    k->rec.pszProcessName = processName();
    k->rec.dwThreadID = syscall(SYS_gettid);
    k->rec.lParam = lParam;
    k->rec.wParam = wParam;
    k->rec.dwXmlSize = len16(pXml);
    k->rec.pXml = dup16(pXml);
    g_traceCount++;
    pthread_cond_broadcast(&g_added);
    pthread_mutex_unlock(&g_lock);
}

EXPORT void *CSTDebugReader_new(void) { return calloc(1, sizeof(Reader)); }

EXPORT void CSTDebugReader_delete(void *instance) { free(instance); }

/* Waits, with g_lock held, until *count exceeds last or timeout milliseconds have passed. */
static void waitFor(const uint32_t *count, uint32_t last, uint32_t timeout)
{
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += timeout / 1000;
    until.tv_nsec += (long)(timeout % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
    while (*count <= last)
        if (pthread_cond_timedwait(&g_added, &g_lock, &until) == ETIMEDOUT) break;
}

EXPORT int32_t CSTDebugReader_ReadDebugLogs(void *pDebugLog, uint32_t timeout, uint32_t *logCount, DEBUG_LOG_RAW **logs)
{
    Reader *r = pDebugLog;
    *logCount = 0; *logs = NULL;
    if (!r) return E_INVALIDARG;
    pthread_mutex_lock(&g_lock);
    waitFor(&g_logCount, r->lastLogID, timeout);
    uint32_t n = g_logCount - r->lastLogID;
    if (n) {
        DEBUG_LOG_RAW *out = malloc(n * sizeof *out);
        for (uint32_t i = 0; i < n; i++) {
            out[i] = g_logs[r->lastLogID + i].rec;
            out[i].pszProcessName = dup16(out[i].pszProcessName);
            out[i].pszFileName = dup16(out[i].pszFileName);
            out[i].pszFunction = dup16(out[i].pszFunction);
            out[i].pLog = dup16n(out[i].pLog, out[i].dwLogSize);
        }
        r->lastLogID = g_logCount;
        *logCount = n; *logs = out;
    }
    pthread_mutex_unlock(&g_lock);
    return S_OK;
}

EXPORT void CSTDebugReader_FreeDebugLogs(void *pDebugLog, uint32_t logCount, DEBUG_LOG_RAW *logs)
{
    (void)pDebugLog;
    if (!logs) return;
    for (uint32_t i = 0; i < logCount; i++) {
        free(logs[i].pszProcessName); free(logs[i].pszFileName); free(logs[i].pszFunction); free(logs[i].pLog);
    }
    free(logs);
}

EXPORT int32_t CSTDebugReader_ReadDebugTraces(void *pDebugLog, uint32_t timeout, uint32_t *traceCount, DEBUG_TRACE_RAW **traces)
{
    Reader *r = pDebugLog;
    *traceCount = 0; *traces = NULL;
    if (!r) return E_INVALIDARG;
    pthread_mutex_lock(&g_lock);
    waitFor(&g_traceCount, r->lastTraceID, timeout);
    uint32_t n = g_traceCount - r->lastTraceID;
    if (n) {
        DEBUG_TRACE_RAW *out = malloc(n * sizeof *out);
        for (uint32_t i = 0; i < n; i++) {
            out[i] = g_traces[r->lastTraceID + i].rec;
            out[i].pszProcessName = dup16(out[i].pszProcessName);
            out[i].pXml = dup16n(out[i].pXml, out[i].dwXmlSize);
        }
        r->lastTraceID = g_traceCount;
        *traceCount = n; *traces = out;
    }
    pthread_mutex_unlock(&g_lock);
    return S_OK;
}

EXPORT void CSTDebugReader_FreeDebugTraces(void *pDebugLog, uint32_t traceCount, DEBUG_TRACE_RAW *traces)
{
    (void)pDebugLog;
    if (!traces) return;
    for (uint32_t i = 0; i < traceCount; i++) { free(traces[i].pszProcessName); free(traces[i].pXml); }
    free(traces);
}

EXPORT void *CSTDebugController_new(void) { return calloc(1, sizeof(Controller)); }

EXPORT void CSTDebugController_delete(void *instance) { free(instance); }

static void put(FILE *f, const char *s) { for (; *s; s++) { fputc(*s, f); fputc(0, f); } }

static void put16(FILE *f, const wchar16 *s, size_t n)
{
    for (size_t i = 0; i < n; i++) { fputc(s[i] & 0xFF, f); fputc(s[i] >> 8, f); }
}

static void putTime(FILE *f, const SYSTEMTIME *t)
{
    char b[32];
    snprintf(b, sizeof b, "%04u-%02u-%02u %02u:%02u:%02u.%03u", t->wYear, t->wMonth, t->wDay, t->wHour,
             t->wMinute, t->wSecond, t->wMilliseconds);
    put(f, b);
}

/* Converts a UTF-16 path to UTF-8 for fopen. */
static char *narrow(const wchar16 *s)
{
    size_t n = len16(s);
    char *d = malloc(n * 3 + 1), *p = d;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return d;
}

EXPORT int32_t CSTDebugController_CopyDatabase(void *pDebugController, const wchar16 *pFileTo, uint64_t nDateTimeFrom)
{
    if (!pDebugController || !pFileTo) return E_INVALIDARG;
    char *path = narrow(pFileTo), b[160];
    FILE *f = fopen(path, "wb");
    free(path);
    if (!f) return E_FAIL;
    fputc(0xFF, f); fputc(0xFE, f);
    pthread_mutex_lock(&g_lock);
    for (uint32_t i = 0; i < g_logCount; i++) {
        const DEBUG_LOG_RAW *l = &g_logs[i].rec;
        if (g_logs[i].fileTime < nDateTimeFrom) continue;
        snprintf(b, sizeof b, "LOG\t%u\t%d\t%d\t", l->dwLogID, l->eLevel, l->eModule); put(f, b);
        putTime(f, &l->sDateTime);
        snprintf(b, sizeof b, "\t%u\t%u\t", l->dwDuration, l->dwProcessID); put(f, b);
        put16(f, l->pszProcessName, len16(l->pszProcessName));
        snprintf(b, sizeof b, "\t%u\t", l->dwThreadID); put(f, b);
        put16(f, l->pszFileName, len16(l->pszFileName));
        snprintf(b, sizeof b, "\t%u\t", l->dwLine); put(f, b);
        put16(f, l->pszFunction, len16(l->pszFunction));
        put(f, "\t"); put16(f, l->pLog, l->dwLogSize); put(f, "\n");
    }
    for (uint32_t i = 0; i < g_traceCount; i++) {
        const DEBUG_TRACE_RAW *t = &g_traces[i].rec;
        if (g_traces[i].fileTime < nDateTimeFrom) continue;
        snprintf(b, sizeof b, "TRACE\t%u\t%d\t", t->dwLogID, t->eType); put(f, b);
        putTime(f, &t->sDateTime);
        snprintf(b, sizeof b, "\t%u\t", t->dwProcessID); put(f, b);
        put16(f, t->pszProcessName, len16(t->pszProcessName));
        snprintf(b, sizeof b, "\t%u\t%u\t%u\t", t->dwThreadID, t->lParam, t->wParam); put(f, b);
        put16(f, t->pXml, t->dwXmlSize); put(f, "\n");
    }
    pthread_mutex_unlock(&g_lock);
    return fclose(f) == 0 ? S_OK : E_FAIL;
}
