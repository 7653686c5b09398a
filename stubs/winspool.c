/* Stand-in for the Windows print spooler (winspool.drv) on Linux: the entry points that
 * NativeMethods names, handing each raw job on to CUPS through libcups.
 * Built by stubs/setup into libwinspool.drv.so, the file that Mono's DllImport("winspool.drv")
 * looks for. A failed call returns 0 and sets the last error through errno. */
#include <cups/cups.h>
#include <errno.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_GEN_FAILURE 31
#define ERROR_INVALID_PRINTER_NAME 1801

typedef struct
{
    char *pDocName;
    char *pOutputFile;
    char *pDataType;
} DOC_INFO_1;

typedef struct
{
    char *name;
} printer;

static int fail(int error)
{
    errno = error;
    return 0;
}

int OpenPrinterA(const char *name, printer **handle, void *defaults)
{
    cups_dest_t *dest = cupsGetNamedDest(CUPS_HTTP_DEFAULT, name, NULL);
    if (dest == NULL)
        return fail(ERROR_INVALID_PRINTER_NAME);
    cupsFreeDests(1, dest);
    *handle = calloc(1, sizeof(printer));
    (*handle)->name = strdup(name);
    return 1;
}

int StartDocPrinterA(printer *p, int level, DOC_INFO_1 *info)
{
    int job = cupsCreateJob(CUPS_HTTP_DEFAULT, p->name, info->pDocName, 0, NULL);
    if (job == 0 || cupsStartDocument(CUPS_HTTP_DEFAULT, p->name, job, info->pDocName,
                                  CUPS_FORMAT_RAW, 1) != HTTP_STATUS_CONTINUE)
        return fail(ERROR_GEN_FAILURE);
    return 1;
}

int StartPagePrinter(printer *p)
{
    return 1;
}

int WritePrinter(printer *p, const char *data, int length, int *written)
{
    *written = 0;
    if (cupsWriteRequestData(CUPS_HTTP_DEFAULT, data, length) != HTTP_STATUS_CONTINUE)
        return fail(ERROR_GEN_FAILURE);
    *written = length;
    return 1;
}

int EndPagePrinter(printer *p)
{
    return 1;
}

int EndDocPrinter(printer *p)
{
    if (cupsFinishDocument(CUPS_HTTP_DEFAULT, p->name) != IPP_STATUS_OK)
        return fail(ERROR_GEN_FAILURE);
    return 1;
}

int ClosePrinter(printer *p)
{
    free(p->name);
    free(p);
    return 1;
}
