/*
 * Stand-in for the native SSL client library unisslclnt.dll, which can't be had here. It does the
 * work of the ten calls the SSL Config Editor makes: named SSL property lists, each protected by a
 * password, are kept one file a list in a folder on this machine ($UNISSLCLNT_DIR, or
 * ~/.unisslclnt), holding the password's hash and the fourteen properties. Every call returns 0 or
 * an error code that GetSSLErrorText turns into text, and SetSSLTrace writes a line per call to a
 * trace file at the level set. Built with gcc as libunisslclnt.so beside the program.
 */
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <dirent.h>
#include <sys/stat.h>

#define SSL_OK 0
#define SSL_BAD_ARGUMENT 1
#define SSL_UNKNOWN_PROPERTY 2
#define SSL_BUFFER_TOO_SMALL 3
#define SSL_LIST_NOT_FOUND 4
#define SSL_BAD_LIST_NAME 5
#define SSL_STORAGE_ERROR 6
#define SSL_NO_MEMORY 7
#define SSL_BAD_HANDLE 8
#define SSL_WRONG_PASSWORD 9
#define SSL_TRACE_FILE_ERROR 10
#define SSL_UNKNOWN_ERROR_CODE 11

static const char *error_texts[] = {
    "The operation completed successfully.",
    "A required argument is missing.",
    "Unknown SSL property name.",
    "The buffer is too small for the result.",
    "The SSL property list does not exist.",
    "The SSL property list name is empty, too long or holds a character that is not allowed.",
    "The SSL property list store could not be read or written.",
    "Out of memory.",
    "The property list handle is not valid.",
    "The password of the SSL property list is wrong.",
    "The trace file could not be opened.",
    "Unknown error code.",
};

#define PROPERTY_COUNT 14
static const char *property_names[PROPERTY_COUNT] = {
    "SSLVersion", "CertificateStoreType", "CACertificate", "MyCertificate", "MyPrivateKey",
    "PrivateKeyPassword", "TrustedPeerName", "AuthenticationStrength", "CertificatePath",
    "CipherSuite", "AuthenticationDepth", "CRL", "ClientAuthentication", "RandomFileLocation",
};

#define HANDLE_MAGIC 0x53534C50u
#define MAX_NAME 64
#define MAX_VALUE 4096

typedef struct property_list {
    unsigned magic;
    char *values[PROPERTY_COUNT];
} property_list;

static FILE *trace_file;
static int trace_level;

/* Writes one trace line when tracing is on at the given level or above. */
static void trace(int level, const char *format, ...)
{
    va_list args;
    if (trace_file == NULL || level > trace_level)
        return;
    va_start(args, format);
    vfprintf(trace_file, format, args);
    va_end(args);
    fputc('\n', trace_file);
    fflush(trace_file);
}

static int done(const char *call, int status)
{
    trace(1, "%s: status %d", call, status);
    return status;
}

static int property_index(const char *name)
{
    int i;
    for (i = 0; name != NULL && i < PROPERTY_COUNT; i++)
        if (strcmp(name, property_names[i]) == 0)
            return i;
    return -1;
}

/* A list name is stored as a file name, so it may not hold separators or start with a dot. */
static int valid_name(const char *name)
{
    size_t len = name == NULL ? 0 : strlen(name);
    if (len == 0 || len > MAX_NAME || name[0] == '.')
        return 0;
    return strpbrk(name, "/\\\n\r:*?\"<>|") == NULL;
}

static const char *store_folder(void)
{
    static char folder[4096];
    const char *dir = getenv("UNISSLCLNT_DIR");
    if (dir != NULL && *dir != '\0')
        snprintf(folder, sizeof folder, "%s", dir);
    else
        snprintf(folder, sizeof folder, "%s/.unisslclnt", getenv("HOME") ? getenv("HOME") : ".");
    mkdir(folder, 0700);
    return folder;
}

static void list_path(const char *name, char *path, size_t size)
{
    snprintf(path, size, "%s/%s.spl", store_folder(), name);
}

/* 64-bit FNV-1a of the name and password, so the file holds no plain password. */
static unsigned long long password_hash(const char *name, const char *password)
{
    unsigned long long hash = 14695981039346656037ULL;
    const char *parts[2] = { name, password == NULL ? "" : password };
    int p;
    for (p = 0; p < 2; p++) {
        const unsigned char *c = (const unsigned char *)parts[p];
        for (; *c; c++)
            hash = (hash ^ *c) * 1099511628211ULL;
        hash = (hash ^ 0xff) * 1099511628211ULL;
    }
    return hash;
}

static char *copy_text(const char *text)
{
    char *copy = malloc(strlen(text) + 1);
    if (copy != NULL)
        strcpy(copy, text);
    return copy;
}

static property_list *new_list(void)
{
    int i;
    property_list *list = calloc(1, sizeof *list);
    if (list == NULL)
        return NULL;
    list->magic = HANDLE_MAGIC;
    for (i = 0; i < PROPERTY_COUNT; i++)
        if ((list->values[i] = copy_text("")) == NULL)
            return NULL;
    return list;
}

