/* Stands in for a SAE J2534 (v04.04) PassThru device: exports the PassThru* API; behind it the simulated
   vehicle of vehicle.c answers on ISO15765 (with its indications), raw CAN (11/29-bit, ISO-TP frames), the
   K-line (ISO9141, ISO14230, after a five-baud or fast init) and J1850 VPW/PWM. Filters decide what reaches
   the receive queue. The environment variable PASSTHRUSIM_BUSES (read at each connect; default all) lists the
   buses the vehicle answers on: J1850VPW, J1850PWM, ISO9141, ISO14230, CAN11, CAN29. Every call goes to the
   device's text log (log.c). Not a real device. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "passthrusim.h"

#define API __attribute__((visibility("default")))
#define MAXCH 16
#define QCAP 256
#define MAXF 10
#define MAXCFG 48
#define ECU 0x10                        /* the ECU's node address (K-line, J1850, 29-bit CAN) */
#define RX_29 0x100
#define SIM_RESET_VEHICLE 0x7F530001u   /* vendor ioctl of this stand-in: the vehicle returns to its first state */

typedef struct { uint32_t type; PASSTHRU_MSG mask, pat, flow; } filt_t;
typedef struct {
    int used, buses, kinit, fn[MAXF], pn[MAXF], ncfg, qh, qn, outlen, outpos, outseq, out29, inlen, inpos, inseq;
    uint32_t id, proto, flags, baud, outid;
    filt_t f[MAXF];
    PASSTHRU_MSG per[MAXF], *q;
    SCONFIG cfg[MAXCFG];
    uint8_t out[4100], in[4100];        /* raw CAN: answer waiting for flow control, request being reassembled */
} chan_t;

static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
static chan_t ch[MAXCH];
static char lasterr[80] = "";
static int dev_open, ndevcfg;
static uint32_t next_ch = 2, prog_mv;
static SCONFIG devcfg[MAXCFG];
static struct timespec t0;

static int err(int code, const char *txt) { snprintf(lasterr, sizeof lasterr, "%s", txt); return code; }
static uint32_t be32(const uint8_t *d) { return (uint32_t)d[0] << 24 | d[1] << 16 | d[2] << 8 | d[3]; }
static void put32(uint8_t *d, uint32_t v) { d[0] = (uint8_t)(v >> 24); d[1] = (uint8_t)(v >> 16); d[2] = (uint8_t)(v >> 8); d[3] = (uint8_t)v; }
static chan_t *getch(uint32_t id) {
    for (int i = 0; i < MAXCH; i++) if (ch[i].used && ch[i].id == id) return &ch[i];
    return NULL;
}

static int fmatch(const filt_t *f, const uint8_t *d, uint32_t n) {
    if (n < f->mask.DataSize) return 0;
    for (uint32_t i = 0; i < f->mask.DataSize; i++)
        if ((d[i] & f->mask.Data[i]) != (f->pat.Data[i] & f->mask.Data[i])) return 0;
    return 1;
}
/* A message is delivered when a pass or flow-control filter matches it and no block filter does. */
static int passes(chan_t *c, const uint8_t *d, uint32_t n) {
    int ok = 0;
    for (int i = 0; i < MAXF; i++)
        if (c->fn[i] && fmatch(&c->f[i], d, n)) { if (c->f[i].type == 2) return 0; ok = 1; }
    return ok;
}
static void push(chan_t *c, uint32_t rx, const uint8_t *d, uint32_t n, uint32_t extra) {
    struct timespec t;
    if (c->qn == QCAP) { c->qh = (c->qh + 1) % QCAP; c->qn--; }
    PASSTHRU_MSG *m = &c->q[(c->qh + c->qn++) % QCAP];
    clock_gettime(CLOCK_MONOTONIC, &t);
    memset(m, 0, sizeof *m);
    m->ProtocolID = c->proto; m->RxStatus = rx; m->DataSize = n; m->ExtraDataIndex = extra;
    m->Timestamp = (uint32_t)((t.tv_sec - t0.tv_sec) * 1000000 + (t.tv_nsec - t0.tv_nsec) / 1000);
    memcpy(m->Data, d, n);
}

