/*
 * Stand-in for the Windows "Microsoft Text Driver (*.txt; *.csv)": a small ODBC driver for
 * unixODBC with just what Mono's OdbcConnection.Open, OdbcDataAdapter.Fill and their error
 * reporting need. It answers ReadCSVFile's "select * from [name]" by reading the file Dbq + name:
 * the first line gives the column names, each further line a row, fields split on commas, every
 * value text (UTF-8 in the file, UTF-16 to the caller) and an empty field NULL.
 */
#include <sql.h>
#include <sqlext.h>
#include <sqlucode.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Every handle starts with its diagnostic record. */
typedef struct { char state[6]; char msg[2200]; } DIAG;
typedef struct { DIAG diag; char dbq[1024]; } DBC;
typedef struct {
    DIAG diag;
    DBC *dbc;
    int ncols, nrows, row;          /* row: the fetched row, -1 before the first */
    char **names, ***rows;
    int getcol, getoff;             /* SQLGetData's column and how many units it gave so far */
} STMT;

static SQLRETURN fail(void *handle, const char *state, const char *msg, const char *arg)
{
    DIAG *d = handle;
    strcpy(d->state, state);
    snprintf(d->msg, sizeof d->msg, "[textodbc] %s%s", msg, arg ? arg : "");
    return SQL_ERROR;
}

