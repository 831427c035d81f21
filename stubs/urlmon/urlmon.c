/*
 * Stand-in for Windows' urlmon.dll, used outside Windows only: exports URLDownloadToFile,
 * which MHT.HTMLtoMHT calls for remote images, and hands the download to libcurl.
 * Mono looks up the plain name for the CharSet.Auto declaration; the strings arrive as
 * UTF-16 (LPWStr). Returns 0 (S_OK) on success, E_FAIL on any failure, an HTTP error included.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <curl/curl.h>

#define S_OK 0
#define E_FAIL ((int32_t)0x80004005)

/* UTF-16 to UTF-8; backslashes become slashes when as_path is set, as Windows reads them. */
static char *utf16_to_utf8(const uint16_t *src, int as_path)
{
    size_t len = 0;
    while (src[len])
        len++;
    char *dst = malloc(len * 3 + 1);
    char *out = dst;
    if (!dst)
        return NULL;
    for (size_t i = 0; i < len; i++) {
        uint32_t c = src[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < len && src[i + 1] >= 0xDC00 && src[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (src[++i] - 0xDC00);
        if (as_path && c == '\\')
            c = '/';
        if (c < 0x80) {
            *out++ = (char)c;
        } else if (c < 0x800) {
            *out++ = (char)(0xC0 | (c >> 6));
            *out++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *out++ = (char)(0xE0 | (c >> 12));
            *out++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *out++ = (char)(0x80 | (c & 0x3F));
        } else {
            *out++ = (char)(0xF0 | (c >> 18));
            *out++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *out++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *out++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *out = '\0';
    return dst;
}

int32_t URLDownloadToFile(void *caller, const uint16_t *url, const uint16_t *file_name,
                          uint32_t reserved, void *callback)
{
    (void)caller;
    (void)reserved;
    (void)callback;
    if (!url || !file_name)
        return E_FAIL;

    int32_t result = E_FAIL;
    char *url8 = utf16_to_utf8(url, 0);
    char *file8 = utf16_to_utf8(file_name, 1);
    FILE *fp = (url8 && file8) ? fopen(file8, "wb") : NULL;
    if (fp) {
        CURL *curl = curl_easy_init();
        if (curl) {
            curl_easy_setopt(curl, CURLOPT_URL, url8);
            curl_easy_setopt(curl, CURLOPT_WRITEDATA, fp);
            curl_easy_setopt(curl, CURLOPT_FOLLOWLOCATION, 1L);
            curl_easy_setopt(curl, CURLOPT_FAILONERROR, 1L);
            if (curl_easy_perform(curl) == CURLE_OK)
                result = S_OK;
            curl_easy_cleanup(curl);
        }
        fclose(fp);
        if (result != S_OK)
            remove(file8);
    }
    free(url8);
    free(file8);
    return result;
}