static void free_list(property_list *list)
{
    int i;
    for (i = 0; i < PROPERTY_COUNT; i++)
        free(list->values[i]);
    list->magic = 0;
    free(list);
}

static int set_value(property_list *list, int index, const char *value)
{
    char *copy = copy_text(value == NULL ? "" : value);
    if (copy == NULL)
        return SSL_NO_MEMORY;
    free(list->values[index]);
    list->values[index] = copy;
    return SSL_OK;
}

/*
 * Reads a stored list: its first line is "password=<hash>", then one "Name=Value" line for each
 * property. With list NULL only the password is checked.
 */
static int read_list(const char *name, const char *password, property_list *list)
{
    char path[4200], line[MAX_VALUE + 64];
    unsigned long long stored;
    FILE *file;
    int status = SSL_OK;

    list_path(name, path, sizeof path);
    file = fopen(path, "r");
    if (file == NULL)
        return errno == ENOENT ? SSL_LIST_NOT_FOUND : SSL_STORAGE_ERROR;
    if (fgets(line, sizeof line, file) == NULL || sscanf(line, "password=%llx", &stored) != 1)
        status = SSL_STORAGE_ERROR;
    else if (stored != password_hash(name, password))
        status = SSL_WRONG_PASSWORD;
    while (status == SSL_OK && list != NULL && fgets(line, sizeof line, file) != NULL) {
        char *equals = strchr(line, '=');
        int index;
        line[strcspn(line, "\n")] = '\0';
        if (equals == NULL)
            continue;
        *equals = '\0';
        if ((index = property_index(line)) >= 0)
            status = set_value(list, index, equals + 1);
    }
    fclose(file);
    return status;
}

static int write_list(const char *name, const char *password, const property_list *list)
{
    char path[4200], temp[4300];
    FILE *file;
    int i, failed;

    list_path(name, path, sizeof path);
    snprintf(temp, sizeof temp, "%s.new", path);
    file = fopen(temp, "w");
    if (file == NULL)
        return SSL_STORAGE_ERROR;
    fprintf(file, "password=%llx\n", password_hash(name, password));
    for (i = 0; i < PROPERTY_COUNT; i++)
        fprintf(file, "%s=%s\n", property_names[i], list->values[i]);
    failed = fclose(file) != 0;
    if (failed || rename(temp, path) != 0) {
        remove(temp);
        return SSL_STORAGE_ERROR;
    }
    return SSL_OK;
}

static int valid_handle(const property_list *list)
{
    return list != NULL && list->magic == HANDLE_MAGIC;
}

