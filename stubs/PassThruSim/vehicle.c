/* Stands in for the vehicle behind the simulated PassThru device: one engine ECU whose answers come from the
   state below (VIN, stored and pending DTCs, live PIDs, data identifiers, memory, security access). Clears and
   writes change that state for the life of the process; veh_reset() brings back the first state. */
#include <stdio.h>
#include <string.h>
#include "passthrusim.h"

#define KEY_OF(s) ((uint16_t)(((s) ^ 0x5A3C) + 0x1234))   /* the key the ECU expects for a seed (0x27) */
#define LID 0x10000u                                       /* marks 8-bit local identifiers (0x1A/0x21/0x3B) */

typedef struct { uint32_t id; int len; uint8_t d[68]; } rec_t;
static rec_t recs[192];
static int nrecs, ready;
static uint8_t vin[17], mem[65536];
static uint16_t stored[8], pending[8], dist_mil, dist_clr, min_mil, min_clr, seed, seeds;
static int nstored, npending, unlocked, seedsub;

/* Lengths of the OBD-on-UDS ITIDs (F8xx) as the decoders of folder 001 read them: {first, last, length}. */
static const uint16_t itids[][3] = {
    {0xF801,0xF801,1},{0xF803,0xF803,1},{0xF804,0xF804,16},{0xF805,0xF805,1},{0xF806,0xF806,4},{0xF807,0xF807,1},
    {0xF808,0xF808,32},{0xF809,0xF809,1},{0xF80A,0xF80A,20},{0xF80B,0xF80B,32},{0xF80C,0xF80C,1},{0xF80D,0xF80D,17},
    {0xF80E,0xF80E,1},{0xF80F,0xF80F,17},{0xF810,0xF810,1},{0xF811,0xF811,11},{0xF812,0xF812,2},{0xF813,0xF813,12},
    {0xF814,0xF815,2},{0xF816,0xF816,32},{0xF817,0xF818,16},{0xF819,0xF81A,24},{0xF81B,0xF81B,16},{0xF81C,0xF81C,24},
    {0xF81D,0xF81D,32},{0xF81E,0xF81E,16},{0xF81F,0xF81F,32},{0xF821,0xF821,40},{0xF822,0xF822,24},{0xF823,0xF823,48},
    {0xF824,0xF829,16},{0xF841,0xF841,8},{0xF842,0xF842,16},{0xF843,0xF843,8},{0xF844,0xF845,16},{0xF846,0xF846,28},
    {0xF847,0xF848,24},{0xF849,0xF849,16},{0xF850,0xF850,24},{0xF851,0xF852,8},{0xF853,0xF853,16},{0xF854,0xF85B,32},
    {0xF861,0xF862,68},{0xF863,0xF866,34},{0xF867,0xF868,68},{0xF869,0xF86C,34},{0xF86D,0xF876,68},{0xF877,0xF877,36},
    {0xF878,0xF878,4},{0xF501,0xF501,6}};
/* Identification strings: UDS data identifiers and KWP local identifiers (LID|n). */
static const struct { uint32_t id; const char *s; } texts[] = {
    {0xF187,"05150000AA"},{0xF188,"SIMSTRAT-A1"},{0xF18A,"SIMVENDOR"},{0xF18C,"100001"},{0xF191,"HW-0001"},
    {0xF195,"1.00"},{0xF197,"ENGINE"},{0xF804,"SIMCALID0000001"},{0xF80A,"ECM-EngineControl"},
    {LID|0x83,"23710-SIM0A"},{LID|0x87,"05150000AA"},{LID|0x88,"SIMSTRAT-A1"},{LID|0x8A,"SIMVENDOR"},
    {LID|0x8C,"100001"}};

static rec_t *rec(uint32_t id) {
    for (int i = 0; i < nrecs; i++) if (recs[i].id == id) return &recs[i];
    return NULL;
}
static rec_t *add(uint32_t id, int len) {
    rec_t *r = &recs[nrecs++];
    r->id = id; r->len = len;
    for (int i = 0; i < len; i++) r->d[i] = (uint8_t)((id + i) % 16);   /* counters and values of the first state */
    return r;
}

