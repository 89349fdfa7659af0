/* Stand-in for Windows' setupapi.dll on Linux: SetupCopyOEMInf copies an INF into $WINDIR/INF as the next free oemN.inf. */
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

int SetupCopyOEMInf(const char *SourceInfFileName, const char *OEMSourceMediaLocation, int OEMSourceMediaType,
    int CopyStyle, char *DestinationInfFileName, int DestinationInfFileNameSize, int RequiredSize,
    char *DestinationInfFileNameComponent)
{
    char source[4096], path[4096], *windir = getenv("WINDIR");
    int n = 0, c, written;
    FILE *in, *out;
    snprintf(source, sizeof source, "%s", SourceInfFileName);
    for (char *p = source; *p; p++)
        if (*p == '\\') *p = '/';
    if (!windir || !(in = fopen(source, "rb"))) return 0;
    do snprintf(path, sizeof path, "%s/INF/oem%d.inf", windir, n++);
    while (access(path, F_OK) == 0);
    if (!(out = fopen(path, "wb"))) { fclose(in); return 0; }
    while ((c = fgetc(in)) != EOF) fputc(c, out);
    written = !ferror(in) & !ferror(out);
    fclose(in);
    return (fclose(out) == 0) & written;
}