static int compare_names(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

/* An empty file name or level 0 stops tracing; otherwise lines are appended to the file. */
int SetSSLTrace(const char *trace_file_name, int trace_level_wanted)
{
    if (trace_file != NULL) {
        trace(1, "SetSSLTrace: tracing stopped");
        fclose(trace_file);
        trace_file = NULL;
    }
    trace_level = 0;
    if (trace_file_name == NULL || *trace_file_name == '\0' || trace_level_wanted <= 0)
        return SSL_OK;
    trace_file = fopen(trace_file_name, "a");
    if (trace_file == NULL)
        return SSL_TRACE_FILE_ERROR;
    trace_level = trace_level_wanted;
    trace(1, "SetSSLTrace: tracing started at level %d", trace_level);
    return SSL_OK;
}

/* Writes the stored list names, sorted and separated by "\n", and their length to buf_len. */
int GetPropertyListNames(char *property_list_names, int *buf_len)
{
    char *names[1024];
    int count = 0, i, status = SSL_OK;
    size_t needed = 0;
    struct dirent *entry;
    DIR *dir;

    if (property_list_names == NULL || buf_len == NULL)
        return done("GetPropertyListNames", SSL_BAD_ARGUMENT);
    dir = opendir(store_folder());
    if (dir == NULL)
        return done("GetPropertyListNames", SSL_STORAGE_ERROR);
    while ((entry = readdir(dir)) != NULL && count < 1024) {
        size_t len = strlen(entry->d_name);
        if (len > 4 && strcmp(entry->d_name + len - 4, ".spl") == 0) {
            names[count] = copy_text(entry->d_name);
            names[count][len - 4] = '\0';
            needed += len - 4 + (count > 0);
            count++;
        }
    }
    closedir(dir);
    qsort(names, count, sizeof names[0], compare_names);
    if (needed + 1 > (size_t)*buf_len)
        status = SSL_BUFFER_TOO_SMALL;
    else {
        property_list_names[0] = '\0';
        for (i = 0; i < count; i++) {
            if (i > 0)
                strcat(property_list_names, "\n");
            strcat(property_list_names, names[i]);
        }
    }
    for (i = 0; i < count; i++)
        free(names[i]);
    *buf_len = (int)needed;
    trace(2, "GetPropertyListNames: %d lists", count);
    return done("GetPropertyListNames", status);
}

int NewPropertyList(property_list **hProp)
{
    if (hProp == NULL)
        return done("NewPropertyList", SSL_BAD_ARGUMENT);
    *hProp = new_list();
    return done("NewPropertyList", *hProp == NULL ? SSL_NO_MEMORY : SSL_OK);
}

int SetSSLProperty(const char *prop_name, const char *prop_value, property_list *hProp)
{
    int index = property_index(prop_name);
    if (!valid_handle(hProp))
        return done("SetSSLProperty", SSL_BAD_HANDLE);
    if (index < 0)
        return done("SetSSLProperty", SSL_UNKNOWN_PROPERTY);
    if (prop_value != NULL && (strlen(prop_value) > MAX_VALUE || strpbrk(prop_value, "\n\r")))
        return done("SetSSLProperty", SSL_BAD_ARGUMENT);
    trace(3, "SetSSLProperty: %s=%s", prop_name, prop_value == NULL ? "" : prop_value);
    return done("SetSSLProperty", set_value(hProp, index, prop_value));
}

int GetSSLProperty(const char *prop_name, char *prop_value, int *value_len, const property_list *hProp)
{
    int index = property_index(prop_name);
    size_t len;
    if (!valid_handle(hProp))
        return done("GetSSLProperty", SSL_BAD_HANDLE);
    if (prop_value == NULL || value_len == NULL)
        return done("GetSSLProperty", SSL_BAD_ARGUMENT);
    if (index < 0)
        return done("GetSSLProperty", SSL_UNKNOWN_PROPERTY);
    len = strlen(hProp->values[index]);
    if (len + 1 > (size_t)*value_len) {
        *value_len = (int)len;
        return done("GetSSLProperty", SSL_BUFFER_TOO_SMALL);
    }
    strcpy(prop_value, hProp->values[index]);
    *value_len = (int)len;
    trace(3, "GetSSLProperty: %s=%s", prop_name, prop_value);
    return done("GetSSLProperty", SSL_OK);
}

/* A list that exists is replaced only when the password given is its password. */
int SavePropertyList(const property_list *hProp, const char *prop_list_name, const char *password)
{
    int status;
    if (!valid_handle(hProp))
        return done("SavePropertyList", SSL_BAD_HANDLE);
    if (!valid_name(prop_list_name))
        return done("SavePropertyList", SSL_BAD_LIST_NAME);
    trace(2, "SavePropertyList: %s", prop_list_name);
    status = read_list(prop_list_name, password, NULL);
    if (status != SSL_OK && status != SSL_LIST_NOT_FOUND)
        return done("SavePropertyList", status);
    return done("SavePropertyList", write_list(prop_list_name, password, hProp));
}

int LoadPropertyList(const char *prop_list_name, const char *password, property_list **hProp)
{
    property_list *list;
    int status;
    if (hProp == NULL)
        return done("LoadPropertyList", SSL_BAD_ARGUMENT);
    *hProp = NULL;
    if (!valid_name(prop_list_name))
        return done("LoadPropertyList", SSL_BAD_LIST_NAME);
    trace(2, "LoadPropertyList: %s", prop_list_name);
    if ((list = new_list()) == NULL)
        return done("LoadPropertyList", SSL_NO_MEMORY);
    status = read_list(prop_list_name, password, list);
    if (status == SSL_OK)
        *hProp = list;
    else
        free_list(list);
    return done("LoadPropertyList", status);
}

int DeletePropertyList(const char *prop_list_name, const char *password)
{
    char path[4200];
    int status;
    if (!valid_name(prop_list_name))
        return done("DeletePropertyList", SSL_BAD_LIST_NAME);
    trace(2, "DeletePropertyList: %s", prop_list_name);
    status = read_list(prop_list_name, password, NULL);
    if (status != SSL_OK)
        return done("DeletePropertyList", status);
    list_path(prop_list_name, path, sizeof path);
    return done("DeletePropertyList", remove(path) == 0 ? SSL_OK : SSL_STORAGE_ERROR);
}

int GetSSLErrorText(int error_code, char *error_text, int *buf_len)
{
    int known = error_code >= 0 && error_code <= SSL_UNKNOWN_ERROR_CODE;
    const char *text = error_texts[known ? error_code : SSL_UNKNOWN_ERROR_CODE];
    size_t len = strlen(text);
    if (error_text == NULL || buf_len == NULL)
        return SSL_BAD_ARGUMENT;
    if (len + 1 > (size_t)*buf_len) {
        *buf_len = (int)len;
        return SSL_BUFFER_TOO_SMALL;
    }
    strcpy(error_text, text);
    *buf_len = (int)len;
    return known ? SSL_OK : SSL_UNKNOWN_ERROR_CODE;
}

int FreePropertyList(property_list *hProp)
{
    if (!valid_handle(hProp))
        return done("FreePropertyList", SSL_BAD_HANDLE);
    free_list(hProp);
    return done("FreePropertyList", SSL_OK);
}