void veh_reset(void) {
    nrecs = 0;
    for (unsigned i = 0; i < sizeof itids / sizeof itids[0]; i++)
        for (uint32_t d = itids[i][0]; d <= itids[i][1]; d++) add(d, itids[i][2]);
    for (uint32_t l = 0x80; l <= 0x8F; l++) sprintf((char *)add(LID | l, 8)->d, "SIMID-%02X", l);
    sprintf((char *)add(LID | 0x10, 11)->d, "SIM-DATA-10");
    sprintf((char *)add(LID | 0xFE, 11)->d, "SIM-DATA-FE");
    /* Chrysler service reminder (odometer) in units of 8.192 miles: local identifier A0, data identifier F1A0. */
    add(LID | 0xA0, 2)->d[0] = 0x04; rec(LID | 0xA0)->d[1] = 0x00;
    add(0xF1A0, 2)->d[0] = 0x04; rec(0xF1A0)->d[1] = 0x00;
    for (unsigned i = 0; i < sizeof texts / sizeof texts[0]; i++) {
        rec_t *r = rec(texts[i].id);
        if (!r) r = add(texts[i].id, 0);
        if (texts[i].id != 0xF80A && texts[i].id != 0xF804) r->len = (int)strlen(texts[i].s);
        memset(r->d, 0, sizeof r->d);
        memcpy(r->d, texts[i].s, strlen(texts[i].s));
    }
    rec(0xF810)->d[0] = 0x01;
    memcpy(vin, "1E4SM58NXAB100001", 17);
    stored[0] = 0x0300; stored[1] = 0x0171; nstored = 2;   /* P0300, P0171 */
    pending[0] = 0x0420; npending = 1;                      /* P0420 */
    dist_mil = 120; dist_clr = 3400; min_mil = 95; min_clr = 2900;
    for (int i = 0; i < 65536; i++) mem[i] = (uint8_t)(i * 31 + 7);
    unlocked = seedsub = 0;
    ready = 1;
}

/* Mode 01 PID data (also the F4xx data identifiers); -1 when the PID is not supported. */
static int pid_data(int p, uint8_t *o) {
    if (p % 0x20 == 0) {                                  /* supported-PID bitmaps 00, 20, 40 ... */
        uint8_t t[8]; memset(o, 0, 4);
        for (int i = 1; i <= 32 && p + i <= 0xFF; i++)
            if (pid_data(p + i, t) >= 0) o[(i - 1) / 8] |= (uint8_t)(0x80 >> ((i - 1) % 8));
        return (p == 0 || o[0] | o[1] | o[2] | o[3]) ? 4 : -1;
    }
    int v;
    switch (p) {
    case 0x01: o[0] = (uint8_t)((nstored ? 0x80 : 0) | nstored); o[1] = 0x07; o[2] = 0x65; o[3] = 0x00; return 4;
    case 0x03: o[0] = 0x02; o[1] = 0x00; return 2;
    case 0x04: o[0] = 0x33; return 1;                     /* load 20 % */
    case 0x05: o[0] = 90 + 40; return 1;                  /* coolant 90 C */
    case 0x0C: v = 750 * 4; o[0] = (uint8_t)(v >> 8); o[1] = (uint8_t)v; return 2;
    case 0x0D: o[0] = 0; return 1;
    case 0x0F: o[0] = 25 + 40; return 1;
    case 0x10: o[0] = 0x01; o[1] = 0x5E; return 2;
    case 0x11: o[0] = 0x26; return 1;
    case 0x1C: o[0] = 0x01; return 1;
    case 0x1F: o[0] = 0x04; o[1] = 0xB0; return 2;
    case 0x21: o[0] = (uint8_t)(dist_mil >> 8); o[1] = (uint8_t)dist_mil; return 2;
    case 0x2F: o[0] = 0x99; return 1;
    case 0x31: o[0] = (uint8_t)(dist_clr >> 8); o[1] = (uint8_t)dist_clr; return 2;
    case 0x33: o[0] = 101; return 1;
    case 0x42: o[0] = 0x37; o[1] = 0x78; return 2;
    case 0x46: o[0] = 20 + 40; return 1;
    case 0x4D: o[0] = (uint8_t)(min_mil >> 8); o[1] = (uint8_t)min_mil; return 2;
    case 0x4E: o[0] = (uint8_t)(min_clr >> 8); o[1] = (uint8_t)min_clr; return 2;
    }
    return -1;
}

