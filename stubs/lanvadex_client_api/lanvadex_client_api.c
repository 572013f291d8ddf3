/* Stand-in for the native Lanvadex sync client library (lanvadex_client_api), exporting what Lanvadex imports.
 *
 * A sync downloads the server's copy of the database file (GET <serverUrl>/<dbfile>, HTTP basic
 * auth with user and password) into the temp folder, then replaces the local file's tables with
 * the downloaded file's tables in one transaction. The cipher key and auth scheme are accepted and
 * not used: the server checks the user against its `users` table.
 *
 * Quarantine: this stand-in uploads nothing, so no local change is ever held back. There is never
 * a quarantine: lanvadex_quarantine_since_last_sync answers 0 (none), lanvadex_delete_quarantine
 * has nothing to delete and succeeds, and lanvadex_sync_quarantine runs a plain sync and succeeds.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <curl/curl.h>
#include <sqlite3.h>

typedef void (*progress_fn)(int token, int phase, unsigned long long so_far, unsigned long long total, void *p);

enum { ERROR = 200, NETWORK = 456, AUTH = 712, HTTP400 = 1224, HTTP406 = 1480, HTTP500 = 1736,
       HTTP502 = 2248, HTTPOTHER = 2504, WRONGDB = 4040, NOTFOUND = 4552, INVALIDARG = 7880, CANCELLED = 14024 };

static volatile int last_token = 0;
static volatile int cancelled_token = 0;

struct run { int token; progress_fn progress; void *data; };

static char *dupf(const char *fmt, ...)
{
    va_list ap;
    char *s = malloc(512);
    va_start(ap, fmt);
    vsnprintf(s, 512, fmt, ap);
    va_end(ap);
    return s;
}

static int report(struct run *r, int phase, unsigned long long so_far, unsigned long long total)
{
    if (r->progress) r->progress(r->token, phase, so_far, total, r->data);
    return cancelled_token == r->token;
}

static int xfer(void *p, curl_off_t dltotal, curl_off_t dlnow, curl_off_t ultotal, curl_off_t ulnow)
{
    (void)ultotal; (void)ulnow;
    return report((struct run *)p, 4, (unsigned long long)dlnow, (unsigned long long)dltotal);
}

static int download(struct run *r, const char *url, const char *user, const char *pwd, const char *path, char **details)
{
    FILE *f = fopen(path, "wb");
    if (!f) { *details = dupf("cannot write %s", path); return ERROR; }
    CURL *c = curl_easy_init();
    curl_easy_setopt(c, CURLOPT_URL, url);
    curl_easy_setopt(c, CURLOPT_USERNAME, user ? user : "");
    curl_easy_setopt(c, CURLOPT_PASSWORD, pwd ? pwd : "");
    curl_easy_setopt(c, CURLOPT_HTTPAUTH, (long)CURLAUTH_BASIC);
    curl_easy_setopt(c, CURLOPT_WRITEDATA, f);
    curl_easy_setopt(c, CURLOPT_NOPROGRESS, 0L);
    curl_easy_setopt(c, CURLOPT_XFERINFOFUNCTION, xfer);
    curl_easy_setopt(c, CURLOPT_XFERINFODATA, r);
    curl_easy_setopt(c, CURLOPT_CONNECTTIMEOUT, 10L);
    CURLcode cc = curl_easy_perform(c);
    long status = 0;
    curl_easy_getinfo(c, CURLINFO_RESPONSE_CODE, &status);
    curl_easy_cleanup(c);
    fclose(f);
    if (cc == CURLE_ABORTED_BY_CALLBACK) return CANCELLED;
    if (cc != CURLE_OK) { *details = dupf("%s: %s", url, curl_easy_strerror(cc)); return NETWORK; }
    if (status == 200) return 0;
    *details = dupf("HTTP %ld from %s", status, url);
    switch (status) {
    case 401: case 403: return AUTH;
    case 404: return NOTFOUND;
    case 400: return HTTP400;
    case 406: return HTTP406;
    case 500: return HTTP500;
    case 502: return HTTP502;
    default: return HTTPOTHER;
    }
}

static int sql_error(sqlite3 *db, char **details)
{
    int code = sqlite3_errcode(db);
    *details = dupf("%s", sqlite3_errmsg(db));
    return code == SQLITE_NOTADB || code == SQLITE_CORRUPT ? WRONGDB : ERROR;
}

/* Replaces every table of the local file with the downloaded one's, in one transaction. */
static int apply(const char *local, const char *downloaded, char **details)
{
    sqlite3 *db;
    sqlite3_stmt *st;
    int rc = 0;
    if (sqlite3_open(local, &db) != SQLITE_OK) { rc = sql_error(db, details); sqlite3_close(db); return rc; }
    if (sqlite3_exec(db, "SELECT count(*) FROM main.sqlite_master", 0, 0, 0) != SQLITE_OK
        || sqlite3_prepare_v2(db, "ATTACH DATABASE ? AS src", -1, &st, 0) != SQLITE_OK) {
        rc = sql_error(db, details); sqlite3_close(db); return rc;
    }
    sqlite3_bind_text(st, 1, downloaded, -1, SQLITE_TRANSIENT);
    int step = sqlite3_step(st);
    sqlite3_finalize(st);
    if (step != SQLITE_DONE || sqlite3_exec(db, "SELECT count(*) FROM src.sqlite_master", 0, 0, 0) != SQLITE_OK) {
        rc = sql_error(db, details); sqlite3_close(db); return rc;
    }
    /* The statements are gathered first: a table cannot be dropped while a read is open. */
    char *script = sqlite3_mprintf("%s", "");
    sqlite3_prepare_v2(db, "SELECT name, sql FROM src.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'", -1, &st, 0);
    while (sqlite3_step(st) == SQLITE_ROW) {
        const char *name = (const char *)sqlite3_column_text(st, 0);
        char *more = sqlite3_mprintf("%sDROP TABLE IF EXISTS main.\"%w\"; %s; INSERT INTO main.\"%w\" SELECT * FROM src.\"%w\";\n",
                                     script, name, (const char *)sqlite3_column_text(st, 1), name, name);
        sqlite3_free(script);
        script = more;
    }
    sqlite3_finalize(st);
    sqlite3_exec(db, "BEGIN", 0, 0, 0);
    if (sqlite3_exec(db, script, 0, 0, 0) != SQLITE_OK) rc = sql_error(db, details);
    sqlite3_free(script);
    sqlite3_exec(db, rc == 0 ? "COMMIT" : "ROLLBACK", 0, 0, 0);
    sqlite3_exec(db, "DETACH DATABASE src", 0, 0, 0);
    sqlite3_close(db);
    return rc;
}

