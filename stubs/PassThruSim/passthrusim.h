/* Stands in for a SAE J2534 (v04.04) PassThru device and the vehicle behind it: shared declarations of the
   simulated device (passthru.c), its log (log.c) and the simulated vehicle (vehicle.c). Not a real device. */
#ifndef PASSTHRUSIM_H
#define PASSTHRUSIM_H
#include <stdint.h>

/* J2534 v04.04 structures, with 4-byte fields as the managed side declares them (uint). */
typedef struct { uint32_t ProtocolID, RxStatus, TxFlags, Timestamp, DataSize, ExtraDataIndex; uint8_t Data[4128]; } PASSTHRU_MSG;
typedef struct { uint32_t Parameter, Value; } SCONFIG;
typedef struct { uint32_t NumOfParams; SCONFIG *ConfigPtr; } SCONFIG_LIST;
typedef struct { uint32_t NumOfBytes; uint8_t *BytePtr; } SBYTE_ARRAY;

enum { J1850VPW = 1, J1850PWM, ISO9141, ISO14230, CAN, ISO15765 };
enum { STATUS_NOERROR = 0, ERR_NOT_SUPPORTED, ERR_INVALID_CHANNEL_ID, ERR_INVALID_PROTOCOL_ID, ERR_NULL_PARAMETER,
       ERR_INVALID_IOCTL_VALUE, ERR_INVALID_FLAGS, ERR_FAILED, ERR_DEVICE_NOT_CONNECTED, ERR_TIMEOUT, ERR_INVALID_MSG,
       ERR_INVALID_TIME_INTERVAL, ERR_EXCEEDED_LIMIT, ERR_INVALID_MSG_ID, ERR_DEVICE_IN_USE, ERR_INVALID_IOCTL_ID,
       ERR_BUFFER_EMPTY, ERR_BUFFER_FULL, ERR_BUFFER_OVERFLOW, ERR_PIN_INVALID, ERR_CHANNEL_IN_USE, ERR_MSG_PROTOCOL_ID,
       ERR_INVALID_FILTER_ID, ERR_NO_FLOW_CONTROL, ERR_NOT_UNIQUE, ERR_INVALID_BAUDRATE, ERR_INVALID_DEVICE_ID };

/* The bus a request came in on decides the OBD answer layout (count byte on CAN, 3-DTC frames elsewhere). */
enum { BUS_CAN, BUS_KLINE, BUS_J1850 };
#define VEH_MAXRESP 8

/* Hands one request payload (service byte first) to the simulated ECU; fills up to VEH_MAXRESP answer payloads
   and returns how many (0 = the ECU stays silent). */
int veh_request(int bus, const uint8_t *req, int len, uint8_t resp[][4100], int *rlen);
void veh_reset(void);

/* The driver's text log (log.c): log_open starts a file when PassThruOpen succeeded (result 0) and returns the
   result; log_call writes one call with its result; log_msgs writes the bytes of messages; log_close ends the file
   when PassThruClose succeeded. */
int log_open(int result);
void log_close(int result);
void log_call(int result, const char *fmt, ...) __attribute__((format(printf, 2, 3)));
void log_msgs(const char *what, const PASSTHRU_MSG *m, uint32_t n);
const char *log_proto(uint32_t p);
const char *log_ioctl(uint32_t id);
#endif
