/*
 * Stand-in for the native accounting libraries that the product P/Invokes: ARcommon.dll (AR posting engine and
 * AR-to-GL accounts), GLcommon.dll (GL account validation) and tcl.dll (terminology, custom lists, field widths).
 * One plain library, libcrenative.so, built with gcc by tests/run; Sage.CRE300.Accounting.dll.config maps the three
 * DLL names to it under Mono. It keeps no ledger: posting succeeds, every account is valid, every GL period open.
 * Custom lists are read from the session's company folder.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ARcommon.dll: posts an AR batch; 0 = posted, the message stays empty. */
int ar_fg_post_for_sps(char *batchID, short batchSource, short taskID, int bInit, short currentARA, short masterARM,
    short newART, short currentART, short masterCMM, short registerCMT, short activeCNT, short masterGLM, short newGLT,
    short currentGLT, short masterJCM, short newJCT, short currentJCT, short masterTXM, char *message, int messageLength)
{
    if (message != 0 && messageLength > 0)
        message[0] = '\0';
    return 0;
}

/* ARcommon.dll: the customer's receivable accounts for accrual and cash; none are kept, so both are empty. */
int ar_get_gl_accounts(short armFileNum, short glmFileNum, char *customerGLPrefix, char *accrualCreditAccount, char *cashCreditAccount)
{
    accrualCreditAccount[0] = '\0';
    cashCreditAccount[0] = '\0';
    return 1;
}

/* ARcommon.dll: the GL period status of a date for an account; 0 = open. */
short ar_gl_period_warn(short armFileNum, short glmFileNum, short month, short day, short year, char *account)
{
    return 0;
}

/* GLcommon.dll: whether a GL account is valid. */
int gl_valid_account_sps(short fileNum, char *glAccount)
{
    return 1;
}

/* tcl.dll: replaces terminology in a description; the standard terms are kept. */
int tclPInvokeWrapperRepTermCode(int maxCharsAllowed, char *description)
{
    return 0;
}

/* The session's company folder (CRESessionFactory.SetCRESession sets CRE_DATA_FOLDER) holds the store
 * Company.sqlite; libsqlite3 is declared here so that only its runtime library is needed. */
typedef struct sqlite3 sqlite3;
typedef struct sqlite3_stmt sqlite3_stmt;
int sqlite3_open_v2(const char *filename, sqlite3 **db, int flags, const char *vfs);
int sqlite3_busy_timeout(sqlite3 *db, int ms);
int sqlite3_prepare_v2(sqlite3 *db, const char *sql, int bytes, sqlite3_stmt **stmt, const char **tail);
int sqlite3_bind_int(sqlite3_stmt *stmt, int index, int value);
int sqlite3_step(sqlite3_stmt *stmt);
const unsigned char *sqlite3_column_text(sqlite3_stmt *stmt, int column);
int sqlite3_finalize(sqlite3_stmt *stmt);
int sqlite3_close(sqlite3 *db);

/* tcl.dll: a field's custom list (table TS_CUSTOM_LIST of the session's folder, items in item order, blank ones left
 * out), comma-delimited, and its default, the first item. 0 = done, 2 = the list is longer than maxCharsAllowed. */
int tclPInvokeWrapperGetCustomList(int maxCharsAllowed, int fieldCode, char *list, char *defaultValue)
{
    char path[4096];
    const char *folder = getenv("CRE_DATA_FOLDER");
    sqlite3 *db = 0;
    sqlite3_stmt *stmt = 0;
    int length = 0, ret = 0;
    list[0] = '\0';
    defaultValue[0] = '\0';
    if (folder == 0 || snprintf(path, sizeof path, "%s/Company.sqlite", folder) >= (int)sizeof path)
        return 0;
    if (sqlite3_open_v2(path, &db, 1 /* SQLITE_OPEN_READONLY */, 0) == 0 && sqlite3_busy_timeout(db, 5000) == 0
        && sqlite3_prepare_v2(db, "SELECT [VALUE] FROM [TS_CUSTOM_LIST] WHERE [FIELDCODE] = ? AND TRIM([VALUE]) <> '' ORDER BY [ITEM]", -1, &stmt, 0) == 0)
    {
        sqlite3_bind_int(stmt, 1, fieldCode);
        while (sqlite3_step(stmt) == 100 /* SQLITE_ROW */)
        {
            const char *value = (const char *)sqlite3_column_text(stmt, 0);
            int size = (int)strlen(value);
            if (length + (length > 0) + size >= maxCharsAllowed)
            {
                ret = 2;
                break;
            }
            if (length == 0)
                snprintf(defaultValue, 50, "%s", value);
            else
                list[length++] = ',';
            memcpy(list + length, value, size + 1);
            length += size;
        }
    }
    sqlite3_finalize(stmt);
    sqlite3_close(db);
    return ret;
}

/* tcl.dll: a field's width; no custom widths are kept, so every ID field has the standard width of 10. */
int tclPInvokeWrapperGetFieldWidth(int fieldCode, int sectionNumber)
{
    return 10;
}

/* tcl.dll: whether a field is kept in capitals. */
int tclPInvokeWrapperGetCapitals(int fieldCode, int sectionNumber)
{
    return 0;
}