/* Data identifier (0x22) contents; -1 when not supported. F4xx = mode 01 PIDs, Fx00/Fx20/... of F5 and F8 = bitmaps. */
static int did_data(uint16_t d, uint8_t *o) {
    int hi = d >> 8, lo = d & 0xFF;
    if (hi == 0xF4) return pid_data(lo, o);
    if ((hi == 0xF5 || hi == 0xF8) && lo % 0x20 == 0) {
        uint8_t t[68]; memset(o, 0, 4);
        for (int i = 1; i <= 32 && lo + i <= 0xFF; i++)
            if (did_data((uint16_t)(d + i), t) >= 0) o[(i - 1) / 8] |= (uint8_t)(0x80 >> ((i - 1) % 8));
        return (o[0] | o[1] | o[2] | o[3]) ? 4 : -1;
    }
    if (d == 0xF190 || d == 0xF802) { memcpy(o, vin, 17); return 17; }
    rec_t *r = rec(d);
    if (!r) return -1;
    memcpy(o, r->d, r->len);
    return r->len;
}

static int neg(uint8_t *r, int sid, int code) { r[0] = 0x7F; r[1] = (uint8_t)sid; r[2] = (uint8_t)code; return 3; }

/* Mode 03/07 answers: on CAN one message with a count byte, elsewhere one message per 3 DTCs (at least one). */
static int dtcs(int bus, int sid, uint16_t *c, int n, uint8_t resp[][4100], int *rlen) {
    if (bus == BUS_CAN) {
        uint8_t *r = resp[0]; r[0] = (uint8_t)(sid + 0x40); r[1] = (uint8_t)n;
        for (int i = 0; i < n; i++) { r[2 + 2 * i] = (uint8_t)(c[i] >> 8); r[3 + 2 * i] = (uint8_t)c[i]; }
        rlen[0] = 2 + 2 * n;
        return 1;
    }
    int m = 0;
    do {
        uint8_t *r = resp[m]; memset(r, 0, 7); r[0] = (uint8_t)(sid + 0x40);
        for (int i = 0; i < 3 && m * 3 + i < n; i++) { r[1 + 2 * i] = (uint8_t)(c[m * 3 + i] >> 8); r[2 + 2 * i] = (uint8_t)c[m * 3 + i]; }
        rlen[m++] = 7;
    } while (m * 3 < n && m < VEH_MAXRESP);
    return m;
}

/* Mode 09 answers: on CAN "49 t 01 data"; elsewhere the data padded in front to 4-byte pieces, "49 t n piece". */
static int mode9(int bus, int t, uint8_t resp[][4100], int *rlen) {
    uint8_t d[68]; int n;
    switch (t) {
    case 0x00: n = 4; d[0] = 0x54; d[1] = 0x40; d[2] = d[3] = 0; break;   /* infotypes 02 04 06 0A */
    case 0x02: memcpy(d, vin, 17); n = 17; break;
    case 0x04: n = did_data(0xF804, d); break;
    case 0x06: n = did_data(0xF806, d); break;
    case 0x0A: n = did_data(0xF80A, d); break;
    default: return -1;
    }
    if (bus == BUS_CAN || t == 0) {
        resp[0][0] = 0x49; resp[0][1] = (uint8_t)t; resp[0][2] = 0x01; memcpy(resp[0] + 3, d, n);
        if (bus == BUS_CAN && t == 0) { memmove(resp[0] + 2, resp[0] + 3, 4); rlen[0] = 6; } else rlen[0] = 3 + n;
        return 1;
    }
    int pad = (4 - n % 4) % 4, m = (n + pad) / 4;
    uint8_t p[72] = {0}; memcpy(p + pad, d, n);
    for (int i = 0; i < m && i < VEH_MAXRESP; i++) {
        resp[i][0] = 0x49; resp[i][1] = (uint8_t)t; resp[i][2] = (uint8_t)(i + 1); memcpy(resp[i] + 3, p + 4 * i, 4);
        rlen[i] = 7;
    }
    return m;
}

static void clear_codes(void) { nstored = npending = 0; dist_mil = dist_clr = min_mil = min_clr = 0; }