/* UTF-16 text of n units (up to its 0 when n is SQL_NTS) as new UTF-8 text. */
static char *to_utf8(const SQLWCHAR *w, int n)
{
    if (n == SQL_NTS)
        for (n = 0; w[n]; n++) ;
    char *s = malloc(n * 3 + 1), *p = s;
    for (int i = 0; i < n; i++) {
        unsigned c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

/* UTF-8 text as new UTF-16 text; *n gets its length in units. */
static SQLWCHAR *to_utf16(const char *s, int *n)
{
    const unsigned char *p = (const unsigned char *)s;
    SQLWCHAR *w = malloc((strlen(s) + 1) * sizeof(SQLWCHAR));
    int k = 0;
    while (*p) {
        unsigned c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more == 3 ? 0x07 : more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
        for (; more && (*p & 0xC0) == 0x80; more--)
            c = c << 6 | (*p++ & 0x3F);
        if (c >= 0x10000) { w[k++] = 0xD800 + ((c - 0x10000) >> 10); c = 0xDC00 + (c & 0x3FF); }
        w[k++] = c;
    }
    w[k] = 0;
    *n = k;
    return w;
}

/* Copies a UTF-8 text into a caller's UTF-16 buffer of max bytes; *len gets its length in bytes. */
static void put_utf16(const char *s, SQLPOINTER out, SQLLEN max, SQLSMALLINT *len)
{
    int n;
    SQLWCHAR *w = to_utf16(s, &n);
    int fit = max / (int)sizeof(SQLWCHAR) - 1;
    if (out && fit >= 0) {
        if (fit > n) fit = n;
        memcpy(out, w, fit * sizeof(SQLWCHAR));
        ((SQLWCHAR *)out)[fit] = 0;
    }
    if (len) *len = n * sizeof(SQLWCHAR);
    free(w);
}

static void close_result(STMT *st)
{
    for (int r = 0; r < st->nrows; r++) {
        for (int c = 0; c < st->ncols; c++) free(st->rows[r][c]);
        free(st->rows[r]);
    }
    for (int c = 0; c < st->ncols; c++) free(st->names[c]);
    free(st->rows); free(st->names);
    st->rows = NULL; st->names = NULL;
    st->ncols = st->nrows = 0;
    st->row = -1;
}

/* Splits a line on commas into ncols new strings, an empty or missing field NULL. */
static char **split(char *line, int ncols)
{
    char **f = calloc(ncols, sizeof(char *));
    for (int c = 0; c < ncols && line; c++) {
        char *comma = strchr(line, ',');
        if (comma) *comma = 0;
        if (*line) f[c] = strdup(line);
        line = comma ? comma + 1 : NULL;
    }
    return f;
}

static SQLRETURN load(STMT *st, const char *path)
{
    FILE *fp = fopen(path, "rb");
    if (!fp)
        return fail(st, "42S02", "Cannot open the file ", path);
    char *line = NULL;
    size_t cap = 0;
    ssize_t len;
    while ((len = getline(&line, &cap, fp)) >= 0) {
        while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r')) line[--len] = 0;
        char *text = line;
        if (!st->names) {
            if (strncmp(text, "\xEF\xBB\xBF", 3) == 0) text += 3;
            st->ncols = 1;
            for (char *p = text; *p; p++) st->ncols += *p == ',';
            st->names = split(text, st->ncols);
            for (int c = 0; c < st->ncols; c++)
                if (!st->names[c]) st->names[c] = strdup("");
            continue;
        }
        st->rows = realloc(st->rows, (st->nrows + 1) * sizeof(char **));
        st->rows[st->nrows++] = split(text, st->ncols);
    }
    free(line);
    fclose(fp);
    if (!st->names)
        return fail(st, "42S02", "The file has no header line: ", path);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLAllocHandle(SQLSMALLINT type, SQLHANDLE input, SQLHANDLE *output)
{
    if (type == SQL_HANDLE_ENV) *output = calloc(1, sizeof(DIAG));
    else if (type == SQL_HANDLE_DBC) *output = calloc(1, sizeof(DBC));
    else if (type == SQL_HANDLE_STMT) {
        STMT *st = calloc(1, sizeof(STMT));
        st->dbc = input;
        st->row = -1;
        *output = st;
    }
    else return fail(input, "HY092", "Unsupported handle type", NULL);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFreeHandle(SQLSMALLINT type, SQLHANDLE handle)
{
    if (type == SQL_HANDLE_STMT) close_result(handle);
    free(handle);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLSetEnvAttr(SQLHENV env, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len)
{
    return SQL_SUCCESS;
}

/* Takes the folder from Dbq=...; an empty or missing one leaves the table name as the path. */
SQLRETURN SQL_API SQLDriverConnectW(SQLHDBC hdbc, SQLHWND hwnd, SQLWCHAR *in, SQLSMALLINT inlen,
    SQLWCHAR *out, SQLSMALLINT outmax, SQLSMALLINT *outlen, SQLUSMALLINT completion)
{
    DBC *dbc = hdbc;
    char *cs = to_utf8(in, inlen);
    if (out && outmax > 0)
        put_utf16(cs, out, outmax * sizeof(SQLWCHAR), outlen);
    else if (outlen)
        *outlen = 0;
    for (char *p = strtok(cs, ";"); p; p = strtok(NULL, ";"))
        if (strncasecmp(p, "Dbq=", 4) == 0)
            snprintf(dbc->dbq, sizeof dbc->dbq, "%s", p + 4);
    free(cs);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLDisconnect(SQLHDBC hdbc)
{
    return SQL_SUCCESS;
}

/* Answers only "select * from [name]", keywords in any case. */
SQLRETURN SQL_API SQLExecDirectW(SQLHSTMT hstmt, SQLWCHAR *text, SQLINTEGER len)
{
    STMT *st = hstmt;
    char *sql = to_utf8(text, len), name[1024], rest[2] = "";
    int end = 0;
    close_result(st);
    SQLRETURN ret;
    if (sscanf(sql, " %*1[sS]%*1[eE]%*1[lL]%*1[eE]%*1[cC]%*1[tT] * %*1[fF]%*1[rR]%*1[oO]%*1[mM] [%1023[^]]] %n%1s",
               name, &end, rest) == 1 && end > 0 && !rest[0]) {
        char path[2048];
        snprintf(path, sizeof path, "%s%s", st->dbc->dbq, name);
        ret = load(st, path);
    }
    else
        ret = fail(st, "42000", "Only select * from [name] is supported: ", sql);
    free(sql);
    return ret;
}

SQLRETURN SQL_API SQLNumResultCols(SQLHSTMT hstmt, SQLSMALLINT *count)
{
    *count = ((STMT *)hstmt)->ncols;
    return SQL_SUCCESS;
}

/* Every column is nullable text under the name of the header line. */
SQLRETURN SQL_API SQLColAttributeW(SQLHSTMT hstmt, SQLUSMALLINT col, SQLUSMALLINT field,
    SQLPOINTER chars, SQLSMALLINT charmax, SQLSMALLINT *charlen, SQLLEN *num)
{
    STMT *st = hstmt;
    if (col < 1 || col > st->ncols)
        return fail(st, "07009", "Invalid column number", NULL);
    const char *text = "";
    SQLLEN value = 0;
    switch (field) {
    case SQL_DESC_NAME: case SQL_COLUMN_NAME: case SQL_DESC_LABEL: case SQL_DESC_BASE_COLUMN_NAME:
        text = st->names[col - 1]; break;
    case SQL_DESC_CONCISE_TYPE: case SQL_DESC_TYPE:
        value = SQL_VARCHAR; break;
    case SQL_DESC_LENGTH: case SQL_DESC_OCTET_LENGTH: case SQL_COLUMN_LENGTH: case SQL_DESC_DISPLAY_SIZE:
        value = 255; break;
    case SQL_DESC_NULLABLE: case SQL_COLUMN_NULLABLE:
        value = SQL_NULLABLE; break;
    }
    put_utf16(text, chars, charmax, charlen);
    if (num) *num = value;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFetch(SQLHSTMT hstmt)
{
    STMT *st = hstmt;
    if (st->row + 1 >= st->nrows)
        return SQL_NO_DATA;
    st->row++;
    st->getcol = 0;
    return SQL_SUCCESS;
}

/* Gives a value as SQL_C_WCHAR or SQL_C_CHAR, in parts when the buffer is short. */
SQLRETURN SQL_API SQLGetData(SQLHSTMT hstmt, SQLUSMALLINT col, SQLSMALLINT type,
    SQLPOINTER buf, SQLLEN max, SQLLEN *ind)
{
    STMT *st = hstmt;
    if (st->row < 0 || st->row >= st->nrows || col < 1 || col > st->ncols)
        return fail(st, "07009", "Invalid column number", NULL);
    if (type != SQL_C_WCHAR && type != SQL_C_CHAR)
        return fail(st, "07006", "Values are text only", NULL);
    const char *value = st->rows[st->row][col - 1];
    if (col != st->getcol) { st->getcol = col; st->getoff = 0; }
    else if (st->getoff < 0) return SQL_NO_DATA;
    if (!value) {
        st->getoff = -1;
        *ind = SQL_NULL_DATA;
        return SQL_SUCCESS;
    }
    int n = strlen(value), unit = 1;
    void *units = (void *)value;
    if (type == SQL_C_WCHAR) { units = to_utf16(value, &n); unit = sizeof(SQLWCHAR); }
    int left = n - st->getoff, fit = max / unit - 1;
    if (fit > left) fit = left;
    if (fit >= 0) {
        memcpy(buf, (char *)units + st->getoff * unit, fit * unit);
        memset((char *)buf + fit * unit, 0, unit);
    }
    else fit = 0;
    if (ind) *ind = left * unit;
    if (units != value) free(units);
    if (fit < left) {
        st->getoff += fit;
        strcpy(st->diag.state, "01004");
        strcpy(st->diag.msg, "[textodbc] String data, right truncated");
        return SQL_SUCCESS_WITH_INFO;
    }
    st->getoff = -1;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLRowCount(SQLHSTMT hstmt, SQLLEN *count)
{
    *count = -1;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLMoreResults(SQLHSTMT hstmt)
{
    return SQL_NO_DATA;
}

SQLRETURN SQL_API SQLFreeStmt(SQLHSTMT hstmt, SQLUSMALLINT option)
{
    if (option == SQL_CLOSE) close_result(hstmt);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLCloseCursor(SQLHSTMT hstmt)
{
    close_result(hstmt);
    return SQL_SUCCESS;
}

/* The one record a handle keeps, its last error or warning, given once. */
SQLRETURN SQL_API SQLErrorW(SQLHENV env, SQLHDBC hdbc, SQLHSTMT hstmt, SQLWCHAR *state,
    SQLINTEGER *native, SQLWCHAR *msg, SQLSMALLINT msgmax, SQLSMALLINT *msglen)
{
    DIAG *d = hstmt ? hstmt : hdbc ? hdbc : env;
    if (!d->state[0])
        return SQL_NO_DATA;
    if (state) put_utf16(d->state, state, 6 * sizeof(SQLWCHAR), NULL);
    if (native) *native = 0;
    put_utf16(d->msg, msg, msgmax * sizeof(SQLWCHAR), msglen);
    if (msglen) *msglen /= sizeof(SQLWCHAR);
    d->state[0] = 0;
    return SQL_SUCCESS;
}
