/*
 * Stand-in for kernel32.dll's GetPrivateProfileString and WritePrivateProfileString, which Mono
 * lacks. Loaded with LD_PRELOAD, where Mono's DllImport("kernel32.dll") finds them. They read and
 * write the ini file for real: "[Section]" lines and "Key=Value" lines, section and key names
 * matched without regard to case. A path may come with backslashes.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define LINE_SIZE 1024
#define MAX_LINES 1024

static void unix_path(const char *path, char *out, size_t size)
{
    size_t i;
    for (i = 0; path[i] && i + 1 < size; i++)
        out[i] = path[i] == '\\' ? '/' : path[i];
    out[i] = '\0';
}

static void chomp(char *line)
{
    line[strcspn(line, "\r\n")] = '\0';
}

/* Copies the line's name, without surrounding blanks, into name. */
static void trimmed(const char *start, size_t length, char *name, size_t size)
{
    while (length > 0 && isspace((unsigned char)*start)) { start++; length--; }
    while (length > 0 && isspace((unsigned char)start[length - 1])) length--;
    if (length >= size) length = size - 1;
    memcpy(name, start, length);
    name[length] = '\0';
}

/* 1 when line is "[section]". */
static int is_section(const char *line, const char *section)
{
    char name[LINE_SIZE];
    const char *end;
    while (isspace((unsigned char)*line)) line++;
    if (*line != '[' || (end = strchr(line, ']')) == NULL) return 0;
    trimmed(line + 1, end - line - 1, name, sizeof name);
    return section == NULL || strcasecmp(name, section) == 0;
}

/* The value after "key=", or NULL when line is no such line. */
static const char *key_value(const char *line, const char *key)
{
    char name[LINE_SIZE];
    const char *equals = strchr(line, '=');
    if (equals == NULL) return NULL;
    trimmed(line, equals - line, name, sizeof name);
    return strcasecmp(name, key) == 0 ? equals + 1 : NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    char path[LINE_SIZE], line[LINE_SIZE];
    const char *value = def ? def : "";
    const char *found;
    int inside = 0;
    FILE *file;

    if (size <= 0) return 0;
    unix_path(filePath, path, sizeof path);
    file = fopen(path, "r");
    while (file && fgets(line, sizeof line, file)) {
        chomp(line);
        if (is_section(line, NULL)) inside = is_section(line, section);
        else if (inside && (found = key_value(line, key)) != NULL) { value = found; break; }
    }
    strncpy(retVal, value, size - 1);
    retVal[size - 1] = '\0';
    if (file) fclose(file);
    return (int)strlen(retVal);
}

int WritePrivateProfileString(const char *section, const char *key, const char *val,
                              const char *filePath)
{
    char path[LINE_SIZE];
    static char lines[MAX_LINES][LINE_SIZE];
    int count = 0, inside = 0, keyAt = -1, endAt = -1, i;
    FILE *file;

    unix_path(filePath, path, sizeof path);
    file = fopen(path, "r");
    while (file && count < MAX_LINES && fgets(lines[count], LINE_SIZE, file)) {
        chomp(lines[count]);
        if (is_section(lines[count], NULL)) inside = is_section(lines[count], section);
        else if (inside && keyAt < 0 && key_value(lines[count], key)) keyAt = count;
        /* A new key goes after the section's last line that is not blank. */
        if (inside && lines[count][strspn(lines[count], " \t")] != '\0') endAt = count + 1;
        count++;
    }
    if (file) fclose(file);

    file = fopen(path, "w");
    if (file == NULL) return 0;
    for (i = 0; i < count; i++) {
        if (i == keyAt) fprintf(file, "%s=%s\n", key, val);
        else fprintf(file, "%s\n", lines[i]);
        if (keyAt < 0 && i + 1 == endAt) fprintf(file, "%s=%s\n", key, val);
    }
    if (endAt < 0) fprintf(file, "[%s]\n%s=%s\n", section, key, val);
    fclose(file);
    return 1;
}