int veh_request(int bus, const uint8_t *q, int len, uint8_t resp[][4100], int *rlen) {
    if (!ready) veh_reset();
    if (len < 1) return 0;
    uint8_t *r = resp[0], sid = q[0];
    int n = 0, k;
    uint32_t a = 0, sz = 0;
    switch (sid) {
    case 0x01:                                            /* current data, up to 6 PIDs */
        r[n++] = 0x41;
        for (int i = 1; i < len && i <= 6; i++)
            if ((k = pid_data(q[i], r + n + 1)) >= 0) { r[n] = q[i]; n += k + 1; }
        if (len < 2) { rlen[0] = neg(r, sid, 0x13); return 1; }
        rlen[0] = n > 1 ? n : neg(r, sid, 0x31);
        return 1;
    case 0x03: return dtcs(bus, sid, stored, nstored, resp, rlen);
    case 0x07: return dtcs(bus, sid, pending, npending, resp, rlen);
    case 0x04: clear_codes(); r[0] = 0x44; rlen[0] = 1; return 1;
    case 0x09:
        if (len < 2) { rlen[0] = neg(r, sid, 0x13); return 1; }
        if ((k = mode9(bus, q[1], resp, rlen)) < 0) { rlen[0] = neg(r, sid, 0x31); return 1; }
        return k;
    case 0x14: clear_codes(); r[0] = 0x54; rlen[0] = 1; return 1;
    case 0x19:                                            /* 19 02 mask: DTC + status records */
        if (len < 3 || q[1] != 0x02) { rlen[0] = neg(r, sid, len < 3 ? 0x13 : 0x12); return 1; }
        r[n++] = 0x59; r[n++] = 0x02; r[n++] = 0xFF;
        for (int i = 0; i < nstored + npending; i++) {
            uint8_t st = i < nstored ? 0x09 : 0x04;
            uint16_t c = i < nstored ? stored[i] : pending[i - nstored];
            if (st & q[2]) { r[n++] = (uint8_t)(c >> 8); r[n++] = (uint8_t)c; r[n++] = 0; r[n++] = st; }
        }
        rlen[0] = n; return 1;
    case 0x10: unlocked = len > 1 && q[1] == 0x01 ? 0 : unlocked; r[0] = 0x50; r[1] = len > 1 ? q[1] : 0; rlen[0] = 2; return 1;
    case 0x11: unlocked = seedsub = 0; r[0] = 0x51; r[1] = len > 1 ? q[1] : 0; rlen[0] = 2; return 1;
    case 0x31:                                            /* routine control: start the crank angle relearn (0100) */
        if (len != 4) { rlen[0] = neg(r, sid, 0x13); return 1; }
        if (q[1] != 0x01 || q[2] != 0x01 || q[3] != 0x00) { rlen[0] = neg(r, sid, 0x31); return 1; }
        memcpy(r, "\x71\x01\x01\x00", 4); rlen[0] = 4; return 1;
    case 0x20: r[0] = 0x60; rlen[0] = 1; return 1;
    case 0x3E: if (len > 1 && (q[1] & 0x80)) return 0;
        r[0] = 0x7E; r[1] = 0; rlen[0] = len > 1 ? 2 : 1; return 1;
    case 0x81: r[0] = 0xC1; r[1] = 0xEF; r[2] = 0x8F; rlen[0] = 3; return 1;
    case 0x82: r[0] = 0xC2; rlen[0] = 1; return 1;
    case 0x1A: case 0x21: {                               /* KWP identification / local identifier */
        if (len != 2) { rlen[0] = neg(r, sid, 0x13); return 1; }
        rec_t *x = rec(LID | q[1]);
        if (!x && q[1] != 0x90) { rlen[0] = neg(r, sid, 0x31); return 1; }
        r[0] = (uint8_t)(sid + 0x40); r[1] = q[1];
        if (x) memcpy(r + 2, x->d, x->len); else memcpy(r + 2, vin, 17);
        rlen[0] = 2 + (x ? x->len : 17); return 1; }
    case 0x3B: {
        rec_t *x = rec(LID | (len > 1 ? q[1] : 0));
        if (len < 3 || len > 70 || (len > 1 && q[1] == 0x90 && len != 19)) { rlen[0] = neg(r, sid, 0x13); return 1; }
        if (!x && q[1] != 0x90) { rlen[0] = neg(r, sid, 0x31); return 1; }
        if (x) { x->len = len - 2; memcpy(x->d, q + 2, len - 2); } else memcpy(vin, q + 2, 17);
        r[0] = 0x7B; r[1] = q[1]; rlen[0] = 2; return 1; }
    case 0x22:                                            /* data identifiers, several per request */
        if (len < 3 || len % 2 == 0) { rlen[0] = neg(r, sid, 0x13); return 1; }
        r[n++] = 0x62;
        for (int i = 1; i + 1 < len && n < 4000; i += 2)
            if ((k = did_data((uint16_t)(q[i] << 8 | q[i + 1]), r + n + 2)) >= 0) { r[n] = q[i]; r[n + 1] = q[i + 1]; n += k + 2; }
        rlen[0] = n > 1 ? n : neg(r, sid, 0x31);
        return 1;
    case 0x2E: {
        uint8_t t[68];
        if (len < 4) { rlen[0] = neg(r, sid, 0x13); return 1; }
        uint16_t d = (uint16_t)(q[1] << 8 | q[2]);
        rec_t *x = rec(d);
        int vd = d == 0xF190 || d == 0xF802;
        if (!x && !vd) { rlen[0] = neg(r, sid, 0x31); return 1; }
        if (!unlocked) { rlen[0] = neg(r, sid, 0x33); return 1; }
        if (len - 3 != did_data(d, t)) { rlen[0] = neg(r, sid, 0x13); return 1; }
        memcpy(vd ? vin : x->d, q + 3, len - 3);
        r[0] = 0x6E; r[1] = q[1]; r[2] = q[2]; rlen[0] = 3; return 1; }
    case 0x23: case 0x3D: {                               /* read / write memory by address */
        int al = len > 1 ? q[1] & 0x0F : 0, sl = len > 1 ? q[1] >> 4 : 0;
        if (al < 1 || al > 4 || sl < 1 || sl > 4 || len < 2 + al + sl) { rlen[0] = neg(r, sid, len < 2 ? 0x13 : 0x31); return 1; }
        for (int i = 0; i < al; i++) a = a << 8 | q[2 + i];
        for (int i = 0; i < sl; i++) sz = sz << 8 | q[2 + al + i];
        if (sz == 0 || sz > 4000) { rlen[0] = neg(r, sid, 0x31); return 1; }
        if (sid == 0x23) {
            if (len != 2 + al + sl) { rlen[0] = neg(r, sid, 0x13); return 1; }
            r[0] = 0x63;
            for (uint32_t i = 0; i < sz; i++) r[1 + i] = mem[(a + i) & 0xFFFF];
            rlen[0] = 1 + (int)sz; return 1;
        }
        if (len != 2 + al + sl + (int)sz) { rlen[0] = neg(r, sid, 0x13); return 1; }
        if (!unlocked) { rlen[0] = neg(r, sid, 0x33); return 1; }
        for (uint32_t i = 0; i < sz; i++) mem[(a + i) & 0xFFFF] = q[2 + al + sl + i];
        r[0] = 0x7D; memcpy(r + 1, q + 1, 1 + al + sl); rlen[0] = 2 + al + sl; return 1; }
    case 0x27:                                            /* security access: odd = seed, even = key */
        if (len < 2) { rlen[0] = neg(r, sid, 0x13); return 1; }
        r[0] = 0x67; r[1] = q[1];
        if (q[1] & 1) {
            seed = unlocked ? 0 : (uint16_t)(0x3A5C + 0x1F3 * ++seeds);
            seedsub = unlocked ? 0 : q[1];
            r[2] = (uint8_t)(seed >> 8); r[3] = (uint8_t)seed; rlen[0] = 4; return 1;
        }
        if (!seedsub || q[1] != seedsub + 1) { rlen[0] = neg(r, sid, 0x24); return 1; }
        if (len != 4) { rlen[0] = neg(r, sid, 0x13); return 1; }
        seedsub = 0;
        if ((uint16_t)(q[2] << 8 | q[3]) != KEY_OF(seed)) { rlen[0] = neg(r, sid, 0x35); return 1; }
        unlocked = 1; rlen[0] = 2; return 1;
    }
    rlen[0] = neg(r, sid, 0x11);
    return 1;
}
