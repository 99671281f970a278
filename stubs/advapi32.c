/*
 * Stand-in for the Windows registry, which these machines lack. Mono loads it for "Advapi32.dll"
 * (built as libAdvapi32.so beside each program). It exports only the five calls that
 * TelsaVio.Registry makes, with its narrow string signatures, and keeps keys and values in one
 * plain text file in .reg style: the path in REGISTRY_STUB_FILE, else registry.reg in the working
 * directory. Every call reads the file anew and every change writes it back.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define KEY_QUERY_VALUE 0x0001
#define KEY_SET_VALUE 0x0002
#define REG_DWORD 4
#define REG_CREATED_NEW_KEY 1
#define REG_OPENED_EXISTING_KEY 2
#define HANDLE_BASE 0x1000

typedef struct { char *name; int32_t type; int32_t size; unsigned char *data; } value_t;
typedef struct { char *path; int count; value_t *values; } key_t_;
typedef struct { char *path; uint32_t access; } handle_t_;

static key_t_ *keys;
static int nkeys;
static handle_t_ *handles;
static int nhandles;

static const char *roots[] = { "HKEY_CLASSES_ROOT", "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKEY_USERS" };

static const char *file_name(void)
{
  const char *f = getenv("REGISTRY_STUB_FILE");
  return (f && *f) ? f : "registry.reg";
}

static void clear(void)
{
  for (int k = 0; k < nkeys; k++) {
    for (int v = 0; v < keys[k].count; v++) {
      free(keys[k].values[v].name);
      free(keys[k].values[v].data);
    }
    free(keys[k].values);
    free(keys[k].path);
  }
  free(keys);
  keys = NULL;
  nkeys = 0;
}

static key_t_ *find_key(const char *path)
{
  for (int k = 0; k < nkeys; k++)
    if (strcasecmp(keys[k].path, path) == 0) return &keys[k];
  return NULL;
}

static key_t_ *add_key(const char *path)
{
  keys = realloc(keys, (nkeys + 1) * sizeof *keys);
  keys[nkeys] = (key_t_) { strdup(path), 0, NULL };
  return &keys[nkeys++];
}

static value_t *find_value(key_t_ *key, const char *name)
{
  for (int v = 0; v < key->count; v++)
    if (strcasecmp(key->values[v].name, name) == 0) return &key->values[v];
  return NULL;
}

static void set_value(key_t_ *key, const char *name, int32_t type, const unsigned char *data, int32_t size)
{
  value_t *value = find_value(key, name);
  if (!value) {
    key->values = realloc(key->values, (key->count + 1) * sizeof *key->values);
    value = &key->values[key->count++];
    *value = (value_t) { strdup(name), 0, 0, NULL };
  }
  free(value->data);
  value->type = type;
  value->size = size;
  value->data = malloc(size > 0 ? size : 1);
  if (size > 0) memcpy(value->data, data, size);
}

/* Reads lines [KEY], "Name"=dword:hhhhhhhh and "Name"=hex(T):hh,hh,... ; @ names the default value. */
static void load(void)
{
  clear();
  FILE *f = fopen(file_name(), "r");
  if (!f) return;
  char line[4096];
  key_t_ *key = NULL;
  while (fgets(line, sizeof line, f)) {
    line[strcspn(line, "\r\n")] = 0;
    if (line[0] == '[') {
      char *end = strchr(line, ']');
      if (end) *end = 0;
      key = find_key(line + 1);
      if (!key) key = add_key(line + 1);
      continue;
    }
    if (!key || (line[0] != '"' && line[0] != '@')) continue;
    char *name = line, *data;
    if (line[0] == '"') {
      name = line + 1;
      char *end = strchr(name, '"');
      if (!end || end[1] != '=') continue;
      *end = 0;
      data = end + 2;
    } else {
      name[0] = 0;
      data = line + 2;
    }
    if (strncasecmp(data, "dword:", 6) == 0) {
      uint32_t dword = (uint32_t) strtoul(data + 6, NULL, 16);
      set_value(key, name, REG_DWORD, (unsigned char *) &dword, sizeof dword);
    } else if (strncasecmp(data, "hex(", 4) == 0) {
      char *p;
      int32_t type = (int32_t) strtol(data + 4, &p, 16);
      unsigned char bytes[2048];
      int32_t size = 0;
      p = strchr(p, ':');
      while (p && size < (int32_t) sizeof bytes) {
        char *next;
        long b = strtol(p + 1, &next, 16);
        if (next == p + 1) break;
        bytes[size++] = (unsigned char) b;
        p = strchr(next, ',');
      }
      set_value(key, name, type, bytes, size);
    }
  }
  fclose(f);
}

static void save(void)
{
  FILE *f = fopen(file_name(), "w");
  if (!f) return;
  fputs("Windows Registry Editor Version 5.00\n"
        "; Stand-in for the Windows registry (stubs/advapi32.c). Seed a number under its key as\n"
        "; \"Name\"=dword:000004b0 (hexadecimal); key and value names are case-insensitive.\n", f);
  for (int k = 0; k < nkeys; k++) {
    fprintf(f, "\n[%s]\n", keys[k].path);
    for (int v = 0; v < keys[k].count; v++) {
      value_t *value = &keys[k].values[v];
      if (value->name[0]) fprintf(f, "\"%s\"=", value->name);
      else fputs("@=", f);
      if (value->type == REG_DWORD && value->size == 4) {
        uint32_t dword;
        memcpy(&dword, value->data, 4);
        fprintf(f, "dword:%08x\n", dword);
      } else {
        fprintf(f, "hex(%x):", value->type);
        for (int b = 0; b < value->size; b++) fprintf(f, b ? ",%02x" : "%02x", value->data[b]);
        fputc('\n', f);
      }
    }
  }
  fclose(f);
}

