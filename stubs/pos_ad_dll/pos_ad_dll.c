/* Stand-in for the scale device library pos_ad_dll.dll, built into libpos_ad_dll.so.
 * The scale's state lives in a text file named by pos.ini ([Config] ScaleState):
 * "code weight tare lamps", e.g. "240 1.234 0.000 1". code is what read_standard_stdcall
 * returns (240 a reading, -1 underload, -2 overload); lamps are the status bits
 * (0x01 stable, 0x02 zero, 0x04 tare). The tare, clear and zero calls change that state. */
#include <stdio.h>
#include <string.h>

struct scale { int code; double weight, tare; int lamps; };

static int state_path(char *path, size_t size)
{
    char line[512];
    FILE *ini = fopen("pos.ini", "r");
    int found = 0;
    if (!ini) return 0;
    while (!found && fgets(line, sizeof line, ini))
        if (strncmp(line, "ScaleState=", 11) == 0) {
            line[strcspn(line, "\r\n")] = 0;
            snprintf(path, size, "%s", line + 11);
            found = path[0] != 0;
        }
    fclose(ini);
    return found;
}

static int load(struct scale *s)
{
    char path[512];
    FILE *f;
    int n;
    if (!state_path(path, sizeof path) || !(f = fopen(path, "r"))) return 0;
    n = fscanf(f, "%d %lf %lf %d", &s->code, &s->weight, &s->tare, &s->lamps);
    fclose(f);
    return n == 4;
}

static int save(const struct scale *s)
{
    char path[512];
    FILE *f;
    if (!state_path(path, sizeof path) || !(f = fopen(path, "w"))) return -1;
    fprintf(f, "%d %.3f %.3f %d\n", s->code, s->weight, s->tare, s->lamps);
    fclose(f);
    return 0;
}

/* Fills the 32-byte buffer: status bits in byte 0, the net weight as 6 characters in bytes 1-6,
 * the tare as 6 characters in bytes 9-14. */
int read_standard_stdcall(unsigned char *buffer)
{
    struct scale s;
    char text[16];
    if (!load(&s)) return 0;
    memset(buffer, ' ', 32);
    buffer[0] = (unsigned char)s.lamps;
    snprintf(text, sizeof text, "%6.3f", s.weight);
    memcpy(buffer + 1, text, 6);
    snprintf(text, sizeof text, "%6.3f", s.tare);
    memcpy(buffer + 9, text, 6);
    return s.code;
}

/* Tare: the load on the scale becomes the tare and the net weight 0. */
int tare_stdcall(void)
{
    struct scale s;
    if (!load(&s)) return -1;
    s.tare += s.weight;
    s.weight = 0;
    s.lamps |= 0x04;
    return save(&s);
}

/* Clear tare: the tare goes back into the net weight. */
int clear_tare_stdcall(void)
{
    struct scale s;
    if (!load(&s)) return -1;
    s.weight += s.tare;
    s.tare = 0;
    s.lamps &= ~0x04;
    return save(&s);
}

/* Zero: the scale reads 0 and lights the zero lamp. */
int zero_stdcall(void)
{
    struct scale s;
    if (!load(&s)) return -1;
    s.weight = 0;
    s.lamps |= 0x02;
    return save(&s);
}
