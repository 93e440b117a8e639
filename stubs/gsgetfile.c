/* Stand-in for the device's file dialog library gsgetfile.dll: the chooser is Tk's
   tk_getOpenFile, run by Debian's wish. */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

/* Field order of OpenFile.OPENFILENAME */
typedef struct
{
    uint32_t lStructSize;
    void *hwndOwner;
    uint16_t *lpstrFilter;
    uint16_t *lpstrCustomFilter;
    uint32_t nMaxCustFilter;
    uint32_t nFilterIndex;
    uint16_t *lpstrFile;
    uint32_t nMaxFile;
    uint16_t *lpstrFileTitle;
    uint32_t nMaxFileTitle;
    uint16_t *lpstrInitialDir;
    uint16_t *lpstrTitle;
    uint32_t Flags;
    uint16_t nFileOffset;
    uint16_t nFileExtension;
    uint16_t *lpstrDefExt;
    uint32_t lCustData;
    void *hInstance;
    void *lpfnHook;
    void *lpTemplateName;
} OPENFILENAME;

int gsGetOpenFileName(OPENFILENAME *ofn)
{
    char path[4096] = "";
    FILE *wish = popen("echo 'wm withdraw .; puts [tk_getOpenFile]; exit' | wish", "r");
    if (!wish)
        return 0;
    char *read = fgets(path, sizeof path, wish);
    pclose(wish);
    path[strcspn(path, "\n")] = 0;
    if (!read || !path[0] || ofn->nMaxFile == 0)
        return 0; /* cancelled */

    /* UTF-8 to UTF-16, at most nMaxFile characters with the terminator */
    iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
    char *in = path, *out = (char *)ofn->lpstrFile;
    size_t inleft = strlen(path), outleft = (ofn->nMaxFile - 1) * 2;
    iconv(cd, &in, &inleft, &out, &outleft);
    iconv_close(cd);
    out[0] = out[1] = 0;
    return 1;
}
