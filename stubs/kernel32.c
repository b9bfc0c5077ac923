/*
 * Stand-in for the two kernel32 functions that IniFile (src/Settings.cs) calls through
 * DllImport("kernel32"): GetPrivateProfileString and WritePrivateProfileString. There is no
 * kernel32 under Mono on Linux; built as libkernel32.so beside the program, Mono finds this
 * instead. It reads and writes the INI file for real; '\' in a path is a separator, as on Windows.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static FILE *open_ini(const char *path, const char *mode)
{
	char *p = strdup(path), *c;
	FILE *f;
	for (c = p; *c; c++)
		if (*c == '\\')
			*c = '/';
	f = fopen(p, mode);
	free(p);
	return f;
}

/* The whole file, or an empty text when it is missing. */
static char *read_ini(const char *path)
{
	FILE *f = open_ini(path, "rb");
	size_t n = 0, cap = 4096, got;
	char *text = malloc(cap + 1);
	if (f) {
		while ((got = fread(text + n, 1, cap - n, f)) > 0)
			if ((n += got) == cap)
				text = realloc(text, (cap *= 2) + 1);
		fclose(f);
	}
	text[n] = '\0';
	return text;
}

/* Cuts the blanks off both ends of [*s, *s + *len). */
static void trim(const char **s, size_t *len)
{
	while (*len && (**s == ' ' || **s == '\t')) {
		(*s)++;
		(*len)--;
	}
	while (*len && strchr(" \t\r", (*s)[*len - 1]))
		(*len)--;
}

/* 1 for a "[name]" line: the name goes to *name, *len. */
static int header(const char *line, size_t len, const char **name, size_t *nlen)
{
	trim(&line, &len);
	if (len < 2 || line[0] != '[' || line[len - 1] != ']')
		return 0;
	*name = line + 1;
	*nlen = len - 2;
	trim(name, nlen);
	return 1;
}

static int same(const char *s, size_t len, const char *name)
{
	return strlen(name) == len && strncasecmp(s, name, len) == 0;
}

/* 1 for a "key=value" line of this key: the value goes to *value, *vlen. */
static int entry(const char *line, size_t len, const char *key, const char **value, size_t *vlen)
{
	const char *eq = memchr(line, '=', len), *k = line;
	size_t klen;
	if (!eq)
		return 0;
	klen = eq - line;
	trim(&k, &klen);
	if (!same(k, klen, key))
		return 0;
	*value = eq + 1;
	*vlen = line + len - *value;
	trim(value, vlen);
	return 1;
}

/* Windows drops the key when the value is NULL. */
static void put(FILE *f, const char *key, const char *value)
{
	if (value)
		fprintf(f, "%s=%s\r\n", key, value);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
	char *buf, int size, const char *path)
{
	char *text = read_ini(path), *line, *next;
	const char *value = def ? def : "", *name;
	size_t vlen = strlen(value), nlen;
	int in_section = 0;
	for (line = text; *line && key && section; line = next) {
		size_t len = strcspn(line, "\n");
		next = line + len + (line[len] == '\n');
		if (header(line, len, &name, &nlen))
			in_section = same(name, nlen, section);
		else if (in_section && entry(line, len, key, &value, &vlen))
			break;
	}
	if (size <= 0) {
		free(text);
		return 0;
	}
	if (vlen > (size_t)size - 1)
		vlen = size - 1;
	memmove(buf, value, vlen);
	buf[vlen] = '\0';
	free(text);
	return (int)vlen;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value,
	const char *path)
{
	char *text = read_ini(path), *line, *next;
	const char *name, *old;
	size_t nlen, olen, n = strlen(text);
	int in_section = 0, done = 0;
	FILE *f = section && key ? open_ini(path, "wb") : NULL;
	if (!f) {
		free(text);
		return 0;
	}
	for (line = text; *line; line = next) {
		size_t len = strcspn(line, "\n");
		next = line + len + (line[len] == '\n');
		if (header(line, len, &name, &nlen)) {
			if (in_section && !done) {
				put(f, key, value);
				done = 1;
			}
			in_section = same(name, nlen, section);
		} else if (in_section && !done && entry(line, len, key, &old, &olen)) {
			put(f, key, value);
			done = 1;
			continue;
		}
		fwrite(line, 1, next - line, f);
	}
	if (!done && value) {
		if (n && text[n - 1] != '\n')
			fputs("\r\n", f);
		if (!in_section)
			fprintf(f, "[%s]\r\n", section);
		put(f, key, value);
	}
	free(text);
	return fclose(f) == 0;
}