/* The CAN id the ECU answers from, or 0 when the id does not address it (or the bus is not fitted). */
static uint32_t ecu_resp_id(chan_t *c, uint32_t id, int is29) {
    if (!is29 && (c->buses & 16) && (id == 0x7DF || id == 0x7E0)) return 0x7E8;
    if (is29 && (c->buses & 32) && (id == 0x18DB33F1 || id == (0x18DA00F1 | ECU << 8))) return 0x18DAF100 | ECU;
    return 0;
}

static int iso15765_write(chan_t *c, const PASSTHRU_MSG *m) {
    static uint8_t resp[VEH_MAXRESP][4100], buf[4104];
    int rlen[VEH_MAXRESP], plen = (int)m->DataSize - 4;
    uint32_t id = be32(m->Data), is29 = (m->TxFlags & RX_29) || id > 0x7FF ? RX_29 : 0, rid;
    if (plen < 1 || plen > 4095) return err(ERR_INVALID_MSG, "ISO15765 message size out of range");
    if (plen > 7) {                     /* a segmented request needs the ECU's flow control: a filter with this flow id */
        int ok = 0;
        for (int i = 0; i < MAXF; i++) ok |= c->fn[i] && c->f[i].type == 3 && be32(c->f[i].flow.Data) == id;
        if (!ok) return err(ERR_NO_FLOW_CONTROL, "No flow control filter for this id");
    }
    push(c, 0x08 | is29, m->Data, 4, 4);                                  /* TX_DONE indication */
    for (int i = 0; i < c->ncfg; i++) if (c->cfg[i].Parameter == 3 && c->cfg[i].Value)
        push(c, 0x01 | is29, m->Data, m->DataSize, m->DataSize);            /* loopback */
    if (!(rid = ecu_resp_id(c, id, is29))) return STATUS_NOERROR;
    int n = veh_request(BUS_CAN, m->Data + 4, plen, resp, rlen);
    for (int i = 0; i < n; i++) {
        put32(buf, rid); memcpy(buf + 4, resp[i], rlen[i]);
        if (!passes(c, buf, 4)) continue;
        if (rlen[i] > 7) push(c, 0x02 | is29, buf, 4, 4);                  /* first-frame indication */
        push(c, is29, buf, 4 + rlen[i], 4 + rlen[i]);
    }
    return STATUS_NOERROR;
}