/* A key exists when it is a root, stands in the file, or lies above a key that does. */
static int key_exists(const char *path)
{
  if (!strchr(path, '\\')) return 1;
  size_t len = strlen(path);
  for (int k = 0; k < nkeys; k++)
    if (strncasecmp(keys[k].path, path, len) == 0 && (keys[k].path[len] == 0 || keys[k].path[len] == '\\'))
      return 1;
  return 0;
}

static handle_t_ *find_handle(uint32_t hKey)
{
  uint32_t i = hKey - HANDLE_BASE;
  if (hKey < HANDLE_BASE || i >= (uint32_t) nhandles || !handles[i].path) return NULL;
  return &handles[i];
}

/* The full path of hKey's subkey, or NULL for an unknown handle; *access gets hKey's rights. */
static char *resolve(uint32_t hKey, const char *sub, uint32_t *access)
{
  const char *base;
  if (hKey >= 0x80000000u && hKey - 0x80000000u < sizeof roots / sizeof *roots) {
    base = roots[hKey - 0x80000000u];
    *access = KEY_QUERY_VALUE | KEY_SET_VALUE;
  } else {
    handle_t_ *h = find_handle(hKey);
    if (!h) return NULL;
    base = h->path;
    *access = h->access;
  }
  if (!sub) sub = "";
  while (*sub == '\\') sub++;
  char *path = malloc(strlen(base) + strlen(sub) + 2);
  sprintf(path, *sub ? "%s\\%s" : "%s", base, sub);
  size_t len = strlen(path);
  while (len && path[len - 1] == '\\') path[--len] = 0;
  return path;
}

static uint32_t new_handle(char *path, uint32_t access)
{
  int i = 0;
  while (i < nhandles && handles[i].path) i++;
  if (i == nhandles) handles = realloc(handles, ++nhandles * sizeof *handles);
  handles[i] = (handle_t_) { path, access };
  return HANDLE_BASE + (uint32_t) i;
}

/* The key path of an opened handle that holds the right, with the file loaded. */
static int32_t open_path(uint32_t hKey, uint32_t right, char **path)
{
  uint32_t access;
  *path = resolve(hKey, NULL, &access);
  if (!*path) return ERROR_INVALID_HANDLE;
  if (!(access & right)) {
    free(*path);
    return ERROR_ACCESS_DENIED;
  }
  load();
  return ERROR_SUCCESS;
}

uint32_t RegOpenKeyEx(uint32_t hKey, const char *lpSubKey, uint32_t ulOptions, uint32_t samDesired, uint32_t *phkResult)
{
  uint32_t access;
  char *path = resolve(hKey, lpSubKey, &access);
  if (!path) return ERROR_INVALID_HANDLE;
  load();
  if (!key_exists(path)) {
    free(path);
    return ERROR_FILE_NOT_FOUND;
  }
  *phkResult = new_handle(path, samDesired);
  return ERROR_SUCCESS;
}

int32_t RegCreateKeyEx(uint32_t hKey, const char *lpSubKey, int32_t Reserved, const char *lpClass, int32_t dwOptions,
                       uint32_t samDesired, int32_t lpSecurityAttributes, uint32_t *phkResult, int32_t *lpdwDisposition)
{
  uint32_t access;
  char *path = resolve(hKey, lpSubKey, &access);
  if (!path) return ERROR_INVALID_HANDLE;
  load();
  int32_t disposition = REG_OPENED_EXISTING_KEY;
  if (!key_exists(path)) {
    add_key(path);
    save();
    disposition = REG_CREATED_NEW_KEY;
  }
  if (lpdwDisposition) *lpdwDisposition = disposition;
  *phkResult = new_handle(path, samDesired);
  return ERROR_SUCCESS;
}

int32_t RegQueryValueEx(uint32_t hKey, const char *lpValueName, uint32_t lpReserved, int32_t *lpType,
                        unsigned char *lpData, int32_t *lpcbData)
{
  char *path;
  int32_t status = open_path(hKey, KEY_QUERY_VALUE, &path);
  if (status != ERROR_SUCCESS) return status;
  key_t_ *key = find_key(path);
  free(path);
  value_t *value = key ? find_value(key, lpValueName ? lpValueName : "") : NULL;
  if (!value) return ERROR_FILE_NOT_FOUND;
  if (lpType) *lpType = value->type;
  int32_t room = lpcbData ? *lpcbData : 0;
  if (lpcbData) *lpcbData = value->size;
  if (!lpData) return ERROR_SUCCESS;
  if (room < value->size) return ERROR_MORE_DATA;
  memcpy(lpData, value->data, value->size);
  return ERROR_SUCCESS;
}

int32_t RegSetValueEx(uint32_t hKey, const char *lpValueName, int32_t Reserved, int32_t dwType,
                      const unsigned char *lpData, int32_t cbData)
{
  char *path;
  int32_t status = open_path(hKey, KEY_SET_VALUE, &path);
  if (status != ERROR_SUCCESS) return status;
  key_t_ *key = find_key(path);
  if (!key) key = add_key(path);
  free(path);
  set_value(key, lpValueName ? lpValueName : "", dwType, lpData, cbData);
  save();
  return ERROR_SUCCESS;
}

int32_t RegCloseKey(uint32_t hKey)
{
  handle_t_ *h = find_handle(hKey);
  if (!h) return ERROR_INVALID_HANDLE;
  free(h->path);
  h->path = NULL;
  return ERROR_SUCCESS;
}
