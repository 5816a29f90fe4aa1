/*
 * Stand-in for Windows' urlmon.dll, built as liburlmon.so, where Mono looks for "urlmon.dll":
 * URLDownloadToFile(caller, url, file, reserved, callback) fetches the url into the file with
 * libcurl. It returns 0 on success and a failing HRESULT otherwise, HTTP errors included.
 * URLMON_CONNECT_TO, in curl's CONNECT_TO form (www.modelmaker.example:80:127.0.0.1:PORT), points
 * the maker's host at this machine.
 */
#include <curl/curl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define INET_E_DOWNLOAD_FAILURE ((int)0x800C0008)

/* The UTF-16 strings that Mono hands over, as UTF-8. */
static char *utf8(const uint16_t *text)
{
	size_t length = 0, i, n = 0;
	char *out;

	while (text[length])
		length++;
	out = malloc(3 * length + 1);
	for (i = 0; i < length; i++) {
		unsigned c = text[i];
		if (c < 0x80) {
			out[n++] = c;
		} else if (c < 0x800) {
			out[n++] = 0xC0 | c >> 6;
			out[n++] = 0x80 | (c & 0x3F);
		} else {
			out[n++] = 0xE0 | c >> 12;
			out[n++] = 0x80 | (c >> 6 & 0x3F);
			out[n++] = 0x80 | (c & 0x3F);
		}
	}
	out[n] = 0;
	return out;
}

int URLDownloadToFile(void *caller, const uint16_t *url, const uint16_t *file, int reserved, void *callback)
{
	char *address = utf8(url), *path = utf8(file), part[4096];
	const char *connect_to = getenv("URLMON_CONNECT_TO");
	struct curl_slist *hosts = connect_to ? curl_slist_append(NULL, connect_to) : NULL;
	FILE *out;
	CURLcode code = CURLE_WRITE_ERROR;
	int result = INET_E_DOWNLOAD_FAILURE;
	CURL *curl = curl_easy_init();

	/* The file is replaced only by a whole download. */
	snprintf(part, sizeof part, "%s.part", path);
	out = fopen(part, "wb");
	if (out && curl) {
		curl_easy_setopt(curl, CURLOPT_URL, address);
		curl_easy_setopt(curl, CURLOPT_WRITEDATA, out);
		curl_easy_setopt(curl, CURLOPT_FAILONERROR, 1L);
		curl_easy_setopt(curl, CURLOPT_CONNECT_TO, hosts);
		code = curl_easy_perform(curl);
	}
	if (out)
		fclose(out);
	if (code != CURLE_OK || rename(part, path) != 0)
		remove(part);
	else
		result = 0;
	curl_easy_cleanup(curl);
	curl_slist_free_all(hosts);
	free(address);
	free(path);
	return result;
}