static void can_frame(chan_t *c, uint32_t id, int is29, const uint8_t *f, int n) {
    uint8_t buf[12] = {0};
    put32(buf, id); memcpy(buf + 4, f, n);
    if (passes(c, buf, 12)) push(c, is29 ? RX_29 : 0, buf, 12, 12);
}
static void can_cfs(chan_t *c) {           /* the consecutive frames of a pending answer, after flow control */
    while (c->outpos < c->outlen) {
        uint8_t f[8] = { (uint8_t)(0x20 | (c->outseq++ & 15)) };
        int k = c->outlen - c->outpos > 7 ? 7 : c->outlen - c->outpos;
        memcpy(f + 1, c->out + c->outpos, k); c->outpos += k;
        can_frame(c, c->outid, c->out29, f, k + 1);
    }
    c->outlen = 0;
}
static void can_answer(chan_t *c, uint32_t rid, int is29, const uint8_t *p, int len) {
    static uint8_t resp[VEH_MAXRESP][4100];
    uint8_t f[8];
    int rlen[VEH_MAXRESP], n = veh_request(BUS_CAN, p, len, resp, rlen);
    for (int i = 0; i < n; i++) {
        if (rlen[i] <= 7) { f[0] = (uint8_t)rlen[i]; memcpy(f + 1, resp[i], rlen[i]); can_frame(c, rid, is29, f, rlen[i] + 1); continue; }
        f[0] = (uint8_t)(0x10 | rlen[i] >> 8); f[1] = (uint8_t)rlen[i]; memcpy(f + 2, resp[i], 6);
        can_frame(c, rid, is29, f, 8);
        memcpy(c->out, resp[i], rlen[i]); c->outlen = rlen[i]; c->outpos = 6; c->outseq = 1; c->outid = rid; c->out29 = is29;
        break;                             /* further answers wait for this one's flow control */
    }
}
static int can_write(chan_t *c, const PASSTHRU_MSG *m) {
    if (m->DataSize < 4 || m->DataSize > 12) return err(ERR_INVALID_MSG, "CAN message size out of range");
    uint32_t id = be32(m->Data), rid;
    int is29 = (m->TxFlags & RX_29) || id > 0x7FF, n = (int)m->DataSize - 4;
    const uint8_t *f = m->Data + 4;
    for (int i = 0; i < c->ncfg; i++) if (c->cfg[i].Parameter == 3 && c->cfg[i].Value)
        push(c, 0x01 | (is29 ? RX_29 : 0), m->Data, m->DataSize, m->DataSize);
    if (n < 1 || !(rid = ecu_resp_id(c, id, is29))) return STATUS_NOERROR;
    int pci = f[0] >> 4, phys = id == 0x7E0 || id == (0x18DA00F1 | ECU << 8);
    if (pci == 0 && (f[0] & 15) >= 1 && (f[0] & 15) < n) can_answer(c, rid, is29, f + 1, f[0] & 15);
    else if (pci == 1 && phys && n == 8) {
        c->inlen = (f[0] & 15) << 8 | f[1]; memcpy(c->in, f + 2, 6); c->inpos = 6; c->inseq = 1;
        uint8_t fc[3] = {0x30, 0, 0};
        can_frame(c, rid, is29, fc, 3);
    } else if (pci == 2 && phys && c->inlen && (f[0] & 15) == (c->inseq & 15)) {
        int k = c->inlen - c->inpos < n - 1 ? c->inlen - c->inpos : n - 1;
        memcpy(c->in + c->inpos, f + 1, k); c->inpos += k; c->inseq++;
        if (c->inpos >= c->inlen) { c->inlen = 0; can_answer(c, rid, is29, c->in, c->inpos); }
    } else if (pci == 3 && phys && c->outlen) can_cfs(c);
    return STATUS_NOERROR;
}

static uint8_t crc8_j1850(const uint8_t *d, int n) {
    uint8_t crc = 0xFF;
    for (int i = 0; i < n; i++) { crc ^= d[i]; for (int b = 0; b < 8; b++) crc = crc & 0x80 ? (uint8_t)(crc << 1 ^ 0x1D) : (uint8_t)(crc << 1); }
    return (uint8_t)~crc;
}
/* K-line and J1850: the answers to one message, each with its header and its checksum / CRC as extra data. */
static int serial_answer(chan_t *c, const PASSTHRU_MSG *m, PASSTHRU_MSG *out, int max) {
    static uint8_t resp[VEH_MAXRESP][4100];
    const uint8_t *d = m->Data;
    int rlen[VEH_MAXRESP], hl = 3, len = (int)m->DataSize - 3, addressed, kwp = c->proto == ISO14230, am = 1;
    if (m->DataSize < (kwp ? 2u : 4u) || m->DataSize > 260) return -1;
    if (kwp) {
        am = d[0] & 0xC0; hl = am ? 3 : 1; len = d[0] & 0x3F;
        if (!len) len = d[hl++];
        if (len > (int)m->DataSize - hl || len < 1) return -1;
    }
    addressed = !am || d[1] == ECU || d[1] == (kwp ? 0x33 : 0x6A);
    int bus = c->proto <= J1850PWM ? BUS_J1850 : BUS_KLINE, bit = 1 << (c->proto - 1);
    if (!addressed || !(c->buses & bit) || (bus == BUS_KLINE && !c->kinit)) return 0;
    int n = veh_request(bus, d + hl, len, resp, rlen), k = 0;
    for (int i = 0; i < n && k < max; i++, k++) {
        PASSTHRU_MSG *o = &out[k];
        uint8_t *p = o->Data;
        int h = 0, l = rlen[i];
        if (kwp && am) { if (l < 64) p[h++] = (uint8_t)(0x80 | l); else p[h++] = 0x80; p[h++] = d[2]; p[h++] = ECU; if (l >= 64) p[h++] = (uint8_t)l; }
        else if (kwp) { if (l < 64) p[h++] = (uint8_t)l; else { p[h++] = 0; p[h++] = (uint8_t)l; } }
        else if (d[1] == ECU) { p[h++] = d[0]; p[h++] = d[2]; p[h++] = ECU; }
        else { p[h++] = c->proto == J1850PWM ? 0x41 : 0x48; p[h++] = 0x6B; p[h++] = ECU; }
        memcpy(p + h, resp[i], l);
        o->ProtocolID = c->proto; o->RxStatus = o->TxFlags = 0; o->DataSize = o->ExtraDataIndex = (uint32_t)(h + l);
        if (bus == BUS_J1850) p[o->DataSize++] = crc8_j1850(p, h + l);
        else if (!(c->flags & 0x200)) { uint8_t s = 0; for (int j = 0; j < h + l; j++) s += p[j]; p[o->DataSize++] = s; }
    }
    return k;
}
static int serial_write(chan_t *c, const PASSTHRU_MSG *m) {
    static PASSTHRU_MSG out[VEH_MAXRESP];
    for (int i = 0; i < c->ncfg; i++) if (c->cfg[i].Parameter == 3 && c->cfg[i].Value) push(c, 0x01, m->Data, m->DataSize, m->DataSize);
    int n = serial_answer(c, m, out, VEH_MAXRESP);
    if (n < 0) return err(ERR_INVALID_MSG, "Message size out of range");
    for (int i = 0; i < n; i++)
        if (passes(c, out[i].Data, out[i].DataSize)) push(c, 0, out[i].Data, out[i].DataSize, out[i].ExtraDataIndex);
    return STATUS_NOERROR;
}

