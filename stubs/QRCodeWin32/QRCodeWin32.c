/* Stands in for QRCodeWin32.dll, the native QR code library that 003 (cyroVel) and 039 (AddendaDAO)
 * call through P/Invoke. Only the eight exports they call. The message is encoded by libqrencode; the
 * symbol, with its 4-module quiet zone, is written as a 24-bit BMP of the set size and colours.
 * The module size is taken in inches at 96 dpi; Mask, Orientation, BorderStyle and the target
 * device are not used (libqrencode picks the mask). Windows paths lose their drive and take '/'. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <qrencode.h>

static char *message;
static unsigned char back[3] = {255, 255, 255}, bar[3] = {0, 0, 0};
static int version, level, width, height;
static double moduleSize = 0.05;

static QRcode *encode(void)
{
    return message ? QRcode_encodeString(message, version, (QRecLevel)level, QR_MODE_8, 1) : NULL;
}

int QRSetMessage(const char *text)
{
    free(message);
    message = strdup(text);
    return 1;
}

int QRSetBackColor(unsigned short r, unsigned short g, unsigned short b)
{
    back[0] = b; back[1] = g; back[2] = r;
    return 1;
}

int QRSetBarColor(unsigned short r, unsigned short g, unsigned short b)
{
    bar[0] = b; bar[1] = g; bar[2] = r;
    return 1;
}

int QRConfigure(unsigned short v, unsigned short l, unsigned short mask)
{
    version = v; level = l;
    return 1;
}

int QRAppearance(double size, unsigned short orientation, unsigned short borderStyle)
{
    moduleSize = size;
    return 1;
}

int QRGetActualSize(int screenIsTarget, unsigned short hdc, unsigned short *w, unsigned short *h)
{
    QRcode *qr = encode();
    int px = (int)(moduleSize * 96 + 0.5);
    if (!qr) return 0;
    *w = *h = (qr->width + 8) * (px < 1 ? 1 : px);
    QRcode_free(qr);
    return 1;
}

int QRSetSize(unsigned short w, unsigned short h)
{
    width = w; height = h;
    return 1;
}

static void le(FILE *f, unsigned v, int n)
{
    while (n--) { fputc(v & 255, f); v >>= 8; }
}

/* The symbol is centred at the largest whole module size that fits the set size. */
int QRSaveAsBMP(const char *fileName)
{
    QRcode *qr = encode();
    char *path, *p;
    FILE *f;
    int x, y, n, px, left, top, row = (width * 3 + 3) & ~3;
    if (!qr) return 0;
    path = strdup(fileName + (fileName[0] && fileName[1] == ':' ? 2 : 0));
    for (p = path; *p; p++) if (*p == '\\') *p = '/';
    f = fopen(path, "wb");
    free(path);
    if (!f) { QRcode_free(qr); return 0; }
    n = qr->width;
    px = (width < height ? width : height) / (n + 8);
    if (px < 1) px = 1;
    left = (width - n * px) / 2;
    top = (height - n * px) / 2;
    fputs("BM", f); le(f, 54 + row * height, 4); le(f, 0, 4); le(f, 54, 4);
    le(f, 40, 4); le(f, width, 4); le(f, height, 4); le(f, 1, 2); le(f, 24, 2);
    le(f, 0, 4); le(f, row * height, 4); le(f, 3780, 4); le(f, 3780, 4); le(f, 0, 4); le(f, 0, 4);
    for (y = height - 1; y >= 0; y--) {
        for (x = 0; x < width; x++) {
            int mx = x - left, my = y - top;
            int dark = mx >= 0 && my >= 0 && mx < n * px && my < n * px && (qr->data[(my / px) * n + mx / px] & 1);
            fwrite(dark ? bar : back, 1, 3, f);
        }
        le(f, 0, row - width * 3);
    }
    QRcode_free(qr);
    return fclose(f) == 0;
}
