/*
 * Stand-in for the native accounting libraries that the product P/Invokes: ARcommon.dll (AR posting engine and
 * AR-to-GL accounts), GLcommon.dll (GL account validation) and tcl.dll (terminology, custom lists, field widths).
 * One plain library, libcrenative.so, built with gcc by tests/run; Sage.CRE300.Accounting.dll.config maps the three
 * DLL names to it under Mono. It keeps no ledger: posting succeeds, every account is valid, every GL period open.
 */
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

/* tcl.dll: a field's custom list and its default; no custom lists are kept. */
int tclPInvokeWrapperGetCustomList(int maxCharsAllowed, int fieldCode, char *list, char *defaultValue)
{
    list[0] = '\0';
    defaultValue[0] = '\0';
    return 0;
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