/* ---------------------------------------------------------------- the J2534 v04.04 API */
/* Each call is written to the driver's log (log.c) with its result, then the messages it wrote or read (msgs). */
#define LOCKED(expr, msgs, ...) do { pthread_mutex_lock(&mx); int r_ = (expr); log_call(r_, __VA_ARGS__); msgs; pthread_mutex_unlock(&mx); return r_; } while (0)

static int do_open(void *name, uint32_t *dev) {
    (void)name;
    if (!dev) return err(ERR_NULL_PARAMETER, "Null parameter");
    if (dev_open) return err(ERR_DEVICE_IN_USE, "Device in use");
    dev_open = 1; *dev = 1; clock_gettime(CLOCK_MONOTONIC, &t0);
    return STATUS_NOERROR;
}
static void drop(chan_t *c) { free(c->q); memset(c, 0, sizeof *c); }
static int do_close(uint32_t dev) {
    if (!dev_open || dev != 1) return err(ERR_INVALID_DEVICE_ID, "Invalid device id");
    for (int i = 0; i < MAXCH; i++) if (ch[i].used) drop(&ch[i]);
    dev_open = 0; prog_mv = 0;
    return STATUS_NOERROR;
}
static int do_connect(uint32_t dev, uint32_t proto, uint32_t flags, uint32_t baud, uint32_t *cid) {
    static const char *names[] = {"J1850VPW", "J1850PWM", "ISO9141", "ISO14230", "CAN11", "CAN29"};
    if (!dev_open || dev != 1) return err(ERR_INVALID_DEVICE_ID, "Invalid device id");
    if (!cid) return err(ERR_NULL_PARAMETER, "Null parameter");
    if (proto >= 7 && proto <= 10) return err(ERR_NOT_SUPPORTED, "SCI is not simulated");
    if (proto < J1850VPW || proto > ISO15765) return err(ERR_INVALID_PROTOCOL_ID, "Invalid protocol id");
    if (!baud) return err(ERR_INVALID_BAUDRATE, "Invalid baud rate");
    for (int i = 0; i < MAXCH; i++) {
        chan_t *c = &ch[i];
        if (c->used) continue;
        const char *env = getenv("PASSTHRUSIM_BUSES");
        c->used = 1; c->id = *cid = next_ch++; c->proto = proto; c->flags = flags; c->baud = baud;
        c->q = calloc(QCAP, sizeof(PASSTHRU_MSG));
        for (int b = 0; b < 6; b++) if (!env || strstr(env, names[b])) c->buses |= 1 << b;
        return STATUS_NOERROR;
    }
    return err(ERR_EXCEEDED_LIMIT, "Too many channels");
}
static int do_disconnect(uint32_t cid) {
    chan_t *c = getch(cid);
    if (!c) return err(ERR_INVALID_CHANNEL_ID, "Invalid channel id");
    drop(c);
    return STATUS_NOERROR;
}
static int do_read(uint32_t cid, PASSTHRU_MSG *msgs, uint32_t *n, uint32_t timeout) {
    chan_t *c = getch(cid);
    if (!c) return err(ERR_INVALID_CHANNEL_ID, "Invalid channel id");
    if (!msgs || !n) return err(ERR_NULL_PARAMETER, "Null parameter");
    uint32_t want = *n, k = 0;
    for (; k < want && c->qn; k++, c->qn--, c->qh = (c->qh + 1) % QCAP) msgs[k] = c->q[c->qh];
    *n = k;
    if (!k) return timeout ? err(ERR_TIMEOUT, "No message received") : err(ERR_BUFFER_EMPTY, "Receive buffer empty");
    return k < want && timeout ? err(ERR_TIMEOUT, "Fewer messages than asked for") : STATUS_NOERROR;
}
static int do_write(uint32_t cid, PASSTHRU_MSG *msgs, uint32_t *n) {
    chan_t *c = getch(cid);
    if (!c) return err(ERR_INVALID_CHANNEL_ID, "Invalid channel id");
    if (!msgs || !n) return err(ERR_NULL_PARAMETER, "Null parameter");
    for (uint32_t i = 0; i < *n; i++) {
        int r = msgs[i].ProtocolID != c->proto ? err(ERR_MSG_PROTOCOL_ID, "Message protocol differs from channel")
              : c->proto == ISO15765 ? iso15765_write(c, &msgs[i]) : c->proto == CAN ? can_write(c, &msgs[i]) : serial_write(c, &msgs[i]);
        if (r) { *n = i; return r; }
    }
    return STATUS_NOERROR;
}
static int do_start_filter(uint32_t cid, uint32_t type, PASSTHRU_MSG *mask, PASSTHRU_MSG *pat, PASSTHRU_MSG *flow, uint32_t *id) {
    chan_t *c = getch(cid);
    if (!c) return err(ERR_INVALID_CHANNEL_ID, "Invalid channel id");
    if (!mask || !pat || !id || (type == 3 && !flow)) return err(ERR_NULL_PARAMETER, "Null parameter");
    if (type < 1 || type > 3 || (type == 3 && c->proto != ISO15765)) return err(ERR_NOT_SUPPORTED, "Filter type not supported here");
    if (mask->DataSize != pat->DataSize || !mask->DataSize || mask->DataSize > 12) return err(ERR_INVALID_MSG, "Invalid mask or pattern");
    for (int i = 0; i < MAXF && type == 3; i++)
        if (c->fn[i] && c->f[i].type == 3 && (be32(c->f[i].pat.Data) == be32(pat->Data) || be32(c->f[i].flow.Data) == be32(flow->Data)))
            return err(ERR_NOT_UNIQUE, "Flow control filter not unique");
    for (int i = 0; i < MAXF; i++) {
        if (c->fn[i]) continue;
        c->fn[i] = 1; c->f[i].type = type; c->f[i].mask = *mask; c->f[i].pat = *pat;
        if (flow) c->f[i].flow = *flow;
        *id = (uint32_t)i + 1;
        return STATUS_NOERROR;
    }
    return err(ERR_EXCEEDED_LIMIT, "Too many filters");
}
static int do_stop_filter(uint32_t cid, uint32_t id) {
    chan_t *c = getch(cid);
    if (!c) return err(ERR_INVALID_CHANNEL_ID, "Invalid channel id");
    if (id < 1 || id > MAXF || !c->fn[id - 1]) return err(ERR_INVALID_FILTER_ID, "Invalid filter id");
    c->fn[id - 1] = 0;
    return STATUS_NOERROR;
}
static int do_start_periodic(uint32_t cid, PASSTHRU_MSG *m, uint32_t *id, uint32_t interval) {
    chan_t *c = getch(cid);
    if (!c) return err(ERR_INVALID_CHANNEL_ID, "Invalid channel id");
    if (!m || !id) return err(ERR_NULL_PARAMETER, "Null parameter");
    if (interval < 5 || interval > 65535) return err(ERR_INVALID_TIME_INTERVAL, "Invalid interval");
    if (m->ProtocolID != c->proto) return err(ERR_MSG_PROTOCOL_ID, "Message protocol differs from channel");
    for (int i = 0; i < MAXF; i++)
        if (!c->pn[i]) { c->pn[i] = 1; c->per[i] = *m; *id = (uint32_t)i + 1; return STATUS_NOERROR; }
    return err(ERR_EXCEEDED_LIMIT, "Too many periodic messages");
}
static int do_stop_periodic(uint32_t cid, uint32_t id) {
    chan_t *c = getch(cid);
    if (!c) return err(ERR_INVALID_CHANNEL_ID, "Invalid channel id");
    if (id < 1 || id > MAXF || !c->pn[id - 1]) return err(ERR_INVALID_MSG_ID, "Invalid periodic message id");
    c->pn[id - 1] = 0;
    return STATUS_NOERROR;
}
static int do_version(uint32_t dev, char *fw, char *dll, char *api) {
    if (!dev_open || dev != 1) return err(ERR_INVALID_DEVICE_ID, "Invalid device id");
    if (!fw || !dll || !api) return err(ERR_NULL_PARAMETER, "Null parameter");
    strcpy(fw, "1.00 Serial#: 100001 (SIM)"); strcpy(dll, "1.00.0"); strcpy(api, "04.04");
    return STATUS_NOERROR;
}
static int config(SCONFIG *store, int *nstore, SCONFIG_LIST *l, int set, uint32_t rate) {
    if (!l || (l->NumOfParams && !l->ConfigPtr)) return err(ERR_NULL_PARAMETER, "Null parameter");
    for (uint32_t i = 0; i < l->NumOfParams; i++) {
        SCONFIG *p = &l->ConfigPtr[i];
        int j = 0;
        while (j < *nstore && store[j].Parameter != p->Parameter) j++;
        if (!set) { p->Value = j < *nstore ? store[j].Value : p->Parameter == 1 ? rate : 0; continue; }
        if (j == *nstore && *nstore == MAXCFG) return err(ERR_EXCEEDED_LIMIT, "Too many parameters");
        store[j] = *p; if (j == *nstore) (*nstore)++;
    }
    return STATUS_NOERROR;
}
static int do_ioctl(uint32_t h, uint32_t ioctl, void *in, void *out) {
    chan_t *c = getch(h);
    int isdev = dev_open && h == 1;
    if (!c && !isdev) return err(ERR_INVALID_CHANNEL_ID, "Invalid channel id");
    switch (ioctl) {
    case 0x03: case 0x0E:                                                 /* READ_VBATT, READ_PROG_VOLTAGE (mV) */
        if (!out) return err(ERR_NULL_PARAMETER, "Null parameter");
        *(uint32_t *)out = ioctl == 3 ? 12000 : prog_mv; return STATUS_NOERROR;
    case 0x8007: case 0x8008:                                             /* device configuration */
        return config(devcfg, &ndevcfg, in, ioctl == 0x8008, 0);
    case 0x30000: case 0x1A00F000: return STATUS_NOERROR;                 /* commit changes, write firmware */
    case SIM_RESET_VEHICLE: veh_reset(); return STATUS_NOERROR;
    }
    if (!c) return err(ERR_INVALID_CHANNEL_ID, "Invalid channel id");
    switch (ioctl) {
    case 0x01: case 0x02: {                                              /* GET_CONFIG, SET_CONFIG */
        int r = config(c->cfg, &c->ncfg, in, ioctl == 2, c->baud);
        for (int i = 0; i < c->ncfg; i++) if (c->cfg[i].Parameter == 1) c->baud = c->cfg[i].Value;
        return r; }
    case 0x04: {                                                          /* FIVE_BAUD_INIT */
        SBYTE_ARRAY *i = in, *o = out;
        if (c->proto != ISO9141 && c->proto != ISO14230) return err(ERR_INVALID_IOCTL_ID, "Not a K-line channel");
        if (!i || !o || !i->BytePtr || !o->BytePtr) return err(ERR_NULL_PARAMETER, "Null parameter");
        if (i->NumOfBytes != 1) return err(ERR_INVALID_MSG, "Five-baud init takes one address byte");
        if (!(c->buses & (1 << (c->proto - 1)))) return err(ERR_FAILED, "No answer to the init");
        o->NumOfBytes = 2; o->BytePtr[0] = c->proto == ISO9141 ? 0x08 : 0xE9; o->BytePtr[1] = c->proto == ISO9141 ? 0x08 : 0x8F;
        c->kinit = 1; return STATUS_NOERROR; }
    case 0x05: {                                                          /* FAST_INIT */
        PASSTHRU_MSG *i = in, *o = out;
        if (c->proto != ISO14230 && c->proto != ISO9141) return err(ERR_INVALID_IOCTL_ID, "Not a K-line channel");
        if (!i || !o) return err(ERR_NULL_PARAMETER, "Null parameter");
        c->kinit = 1;
        if (serial_answer(c, i, o, 1) != 1) { c->kinit = 0; return err(ERR_FAILED, "No answer to the init"); }
        return STATUS_NOERROR; }
    case 0x07: case 0x0B: case 0x0C: case 0x0D: return STATUS_NOERROR;   /* CLEAR_TX_BUFFER, functional lookup table */
    case 0x08: c->qn = 0; return STATUS_NOERROR;                          /* CLEAR_RX_BUFFER */
    case 0x09: memset(c->pn, 0, sizeof c->pn); return STATUS_NOERROR;     /* CLEAR_PERIODIC_MSGS */
    case 0x0A: memset(c->fn, 0, sizeof c->fn); return STATUS_NOERROR;     /* CLEAR_MSG_FILTERS */
    }
    return err(ERR_INVALID_IOCTL_ID, "Invalid ioctl id");
}
static int do_prog_voltage(uint32_t dev, uint32_t pin, uint32_t mv) {
    if (!dev_open || dev != 1) return err(ERR_INVALID_DEVICE_ID, "Invalid device id");
    if (pin != 0 && (pin < 6 || pin > 15 || pin == 7 || pin == 8 || pin == 10)) return err(ERR_PIN_INVALID, "Invalid pin");
    prog_mv = mv >= 0xFFFFFFFEu ? 0 : mv;
    return STATUS_NOERROR;
}

