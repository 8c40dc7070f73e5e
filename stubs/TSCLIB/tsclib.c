/*
 * STAND-IN for TSCLIB.dll, the TSC label printer's Windows driver library, which these machines
 * can't have. Not part of the product: it takes the calls LabelTscHelper makes (same names and
 * arguments) and, instead of printing, appends the TSPL they stand for to a file: $TSCLIB_FILE,
 * or tsclib.txt in the current folder.
 * Build: gcc -shared -fPIC -o libTSCLIB.so stubs/TSCLIB/tsclib.c  (then put libTSCLIB.so next to
 * Quavenor.Services.dll or on LD_LIBRARY_PATH; Mono finds it for "TSCLIB.dll").
 */
#include <stdio.h>
#include <stdlib.h>

static FILE *out;

int openport(const char *printername)
{
    const char *name = getenv("TSCLIB_FILE");
    out = fopen(name ? name : "tsclib.txt", "a");
    if (!out)
        return 0;
    fprintf(out, "; openport %s\n", printername);
    return 1;
}

int setup(const char *width, const char *height, const char *speed, const char *density,
          const char *sensor, const char *vertical, const char *offset)
{
    if (!out)
        return 0;
    fprintf(out, "SIZE %s mm, %s mm\nSPEED %s\nDENSITY %s\n", width, height, speed, density);
    if (sensor[0] == '0')
        fprintf(out, "GAP %s mm, %s mm\n", vertical, offset);
    else
        fprintf(out, "BLINE %s mm, %s mm\n", vertical, offset);
    return 1;
}

int clearbuffer(void)
{
    if (!out)
        return 0;
    fprintf(out, "CLS\n");
    return 1;
}

int sendcommand(const char *printercommand)
{
    if (!out)
        return 0;
    fprintf(out, "%s\n", printercommand);
    return 1;
}

int windowsfont(int x, int y, int fontheight, int rotation, int fontstyle, int fontunderline,
                const char *szFaceName, const char *content)
{
    if (!out)
        return 0;
    fprintf(out, "; windowsfont %s height %d style %d underline %d\nTEXT %d,%d,\"TSS24.BF2\",%d,1,1,\"%s\"\n",
            szFaceName, fontheight, fontstyle, fontunderline, x, y, rotation, content);
    return 1;
}

int printlabel(const char *set, const char *copy)
{
    if (!out)
        return 0;
    fprintf(out, "PRINT %s,%s\n", set, copy);
    return 1;
}

int closeport(void)
{
    if (!out)
        return 0;
    fclose(out);
    out = NULL;
    return 1;
}
