/*
 * スタンドイン: kernel32.dll の INI ファイル関数 (GetPrivateProfileString / WritePrivateProfileString)。
 * Mono は DllImport("kernel32.dll") をこのライブラリ (libkernel32.so) に解決する。文字列は UTF-8 で受け渡す。
 * パスは Windows 形式のまま渡されるので、旧 MONO_IOMAP と同じく \ を / に、先頭のドライブ文字 "C:" を取り除いて開く。
 * 節名・キー名は大文字小文字を区別しない。ファイルがなければ書き込み時に作る。
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define LINE_MAX_LEN 4096

/* Windows 形式のパスを Unix 形式へ */
static char *map_path(const char *path)
{
    const char *p = path;
    if (isalpha((unsigned char)p[0]) && p[1] == ':') {
        p += 2;
    }
    char *s = strdup(p);
    for (char *c = s; *c; c++) {
        if (*c == '\\') *c = '/';
    }
    return s;
}

/* 前後の空白を取り除く(その場で) */
static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

/* 行が "[section]" ならその名前を返す */
static char *section_of(char *line)
{
    char *s = trim(line);
    size_t n = strlen(s);
    if (n >= 2 && s[0] == '[' && s[n - 1] == ']') {
        s[n - 1] = '\0';
        return trim(s + 1);
    }
    return NULL;
}

/* 行が "key=value" でキーが一致すれば値を返す */
static char *value_of(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (eq == NULL) return NULL;
    *eq = '\0';
    char *k = trim(line);
    if (strcasecmp(k, key) != 0) return NULL;
    return trim(eq + 1);
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *buf, unsigned int size, const char *file)
{
    const char *found = def ? def : "";
    char line[LINE_MAX_LEN];
    char *value = NULL;
    char *path = map_path(file);
    FILE *f = fopen(path, "r");
    free(path);
    if (f != NULL) {
        int in_section = 0;
        while (fgets(line, sizeof line, f) != NULL) {
            char copy[LINE_MAX_LEN];
            strcpy(copy, line);
            char *sec = section_of(copy);
            if (sec != NULL) {
                in_section = strcasecmp(sec, app) == 0;
                continue;
            }
            if (in_section && (value = value_of(line, key)) != NULL) {
                size_t n = strlen(value);
                /* 値を囲む引用符は外す */
                if (n >= 2 && value[0] == '"' && value[n - 1] == '"') {
                    value[n - 1] = '\0';
                    value++;
                }
                found = value;
                break;
            }
        }
        fclose(f);
    }
    if (size == 0) return 0;
    size_t len = strlen(found);
    if (len > size - 1) len = size - 1;
    memcpy(buf, found, len);
    buf[len] = '\0';
    return (unsigned int)len;
}

unsigned int WritePrivateProfileString(const char *app, const char *key, const char *value, const char *file)
{
    char *path = map_path(file);
    FILE *f = fopen(path, "r");
    size_t cap = 1 << 16, len = 0;
    char *out = malloc(cap);
    char line[LINE_MAX_LEN];
    int in_section = 0, section_seen = 0, done = 0;

    out[0] = '\0';
#define APPEND(s) do { size_t n_ = strlen(s); while (len + n_ + 1 > cap) out = realloc(out, cap *= 2); memcpy(out + len, s, n_ + 1); len += n_; } while (0)
    if (f != NULL) {
        while (fgets(line, sizeof line, f) != NULL) {
            char copy[LINE_MAX_LEN];
            strcpy(copy, line);
            char *sec = section_of(copy);
            if (sec != NULL) {
                /* 対象の節を抜けるときに、まだ書いていなければキーを足す */
                if (in_section && !done && value != NULL) {
                    APPEND(key); APPEND("="); APPEND(value); APPEND("\n");
                    done = 1;
                }
                in_section = strcasecmp(sec, app) == 0;
                section_seen |= in_section;
            } else if (in_section && !done) {
                strcpy(copy, line);
                if (value_of(copy, key) != NULL) {
                    /* 既存のキーは置き換える(値が NULL なら消す) */
                    if (value != NULL) {
                        APPEND(key); APPEND("="); APPEND(value); APPEND("\n");
                    }
                    done = 1;
                    continue;
                }
            }
            APPEND(line);
            if (len > 0 && out[len - 1] != '\n') APPEND("\n");
        }
        fclose(f);
    }
    if (!done && value != NULL) {
        if (!section_seen) {
            APPEND("["); APPEND(app); APPEND("]\n");
        }
        APPEND(key); APPEND("="); APPEND(value); APPEND("\n");
    }
#undef APPEND
    f = fopen(path, "w");
    free(path);
    if (f == NULL) {
        free(out);
        return 0;
    }
    fputs(out, f);
    fclose(f);
    free(out);
    return 1;
}