#define NUM(p) ((p) ? *(p) : 0)
API int32_t PassThruOpen(void *pName, uint32_t *pDeviceID) {
    LOCKED(log_open(do_open(pName, pDeviceID)), (void)0,
           "PassThruOpen(pName %s, DeviceID %u)", pName ? (char *)pName : "NULL", NUM(pDeviceID)); }
API int32_t PassThruClose(uint32_t DeviceID) { LOCKED(do_close(DeviceID), log_close(r_), "PassThruClose(DeviceID %u)", DeviceID); }
API int32_t PassThruConnect(uint32_t DeviceID, uint32_t ProtocolID, uint32_t Flags, uint32_t BaudRate, uint32_t *pChannelID) {
    LOCKED(do_connect(DeviceID, ProtocolID, Flags, BaudRate, pChannelID), (void)0,
           "PassThruConnect(DeviceID %u, %s, Flags 0x%08X, BaudRate %u, ChannelID %u)", DeviceID, log_proto(ProtocolID), Flags, BaudRate, NUM(pChannelID)); }
API int32_t PassThruDisconnect(uint32_t ChannelID) { LOCKED(do_disconnect(ChannelID), (void)0, "PassThruDisconnect(ChannelID %u)", ChannelID); }
API int32_t PassThruReadMsgs(uint32_t ChannelID, PASSTHRU_MSG *pMsg, uint32_t *pNumMsgs, uint32_t Timeout) {
    uint32_t n = NUM(pNumMsgs);
    LOCKED(do_read(ChannelID, pMsg, pNumMsgs, Timeout), log_msgs("Rx", pMsg, NUM(pNumMsgs)),
           "PassThruReadMsgs(ChannelID %u, NumMsgs %u of %u, Timeout %u)", ChannelID, NUM(pNumMsgs), n, Timeout); }