int lanvadex_sync2(const char *zFilename, const char *zCipherKey, const char *zServerUrl, const char *zDbFile,
                   const char *zAuthScheme, const char *zUser, const char *zPassword, const char *zTempDir,
                   progress_fn progress, void *dataobject, char **pszErrorDetails)
{
    (void)zCipherKey; (void)zAuthScheme;
    struct run r = { __sync_add_and_fetch(&last_token, 1), progress, dataobject };
    char *details = NULL;
    int rc;
    *pszErrorDetails = NULL;
    if (!zFilename || !zServerUrl || !zDbFile) {
        *pszErrorDetails = dupf("file name, server URL and database file are required");
        return INVALIDARG;
    }
    if (report(&r, 1, 0, 0) || report(&r, 2, 0, 0) || report(&r, 3, 0, 0)) return CANCELLED;

    char *url = dupf("%s/%s", zServerUrl, zDbFile);
    char *tmp = dupf("%s/lanvadex-%d-%d.download", zTempDir ? zTempDir : "/tmp", (int)getpid(), r.token);
    rc = download(&r, url, zUser, zPassword, tmp, &details);
    if (rc == 0 && report(&r, 5, 0, 0)) rc = CANCELLED;
    if (rc == 0) rc = apply(zFilename, tmp, &details);
    unlink(tmp);
    free(url);
    free(tmp);
    *pszErrorDetails = details;
    return rc;
}

int lanvadex_sync(const char *zFilename, const char *zCipherKey, const char *zServerUrl, const char *zDbFile,
                  const char *zAuthScheme, const char *zUser, const char *zPassword, const char *zTempDir,
                  char **pszErrorDetails)
{
    return lanvadex_sync2(zFilename, zCipherKey, zServerUrl, zDbFile, zAuthScheme, zUser, zPassword, zTempDir, NULL, NULL, pszErrorDetails);
}

int lanvadex_sync_quarantine(const char *zFilename, const char *zCipherKey, long long qid, const char *zServerUrl,
                             const char *zDbFile, const char *zAuthScheme, const char *zUser, const char *zPassword,
                             const char *zTempDir, char **pszErrorDetails)
{
    (void)qid;
    return lanvadex_sync(zFilename, zCipherKey, zServerUrl, zDbFile, zAuthScheme, zUser, zPassword, zTempDir, pszErrorDetails);
}

int lanvadex_quarantine_since_last_sync(const char *zFilename, const char *zCipherKey, const char *zTempDir,
                                        long long *pi_qid, char **pszErrorDetails)
{
    (void)zFilename; (void)zCipherKey; (void)zTempDir;
    *pi_qid = 0;
    *pszErrorDetails = NULL;
    return 0;
}

int lanvadex_delete_quarantine(const char *zFilename, const char *zCipherKey, long long qid, char **pszErrorDetails)
{
    (void)zFilename; (void)zCipherKey; (void)qid;
    *pszErrorDetails = NULL;
    return 0;
}

void lanvadex_cancel(int cancellationToken)
{
    cancelled_token = cancellationToken;
}

int lanvadex_setup_our_ca_bundle(const char *path)
{
    (void)path;
    return 0;
}

const char *lanvadex_errstr(int rc)
{
    switch (rc) {
    case 0: return "OK";
    case ERROR: return "Error";
    case NETWORK: return "NetworkConnectionFailed";
    case AUTH: return "AuthenticationFailed";
    case HTTP400: return "Http400";
    case HTTP406: return "Http406";
    case HTTP500: return "Http500";
    case HTTP502: return "Http502";
    case HTTPOTHER: return "HttpOther";
    case WRONGDB: return "WrongDbfile";
    case NOTFOUND: return "DbfileNotFound";
    case INVALIDARG: return "InvalidArg";
    case CANCELLED: return "Cancelled";
    default: return "Unknown";
    }
}

void lanvadex_free(void *p)
{
    free(p);
}
