/* Stand-in for winmm.dll's mciSendStringA, the sound recorder that src/SpeakComment.cs drives
   ("open new Type waveaudio Alias recsound", "record recsound", "save recsound \"<path>\"", "close recsound ").
   This machine has no microphone: "save" writes one second of silence as a valid WAV file (8 kHz, 16-bit mono)
   at the path, quotes stripped and '\' turned into '/'. Every other command succeeds and does nothing.
   Built by src/DjJoox.csproj with gcc as libwinmm.so; Mono finds it for "winmm.dll". Returns 0 on success. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>

static void put32(unsigned char *p, uint32_t v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }
static void put16(unsigned char *p, uint16_t v) { p[0] = v; p[1] = v >> 8; }

static int save_silence(const char *path)
{
    enum { RATE = 8000, BYTES = RATE * 2 };
    unsigned char h[44];
    static unsigned char data[BYTES];
    FILE *f;
    memcpy(h, "RIFF", 4); put32(h + 4, 36 + BYTES); memcpy(h + 8, "WAVEfmt ", 8);
    put32(h + 16, 16); put16(h + 20, 1); put16(h + 22, 1); put32(h + 24, RATE); put32(h + 28, RATE * 2);
    put16(h + 32, 2); put16(h + 34, 16); memcpy(h + 36, "data", 4); put32(h + 40, BYTES);
    if (!(f = fopen(path, "wb"))) return 1;
    int ok = fwrite(h, 1, sizeof h, f) == sizeof h && fwrite(data, 1, BYTES, f) == BYTES;
    return (fclose(f) == 0 && ok) ? 0 : 1;
}

int mciSendStringA(const char *command, char *returnString, int returnLength, int hwndCallback)
{
    char path[4096];
    const char *p;
    size_t n = 0;
    (void)returnString; (void)returnLength; (void)hwndCallback;
    if (!command || strncasecmp(command, "save ", 5) != 0) return 0;
    p = command + 5;
    while (*p == ' ') p++;
    while (*p && *p != ' ') p++;            /* the alias */
    while (*p == ' ') p++;
    for (; *p && n < sizeof path - 1; p++)
        if (*p != '"') path[n++] = (*p == '\\') ? '/' : *p;
    while (n > 0 && path[n - 1] == ' ') n--;
    path[n] = 0;
    return n ? save_silence(path) : 1;
}