API int32_t PassThruWriteMsgs(uint32_t ChannelID, PASSTHRU_MSG *pMsg, uint32_t *pNumMsgs, uint32_t Timeout) {
    uint32_t n = NUM(pNumMsgs);
    LOCKED(do_write(ChannelID, pMsg, pNumMsgs), log_msgs("Tx", pMsg, n),
           "PassThruWriteMsgs(ChannelID %u, NumMsgs %u of %u, Timeout %u)", ChannelID, NUM(pNumMsgs), n, Timeout); }
API int32_t PassThruStartPeriodicMsg(uint32_t ChannelID, PASSTHRU_MSG *pMsg, uint32_t *pMsgID, uint32_t TimeInterval) {
    LOCKED(do_start_periodic(ChannelID, pMsg, pMsgID, TimeInterval), log_msgs("Tx", pMsg, 1),
           "PassThruStartPeriodicMsg(ChannelID %u, MsgID %u, TimeInterval %u)", ChannelID, NUM(pMsgID), TimeInterval); }
API int32_t PassThruStopPeriodicMsg(uint32_t ChannelID, uint32_t MsgID) {
    LOCKED(do_stop_periodic(ChannelID, MsgID), (void)0, "PassThruStopPeriodicMsg(ChannelID %u, MsgID %u)", ChannelID, MsgID); }
