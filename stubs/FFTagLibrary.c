/*
 * Stand-in for FFTagLibrary.dll, the camera maker's native Windows EXIF library that the map
 * viewer calls through DllImport. It cannot be had here, so this small replacement reads the
 * photo's own EXIF with libexif and fills the structures the way Program.cs decodes them.
 * Built to libFFTagLibrary.so beside MapViewer.exe (see README).
 */
#include <libexif/exif-data.h>
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

typedef struct {
    char m_Version[4];
    int16_t m_Latitude[4];
    int16_t m_Longitude[4];
    int16_t m_Alititude[2];
    unsigned char m_strMapDatum[16];
    unsigned char m_strSatellites[16];
    int16_t m_TimeStamp[8];
    int16_t m_ImgDirection[4];
} GPS_INFO;

/* Strings arrive as UTF-16 (CharSet.Unicode); libexif wants a UTF-8 path. */
static char *utf8_path(const uint16_t *s)
{
    size_t n = 0, o = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | (c >> 18); out[o++] = 0x80 | ((c >> 12) & 0x3F); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    out[o] = 0;
    return out;
}

static ExifData *load(const uint16_t *path)
{
    if (!path) return NULL;
    char *p = utf8_path(path);
    ExifData *d = exif_data_new_from_file(p);
    free(p);
    return d;
}

static ExifEntry *entry(ExifData *d, ExifIfd ifd, ExifTag tag)
{
    return d->ifd[ifd] ? exif_content_get_entry(d->ifd[ifd], tag) : NULL;
}

/* An EXIF GPS value: three rationals (degrees, minutes, seconds) or one (degrees). */
static BOOL degrees(ExifData *d, ExifEntry *e, double *value)
{
    if (!e || e->format != EXIF_FORMAT_RATIONAL || e->components < 1) return 0;
    ExifByteOrder order = exif_data_get_byte_order(d);
    double sum = 0, scale = 1;
    for (unsigned long i = 0; i < e->components && i < 3; i++, scale *= 60) {
        ExifRational r = exif_get_rational(e->data + i * 8, order);
        if (r.denominator == 0) return 0;
        sum += (double)r.numerator / r.denominator / scale;
    }
    *value = sum;
    return 1;
}

/* Element 0 is the reference flag, then whole degrees, minutes and rounded seconds. */
static void split(double value, int16_t flag, int16_t out[4])
{
    long total = lround(value * 3600);
    out[0] = flag;
    out[1] = (int16_t)(total / 3600);
    out[2] = (int16_t)(total / 60 % 60);
    out[3] = (int16_t)(total % 60);
}

static char ref(ExifEntry *e)
{
    return (e && e->size > 0 && e->data) ? (char)e->data[0] : 0;
}

BOOL FFExifInit(BOOL flagNeedOleInitialize, const uint16_t *resourcePath, const uint16_t *temporaryFolderPath)
{
    return 1;
}

void FFExifRelease(void)
{
}

BOOL FFExifGetDateTime(const uint16_t *filePath, SYSTEMTIME *date)
{
    ExifData *d = load(filePath);
    if (!d) return 0;
    ExifEntry *e = entry(d, EXIF_IFD_EXIF, EXIF_TAG_DATE_TIME_ORIGINAL);
    int y, mo, da, h, mi, s;
    BOOL ok = e && e->data && sscanf((const char *)e->data, "%d:%d:%d %d:%d:%d", &y, &mo, &da, &h, &mi, &s) == 6;
    if (ok) {
        memset(date, 0, sizeof *date);
        date->wYear = y; date->wMonth = mo; date->wDay = da;
        date->wHour = h; date->wMinute = mi; date->wSecond = s;
    }
    exif_data_unref(d);
    return ok;
}

BOOL FFExifGetGPSInfo(const uint16_t *filePath, GPS_INFO *info)
{
    ExifData *d = load(filePath);
    if (!d) return 0;
    double lat, lng, dir;
    BOOL ok = degrees(d, entry(d, EXIF_IFD_GPS, EXIF_TAG_GPS_LATITUDE), &lat) &&
              degrees(d, entry(d, EXIF_IFD_GPS, EXIF_TAG_GPS_LONGITUDE), &lng);
    if (ok) {
        memset(info, 0, sizeof *info);
        ExifEntry *v = entry(d, EXIF_IFD_GPS, EXIF_TAG_GPS_VERSION_ID);
        if (v && v->data) memcpy(info->m_Version, v->data, v->size < 4 ? v->size : 4);
        split(lat, ref(entry(d, EXIF_IFD_GPS, EXIF_TAG_GPS_LATITUDE_REF)) == 'N', info->m_Latitude);
        split(lng, ref(entry(d, EXIF_IFD_GPS, EXIF_TAG_GPS_LONGITUDE_REF)) == 'E', info->m_Longitude);
        if (degrees(d, entry(d, EXIF_IFD_GPS, EXIF_TAG_GPS_IMG_DIRECTION), &dir))
            split(dir, ref(entry(d, EXIF_IFD_GPS, EXIF_TAG_GPS_IMG_DIRECTION_REF)) == 'T' ? 1 : 2, info->m_ImgDirection);
    }
    exif_data_unref(d);
    return ok;
}
