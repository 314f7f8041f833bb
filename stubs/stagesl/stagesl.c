/*
 * Plain stand-in for stagesl.dll, the vendor's native library, and for the Java application
 * ("Stage") behind it, which can't be had here. Built into libstagesl.so, which Mono loads for
 * DllImport("stagesl.dll"). It exports the five cdecl entries that StageSL declares. Stage here
 * only answers a few calls from their arguments:
 *   concat       the arguments joined, as a string
 *   parseInt     the first argument as an int; parseDouble: as a double
 *   newObject    a new Java object address
 *   log          writes the arguments to stderr and returns a null object
 * Errors are written to stderr, the "system log" that StageSL's messages point to.
 */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>
#include <limits.h>

/* The numbers of stagesldemo.ValueType. */
enum { TYPE_ERROR, TYPE_STRING, TYPE_WSTRING, TYPE_INT4, TYPE_FLOAT8, TYPE_OBJECT_GLOBAL, TYPE_OBJECT_LOCAL };

typedef struct { int32_t type; int64_t value; } ij_value_t;

static int running;
static int64_t next_object = 0x10000;

static ij_value_t make_value(int32_t type, int64_t value)
{
    ij_value_t v = { type, value };
    return v;
}

static ij_value_t error(const char *reason, const char *name)
{
    fprintf(stderr, "stagesl: %s%s\n", reason, name ? name : "");
    return make_value(TYPE_ERROR, 0);
}

/* Copies a TYPE_WSTRING argument (UTF-16, 16-bit units) into a new UTF-8 string. */
static char *utf8_of(const ij_value_t *arg)
{
    const uint16_t *units = (const uint16_t *)(intptr_t)arg->value;
    size_t in_left = 0, out_left;
    while (units[in_left]) in_left++;
    in_left *= 2;
    out_left = in_left * 2 + 1;
    char *out = calloc(out_left, 1), *in = (char *)units, *at = out;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    iconv(cd, &in, &in_left, &at, &out_left);
    iconv_close(cd);
    return out;
}

static ij_value_t parse_number(const char *name, int argc, char **args, int is_int)
{
    char *end;
    if (argc < 1 || !*args[0]) return error("not a number for ", name);
    errno = 0;
    if (is_int) {
        long n = strtol(args[0], &end, 10);
        if (!*end && !errno && n >= INT32_MIN && n <= INT32_MAX) return make_value(TYPE_INT4, n);
    } else {
        double d = strtod(args[0], &end);
        int64_t bits;
        memcpy(&bits, &d, sizeof bits);
        if (!*end && !errno) return make_value(TYPE_FLOAT8, bits);
    }
    return error("not a number for ", name);
}

static ij_value_t run(const char *name, int argc, char **args)
{
    if (!strcmp(name, "concat")) {
        size_t size = 1;
        for (int i = 0; i < argc; i++) size += strlen(args[i]);
        char *joined = calloc(size, 1);
        for (int i = 0; i < argc; i++) strcat(joined, args[i]);
        return make_value(TYPE_STRING, (intptr_t)joined);
    }
    if (!strcmp(name, "parseInt")) return parse_number(name, argc, args, 1);
    if (!strcmp(name, "parseDouble")) return parse_number(name, argc, args, 0);
    if (!strcmp(name, "newObject")) return make_value(TYPE_OBJECT_GLOBAL, next_object += 16);
    if (!strcmp(name, "log")) {
        for (int i = 0; i < argc; i++) fprintf(stderr, "%s%s", i ? " " : "stagesl log: ", args[i]);
        fprintf(stderr, "\n");
        return make_value(TYPE_OBJECT_LOCAL, 0);
    }
    return error("unknown method: ", name);
}

static ij_value_t call(const char *name, int argc, const ij_value_t *argv)
{
    if (!running) return error("Stage is not running; cannot call ", name);
    if (!name) return error("no method name", NULL);
    char **args = calloc(argc + 1, sizeof *args);
    for (int i = 0; i < argc; i++) args[i] = utf8_of(&argv[i]);
    ij_value_t result = run(name, argc, args);
    for (int i = 0; i < argc; i++) free(args[i]);
    free(args);
    return result;
}

void destroyValue(ij_value_t value)
{
    if (value.type == TYPE_STRING) free((char *)(intptr_t)value.value);
}

ij_value_t launch(const char *commandline)
{
    if (!commandline || !*commandline) {
        fprintf(stderr, "stagesl: launch failed: empty command line\n");
        return make_value(TYPE_INT4, 1);
    }
    running = 1;
    return make_value(TYPE_INT4, 0);
}

ij_value_t synchCallArgs(const char *name, int argc, const ij_value_t *argv)
{
    return call(name, argc, argv);
}

/* Stage would run the call later; here it runs now and only its error is reported. */
ij_value_t asynchCallArgs(const char *name, int argc, const ij_value_t *argv, void *reserved)
{
    ij_value_t result = call(name, argc, argv);
    (void)reserved;
    if (result.type == TYPE_ERROR) return result;
    destroyValue(result);
    return make_value(TYPE_INT4, 0);
}

ij_value_t shutdown(void)
{
    if (!running) return error("Stage is not running; cannot shut down", NULL);
    running = 0;
    return make_value(TYPE_INT4, 0);
}