API int32_t PassThruStartMsgFilter(uint32_t ChannelID, uint32_t FilterType, PASSTHRU_MSG *pMaskMsg, PASSTHRU_MSG *pPatternMsg, PASSTHRU_MSG *pFlowControlMsg, uint32_t *pFilterID) {
    LOCKED(do_start_filter(ChannelID, FilterType, pMaskMsg, pPatternMsg, pFlowControlMsg, pFilterID),
           (log_msgs("Mask", pMaskMsg, 1), log_msgs("Pattern", pPatternMsg, 1), log_msgs("FlowControl", pFlowControlMsg, 1)),
           "PassThruStartMsgFilter(ChannelID %u, FilterType %u, FilterID %u)", ChannelID, FilterType, NUM(pFilterID)); }
API int32_t PassThruStopMsgFilter(uint32_t ChannelID, uint32_t FilterID) {
    LOCKED(do_stop_filter(ChannelID, FilterID), (void)0, "PassThruStopMsgFilter(ChannelID %u, FilterID %u)", ChannelID, FilterID); }
API int32_t PassThruSetProgrammingVoltage(uint32_t DeviceID, uint32_t PinNumber, uint32_t Voltage) {
    LOCKED(do_prog_voltage(DeviceID, PinNumber, Voltage), (void)0,
           "PassThruSetProgrammingVoltage(DeviceID %u, PinNumber %u, Voltage %u)", DeviceID, PinNumber, Voltage); }
