/* Stands in for the text log that a J2534 (v04.04) PassThru driver writes while its logging is on: part of the
   simulated device (passthru.c). Each PassThruOpen starts a file in ~/PassThruSim/Logs
   (passthrusim-<date>-<time>-<ms>.txt), which PassThruClose ends; in it every call is one line, with its arguments
   and its result, and the bytes of each message written and read follow it, one message a line. Not a real
   device. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <time.h>
#include "passthrusim.h"

static FILE *lf;
static struct timespec lt0;

static const char *const status[] = {
    "STATUS_NOERROR", "ERR_NOT_SUPPORTED", "ERR_INVALID_CHANNEL_ID", "ERR_INVALID_PROTOCOL_ID", "ERR_NULL_PARAMETER",
    "ERR_INVALID_IOCTL_VALUE", "ERR_INVALID_FLAGS", "ERR_FAILED", "ERR_DEVICE_NOT_CONNECTED", "ERR_TIMEOUT",
    "ERR_INVALID_MSG", "ERR_INVALID_TIME_INTERVAL", "ERR_EXCEEDED_LIMIT", "ERR_INVALID_MSG_ID", "ERR_DEVICE_IN_USE",
    "ERR_INVALID_IOCTL_ID", "ERR_BUFFER_EMPTY", "ERR_BUFFER_FULL", "ERR_BUFFER_OVERFLOW", "ERR_PIN_INVALID",
    "ERR_CHANNEL_IN_USE", "ERR_MSG_PROTOCOL_ID", "ERR_INVALID_FILTER_ID", "ERR_NO_FLOW_CONTROL", "ERR_NOT_UNIQUE",
    "ERR_INVALID_BAUDRATE", "ERR_INVALID_DEVICE_ID"};
static const char *const ioctls[] = {
    "", "GET_CONFIG", "SET_CONFIG", "READ_VBATT", "FIVE_BAUD_INIT", "FAST_INIT", "", "CLEAR_TX_BUFFER",
    "CLEAR_RX_BUFFER", "CLEAR_PERIODIC_MSGS", "CLEAR_MSG_FILTERS", "CLEAR_FUNCT_MSG_LOOKUP_TABLE",
    "ADD_TO_FUNCT_MSG_LOOKUP_TABLE", "DELETE_FROM_FUNCT_MSG_LOOKUP_TABLE", "READ_PROG_VOLTAGE"};

const char *log_proto(uint32_t p) {
    static const char *const n[] = {"J1850VPW", "J1850PWM", "ISO9141", "ISO14230", "CAN", "ISO15765"};
    return p >= J1850VPW && p <= ISO15765 ? n[p - 1] : "?";
}
const char *log_ioctl(uint32_t id) { return id < sizeof ioctls / sizeof *ioctls ? ioctls[id] : ""; }

int log_open(int result) {
    char dir[4096], path[4200], stamp[32];
    const char *home = getenv("HOME");
    struct timeval tv;
    struct tm tm;
    if (result || !home) return result;
    if (lf) fclose(lf);
    snprintf(dir, sizeof dir, "%s/PassThruSim", home); mkdir(dir, 0755);
    snprintf(dir, sizeof dir, "%s/PassThruSim/Logs", home); mkdir(dir, 0755);
    gettimeofday(&tv, NULL); localtime_r(&tv.tv_sec, &tm);
    strftime(stamp, sizeof stamp, "%Y%m%d-%H%M%S", &tm);
    snprintf(path, sizeof path, "%s/passthrusim-%s-%03d.txt", dir, stamp, (int)(tv.tv_usec / 1000));
    if (!(lf = fopen(path, "a"))) return result;
    clock_gettime(CLOCK_MONOTONIC, &lt0);
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", &tm);
    fprintf(lf, "ElroLio Simulated PassThru, J2534 v04.04 log, opened %s\n", stamp);
    return result;
}
void log_close(int result) {
    if (result || !lf) return;
    fclose(lf); lf = NULL;
}

void log_call(int result, const char *fmt, ...) {
    struct timespec t;
    va_list ap;
    if (!lf) return;
    clock_gettime(CLOCK_MONOTONIC, &t);
    fprintf(lf, "%9.3fs ", (double)(t.tv_sec - lt0.tv_sec) + (t.tv_nsec - lt0.tv_nsec) / 1e9);
    va_start(ap, fmt); vfprintf(lf, fmt, ap); va_end(ap);
    fprintf(lf, " returned %d %s\n", result, result >= 0 && result < (int)(sizeof status / sizeof *status) ? status[result] : "");
    fflush(lf);
}
/* what: Tx (written), Rx (read), or the part of a filter (Mask, Pattern, FlowControl). */
void log_msgs(const char *what, const PASSTHRU_MSG *m, uint32_t n) {
    if (!lf || !m) return;
    for (uint32_t i = 0; i < n; i++, m++) {
        fprintf(lf, "           %s %s", what, log_proto(m->ProtocolID));
        if (what[0] == 'R') fprintf(lf, " RxStatus 0x%08X Timestamp %u", m->RxStatus, m->Timestamp);
        else fprintf(lf, " TxFlags 0x%08X", m->TxFlags);
        fprintf(lf, " DataSize %u:", m->DataSize);
        for (uint32_t j = 0; j < m->DataSize && j < sizeof m->Data; j++) fprintf(lf, " %02X", m->Data[j]);
        fputc('\n', lf);
    }
    fflush(lf);
}
