/*
 * Stand-in for the cube (the device): a pseudo-terminal linked as /dev/ttyUSB0 that answers the
 * packets of shared/PROTOCOL.md, in 7-byte or 11-byte form alike, from the state it keeps: each
 * face's cells 0..7 and centre, and the records. It prints every packet it receives, one line each.
 *
 * Usage: cube [INDEX:SLOT=VALUE ...]   sets record SLOT (0..5) of record index INDEX (0..7)
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

#define LINK "/dev/ttyUSB0"

/* Each face's own colour (Green, Blue, White, Yellow, Red, Orange), and the cell that the first
   field of a sensing frame holds. */
static const int own_color[6] = { 2, 3, 7, 4, 1, 6 };
static const int start_cell[6] = { 6, 0, 6, 4, 6, 4 };

static int cells[6][8];
static int centre[6];
static long records[8][6];
static int master;

static void init_colors(void)
{
    for (int f = 0; f < 6; f++) {
        centre[f] = own_color[f];
        for (int c = 0; c < 8; c++) cells[f][c] = own_color[f];
    }
}

static void reply(const unsigned char *frame, int length)
{
    if (write(master, frame, length) != length) perror("cube: write");
}

static void sensing_reply(int face)
{
    unsigned char frame[21] = { 0 };

    if (face < 6) {
        frame[1] = face << 5 | 28;
        for (int k = 0; k < 8; k++)
            frame[2 + k / 2] |= cells[face][(start_cell[face] + k) % 8] << (k % 2 == 0 ? 4 : 0);
        frame[6] = 0x5A;
        reply(frame, 7);
    } else if (face == 7) {
        frame[1] = 7 << 5 | 28;
        for (int f = 0; f < 6; f++) {
            long fields = 0;
            for (int k = 0; k < 8; k++)
                fields |= (long)(cells[f][(start_cell[f] + k) % 8] & 7) << (21 - 3 * k);
            frame[2 + 3 * f] = fields >> 16;
            frame[3 + 3 * f] = fields >> 8;
            frame[4 + 3 * f] = fields;
        }
        frame[20] = 0x5A;
        reply(frame, 21);
    }
}

/* A rotation report: each turned face's code becomes 3 (clockwise) or 11 (counter-clockwise). */
static void rotation_reply(const unsigned char *p)
{
    unsigned char frame[7] = { 0, 7, 1, 0, 0, 0, 0x5A };

    for (int f = 0; f < 6; f++) {
        int shift = f % 2 == 0 ? 4 : 0;
        int code = p[1 + f / 2] >> shift & 0x0F;
        if (code != 0) {
            frame[3 + f / 2] |= (code < 8 ? 3 : 11) << shift;
            printf(" face %d code %d", f, code);
        }
    }
    reply(frame, 7);
}

/* The six record frames go out as one stream, 30 ms apart in pieces cut one byte before each
   frame's end after the first, as a serial line may hand them over: each piece but the last holds
   one frame's end and the next frame's first six bytes. */
static void records_reply(int index)
{
    unsigned char frames[6 * 7];
    int size = sizeof frames;

    if (index >= 8) return;
    for (int slot = 0; slot < 6; slot++) {
        long v = records[index][slot];
        unsigned char frame[7] = { 0, 9, slot, v >> 16, v >> 8, v, 0x5A };
        memcpy(frames + 7 * slot, frame, 7);
    }
    for (int at = 0, end = 13; at < size; at = end, end += 7) {
        reply(frames + at, (end < size ? end : size) - at);
        usleep(30000);
    }
}

/* Handles one packet: index byte b and parameters p[0..3]. */
static void handle(int b, const unsigned char *p)
{
    int index = b & 0x1F, face = b >> 5;

    if (index == 28) {
        printf("SensingRequest face %d\n", face);
        sensing_reply(face);
    } else if (index == 11) {
        printf("WriteCellColor face %d:", face);
        for (int c = 0; c < 8; c++) {
            int color = p[c / 2] >> (c % 2 == 0 ? 4 : 0) & 0x0F;
            printf(" %d", color);
            if (color != 8 && face < 6) cells[face][c] = color;   /* 8: Skip */
        }
        printf("\n");
    } else if (index == 9) {
        printf("WriteCenterColor face %d colour %d\n", face, p[0]);
        if (face < 6) centre[face] = p[0];
    } else if (index == 12) {
        printf("WritePosDirTor face %d position %d direction %d torque %d\n", face, p[0], p[1], p[2]);
    } else if (index == 8 && face == 7) {
        printf("WriteGetRecord index %d\n", p[0]);
        records_reply(p[0]);
    } else if (index == 7 && p[0] == 2) {
        printf("SetInitColor\n");
        init_colors();
    } else if (index == 7 && (p[0] == 1 || p[0] == 3)) {
        printf(p[0] == 1 ? "WriteRotateLED (colours only):" : "WriteRotateFace (motor):");
        rotation_reply(p);
        printf("\n");
    } else if (index == 0 && p[0] == 11) {
        printf("SetMenu menu %d depth %d\n", p[1], p[2]);
    } else if (index == 0 && p[0] == 30) {
        printf("Set%sMode %d\n", p[1] == 3 ? "Play" : "User", p[2]);
    } else {
        printf("unknown packet\n");
    }
}

static void stop(int signal)
{
    unlink(LINK);
    _exit(0);
}

int main(int argc, char **argv)
{
    unsigned char buffer[512];
    int length = 0, slave, index, slot;
    long value;
    struct termios raw;

    for (int i = 1; i < argc; i++) {
        if (sscanf(argv[i], "%d:%d=%ld", &index, &slot, &value) != 3 || index < 0 || index > 7 || slot < 0 || slot > 5) {
            fprintf(stderr, "usage: cube [INDEX:SLOT=VALUE ...]\n");
            return 2;
        }
        records[index][slot] = value;
    }
    init_colors();

    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) { perror("cube: pty"); return 1; }
    /* The cube keeps the other end open, so the link stays usable while the program closes it. */
    slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);

    unlink(LINK);
    if (symlink(ptsname(master), LINK)) { perror("cube: " LINK); return 1; }
    signal(SIGINT, stop);
    signal(SIGTERM, stop);
    setvbuf(stdout, NULL, _IOLBF, 0);
    printf("cube: %s -> %s\n", LINK, ptsname(master));

    for (;;) {
        ssize_t n = read(master, buffer + length, sizeof buffer - length);
        if (n <= 0) { perror("cube: read"); stop(0); }
        length += n;

        int at = 0;
        while (length - at >= 7) {
            if (buffer[at] != 0 || buffer[at + 6] != 0x5A) { at++; continue; }
            int size = length - at >= 11 && memcmp(buffer + at + 7, "\x07\xFD\xFE\xFE", 4) == 0 ? 11 : 7;
            for (int i = 0; i < size; i++) printf("%02X ", buffer[at + i]);
            printf("(%d bytes) ", size);
            handle(buffer[at + 1], buffer + at + 2);
            at += size;
        }
        memmove(buffer, buffer + at, length - at);
        length -= at;
    }
}