API int32_t PassThruReadVersion(uint32_t DeviceID, char *pFirmwareVersion, char *pDllVersion, char *pApiVersion) {
    LOCKED(do_version(DeviceID, pFirmwareVersion, pDllVersion, pApiVersion), (void)0, "PassThruReadVersion(DeviceID %u, \"%s\", \"%s\", \"%s\")",
           DeviceID, r_ ? "" : pFirmwareVersion, r_ ? "" : pDllVersion, r_ ? "" : pApiVersion); }
API int32_t PassThruGetLastError(char *pErrorDescription) {
    if (!pErrorDescription) return ERR_NULL_PARAMETER;
    LOCKED((strcpy(pErrorDescription, lasterr), STATUS_NOERROR), (void)0, "PassThruGetLastError(\"%s\")", lasterr); }
API int32_t PassThruIoctl(uint32_t ChannelID, uint32_t IoctlID, void *pInput, void *pOutput) {
    LOCKED(do_ioctl(ChannelID, IoctlID, pInput, pOutput), (IoctlID == 5 && !r_ ? log_msgs("Tx", pInput, 1), log_msgs("Rx", pOutput, 1) : (void)0),
           "PassThruIoctl(ChannelID %u, IoctlID 0x%X %s)", ChannelID, IoctlID, log_ioctl(IoctlID)); }
