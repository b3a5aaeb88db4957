/*
 * Stand-in for the native instrument library "Instrument" (the Run Controller library and the
 * capillary-electrophoresis instrument behind it), which Welrevia.Instrument's RunControllerAdapter
 * calls by P/Invoke. The device and its library are not rebuilt: this library exports what
 * RunControllerAdapter.NativeMethods declares and acts as the mock device that the program selects
 * with the port "Mock".
 *
 * - Every asynchronous request is answered exactly once, with its request id, through the registered
 *   callbacks (VoidEnd, the Read* results, Abort, or Error with a key of Instrument/Resources/Messages),
 *   on the library's own thread and after a short latency, never before the call has returned.
 * - The device keeps the mock properties (ids of ObjectModel's MockProperty) that
 *   Get/SetMockDeviceProperty read and write; its status word, cartridge and data follow them and the
 *   commands, and it sends Status, Cartridge and Data callbacks from them.
 * - Strings handed to managed code as return values or error parameters are malloc'd (the marshaller
 *   frees them); strings inside callback structs stay owned by the library.
 *
 * Built by test.sh: cc -shared -fPIC -O2 -pthread -o libInstrument.so instrument.c
 */
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

/* ---- structs as RunControllerAdapter marshals them (the ObjectModel's *Run structs) ---- */
typedef struct { int RequestId; int AbortedRequestId; } AbortEventRun;
typedef struct { int RequestId; int AbsolutePosition; } AbsolutePositionEventRun;
typedef struct { short ActionId; short LogicalPosition; int Voltage; int Duration; } ActionRun;
typedef struct { int RequestId; short Action; short LogicalPosition; int RemainingEstimatedMethodExecutionTime; } ActionStartedEventRun;
typedef struct { int RequestId; char PluggedIn; short RegularRuns; short CalibrationRuns; const char *CartridgeId; } CartridgeEventRun;
typedef struct { int RequestId; int ElectricCurrent; int DetectorCount[12]; int RawData[12]; } DataEventRun;
typedef struct { int RequestId; const char *PortName; short TransportType; } EndPointEventRun;
typedef struct { int RequestId; const char *ErrorId; char **Parameter; short ParameterCount; } ErrorEventRun;
typedef struct { int RequestId; const char *InstrumentId; } InstrumentIdEventRun;
typedef struct { short Waterpark, Waterinject, Buffer, Marker1, Marker2, RowA, RowH, Height; } MotorCoordinatesRun;
typedef struct { int RequestId; MotorCoordinatesRun Coordinates; } MotorCoordinatesEventRun;
typedef struct { int RequestId; const char *Response; } ResponseEventRun;
typedef struct { int RequestId; char HitSensor; } SensorEventRun;
typedef struct { int RequestId; char Connected; short InstrumentStatus; } StatusEventRun;
typedef struct { short LogLevel; const char *Message; } TraceEventRun;
typedef struct { int RequestId; } VoidEndEventRun;

static void (*on_abort)(AbortEventRun);
static void (*on_absolute_position)(AbsolutePositionEventRun);
static void (*on_action_started)(ActionStartedEventRun);
static void (*on_cartridge)(CartridgeEventRun);
static void (*on_response)(ResponseEventRun);
static void (*on_end_point)(EndPointEventRun);
static void (*on_data)(DataEventRun);
static void (*on_error)(ErrorEventRun);
static void (*on_instrument_id)(InstrumentIdEventRun);
static void (*on_motor_coordinates)(MotorCoordinatesEventRun);
static void (*on_sensor)(SensorEventRun);
static void (*on_status)(StatusEventRun);
static void (*on_trace)(TraceEventRun);
static void (*on_void_end)(VoidEndEventRun);
static void (*set_setting_value)(const char *, const char *);
static char *(*get_setting_value)(const char *, const char *);

void RegisterSendAbortEvent(void (*f)(AbortEventRun)) { on_abort = f; }
void RegisterSendAbsolutePositionEvent(void (*f)(AbsolutePositionEventRun)) { on_absolute_position = f; }
void RegisterSendActionStartedEvent(void (*f)(ActionStartedEventRun)) { on_action_started = f; }
void RegisterSendCartridgeEvent(void (*f)(CartridgeEventRun)) { on_cartridge = f; }
void RegisterSendResponseEvent(void (*f)(ResponseEventRun)) { on_response = f; }
void RegisterSendEndPointEvent(void (*f)(EndPointEventRun)) { on_end_point = f; }
void RegisterSendDataEvent(void (*f)(DataEventRun)) { on_data = f; }
void RegisterSendErrorEvent(void (*f)(ErrorEventRun)) { on_error = f; }
void RegisterSendInstrumentIdEvent(void (*f)(InstrumentIdEventRun)) { on_instrument_id = f; }
void RegisterSendMotorCoordinatesEvent(void (*f)(MotorCoordinatesEventRun)) { on_motor_coordinates = f; }
void RegisterSendSensorEvent(void (*f)(SensorEventRun)) { on_sensor = f; }
void RegisterSendStatusEvent(void (*f)(StatusEventRun)) { on_status = f; }
void RegisterSendTraceEvent(void (*f)(TraceEventRun)) { on_trace = f; }
void RegisterSendVoidEndEvent(void (*f)(VoidEndEventRun)) { on_void_end = f; }
void RegisterSetSettingValueCallback(void (*f)(const char *, const char *)) { set_setting_value = f; }
void RegisterGetSettingValueCallback(char *(*f)(const char *, const char *)) { get_setting_value = f; }

/* ---- the mock device: properties by MockProperty id ---- */
enum {
    PRESSURE1 = 0, PRESSURE2 = 1, INTERLOCK1 = 2, INTERLOCK2 = 3, CARTRIDGE_SENSOR = 4, CARTRIDGE_LATCH = 5,
    DATA_KEY_OK = 6, NUMBER_RUNS_OK = 7, OPERATING_STATE = 8, HEIGHT = 9, WP = 10, EEPROM0 = 12,
    SERIAL = 20, REGULAR_RUNS = 21, CALIBRATION_RUNS = 22, MOTOR_A = 23, MOTOR_B = 24, SHUT_OFF_VALVE = 25,
    CARTRIDGE_VALVE = 26, PUMP_VALVE = 27, HIGH_VOLTAGE_ON = 28, VOLTAGE = 29, FIRMWARE_VERSION = 30, ID = 31,
    DATA_TYPE = 32, HWC01 = 1001, PMT_VOLTAGE = 1032
};
#define PROPERTY_SLOTS (DATA_TYPE + 1 + PMT_VOLTAGE - HWC01 + 1)
/* status word bit of the status properties 0..8 (MockProperty's descriptions) */
static const int status_bit[] = { 0, 1, 2, 3, 4, 8, 9, 10, 11 };

static const char *defaults[][2] = {
    { "0", "1" }, { "1", "1" }, { "2", "1" }, { "3", "1" }, { "4", "1" }, { "5", "0" }, { "6", "1" }, { "7", "1" },
    { "8", "0" }, { "9", "0" }, { "10", "120" }, { "20", "5024010A01" }, { "21", "100" }, { "22", "10" },
    { "23", "1" }, { "24", "1" }, { "28", "0" }, { "29", "0" }, { "30", "Mock 1.0" }, { "31", "MOCK-0001" },
    { "32", "dna" }, { "1032", "850" }
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t wake = PTHREAD_COND_INITIALIZER;
static char *properties[PROPERTY_SLOTS];
static int connected, status_dirty, cartridge_dirty, position[2], half_step[2], test_mode[2], separation_time;
static const MotorCoordinatesRun taught_coordinates = { 120, 140, 160, 200, 600, 900, 2300, 0 };
static MotorCoordinatesRun coordinates;

static int slot(int id)
{
    if (id >= 0 && id <= DATA_TYPE) return id;
    if (id >= HWC01 && id <= PMT_VOLTAGE) return DATA_TYPE + 1 + id - HWC01;
    return -1;
}

static void put(int id, const char *value)
{
    int s = slot(id);
    if (s < 0) return;
    free(properties[s]);
    properties[s] = strdup(value ? value : "");
    if (id <= OPERATING_STATE) status_dirty = 1;
    if (id == CARTRIDGE_SENSOR || id == DATA_KEY_OK || id == SERIAL || id == REGULAR_RUNS || id == CALIBRATION_RUNS)
        cartridge_dirty = 1;
}

static const char *get(int id) { int s = slot(id); return s < 0 || !properties[s] ? "" : properties[s]; }
static int num(int id) { return atoi(get(id)); }
static void put_num(int id, int value) { char text[16]; snprintf(text, sizeof text, "%d", value); put(id, text); }

static short status_word(void)
{
    short word = 0;
    for (int id = PRESSURE1; id <= OPERATING_STATE; id++)
        if (num(id)) word |= (short)(1 << status_bit[id]);
    return word;
}

/* ---- requests, answered one by one by the device thread ---- */
enum {
    ACTIVATE, DEACTIVATE, CLOSE_MAIN_VALVE, OPEN_MAIN_VALVE, OPEN_PURGE_VALVE, DECREMENT_REGULAR, DECREMENT_CALIBRATION,
    DETECTOR_TEST, EXECUTE_ACTION, EXECUTE_METHOD, EXECUTE_COMMAND, INIT_STEPPER_BOARDS, LATCH, UNLATCH, MOVE_ABSOLUTE,
    MOVE_RELATIVE, MOVE_HOME, MOVE_LOAD_BUFFER, MOVE_WATERPARK, READ_POSITION, READ_ID, READ_COORDINATES, READ_SENSOR,
    HALF_STEP, SET_HEIGHT, TEST_MODE_OFF, TEST_MODE_ON, WRITE_ID, WRITE_COORDINATES
};

typedef struct request {
    int kind, a, b;
    unsigned nr;
    char *text;
    ActionRun *actions;
    MotorCoordinatesRun coordinates;
    struct request *next;
} request;

static request *queue;
static unsigned abort_nr;
static int running;
static pthread_t device;

static request *make(int kind, unsigned nr, int a, int b)
{
    request *r = calloc(1, sizeof *r);
    r->kind = kind; r->nr = nr; r->a = a; r->b = b;
    return r;
}

static void enqueue(request *r)
{
    request **tail;
    pthread_mutex_lock(&lock);
    for (tail = &queue; *tail; tail = &(*tail)->next) {}
    *tail = r;
    pthread_cond_signal(&wake);
    pthread_mutex_unlock(&lock);
}

static void submit(int kind, unsigned nr, int a, int b) { enqueue(make(kind, nr, a, b)); }

static void sleep_ms(int ms) { struct timespec t = { ms / 1000, (ms % 1000) * 1000000L }; nanosleep(&t, NULL); }

/* Sends Status and Cartridge callbacks for what changed since the last ones. Called on the device thread. */
static void notify(void)
{
    pthread_mutex_lock(&lock);
    int send_status = status_dirty, send_cartridge = cartridge_dirty && connected;
    StatusEventRun status = { 0, (char)connected, status_word() };
    int plugged = num(CARTRIDGE_SENSOR);
    CartridgeEventRun cartridge = { 0, (char)plugged, (short)num(REGULAR_RUNS), (short)num(CALIBRATION_RUNS),
                                    strdup(plugged && num(DATA_KEY_OK) ? get(SERIAL) : "") };
    status_dirty = cartridge_dirty = 0;
    pthread_mutex_unlock(&lock);
    if (send_status && on_status) on_status(status);
    if (send_cartridge && on_cartridge) on_cartridge(cartridge);
    free((char *)cartridge.CartridgeId);
}

static void set(int id, const char *value) { pthread_mutex_lock(&lock); put(id, value); pthread_mutex_unlock(&lock); notify(); }
static int read_num(int id) { pthread_mutex_lock(&lock); int value = num(id); pthread_mutex_unlock(&lock); return value; }

static void answer_void(unsigned nr) { if (on_void_end) on_void_end((VoidEndEventRun){ (int)nr }); }

static void answer_error(unsigned nr, const char *key)
{
    ErrorEventRun e = { (int)nr, key, calloc(1, sizeof(char *)), 0 };
    if (on_error) on_error(e);
    free(e.Parameter);
}

static int abort_ordered(void) { pthread_mutex_lock(&lock); int ordered = abort_nr != 0; pthread_mutex_unlock(&lock); return ordered; }

static void data_point(int tick)
{
    char type[16];
    pthread_mutex_lock(&lock);
    snprintf(type, sizeof type, "%s", get(DATA_TYPE));
    int current = num(HIGH_VOLTAGE_ON) ? num(VOLTAGE) * 25 : 0;
    pthread_mutex_unlock(&lock);
    static const int peaks[][4] = { { 20, 40, 60, 80 }, { 30, 70, 0, 0 }, { 25, 50, 75, 0 }, { 15, 85, 0, 0 } };
    const int *at = !strcasecmp(type, "rna") ? peaks[1] : !strcasecmp(type, "protein") ? peaks[2]
                  : !strcasecmp(type, "calibration") ? peaks[3] : peaks[0];
    DataEventRun d = { 0, current, { 0 }, { 0 } };
    for (int channel = 0; channel < 12; channel++) {
        double count = 100;
        if (!strcasecmp(type, "random")) count += rand() % 1000;
        else if (!strcasecmp(type, "rectangular")) count += (tick / 50) % 2 ? 900 : 0;
        else for (int p = 0; p < 4 && at[p]; p++) count += 900 * exp(-pow((tick % 100 - at[p] - channel * 0.2) / 2.0, 2));
        d.DetectorCount[channel] = (int)count;
        d.RawData[channel] = (int)count + 50;
    }
    if (on_data) on_data(d);
}

/* Waits ms milliseconds in 10 ms ticks. Returns 1 when aborted, 2 when fault() reports a fault. */
static int run_for(int ms, int (*fault)(void), int with_data)
{
    for (int tick = 0; tick * 10 < ms; tick++) {
        notify();
        if (abort_ordered()) { sleep_ms(20); return 1; }
        if (fault && fault()) return 2;
        if (with_data) data_point(tick);
        sleep_ms(10);
    }
    return 0;
}

static int cartridge_door_open(void) { return !read_num(INTERLOCK1); }
static int sample_door_open(void) { return !read_num(INTERLOCK2); }
static int motor_stalled(int motor) { return !read_num(motor ? MOTOR_B : MOTOR_A); }

/* A movement: the sample door must be closed and the motors turning. */
static const char *move(int motor, int target, int ms, int *aborted)
{
    if (sample_door_open()) return "INSTRUMENTCORE_ERR_SAMPLE_DOOR_OPEN";
    if (motor < 0 || motor > 1 || target < 0) return "INSTRUMENTCORE_ERR_INVALID_PARAMETER";
    if (motor_stalled(motor)) return "INSTRUMENTCORE_ERR_MOVEMENT_FAILED";
    *aborted = run_for(ms, sample_door_open, 0) == 1;
    if (!*aborted && sample_door_open()) return "INSTRUMENTCORE_ERR_SAMPLE_DOOR_OPEN";
    pthread_mutex_lock(&lock);
    position[motor] = target;
    pthread_mutex_unlock(&lock);
    return NULL;
}

static short coordinate_of(int logical)
{
    static const int rows_per_step = 8;
    switch (logical) {
    case 0: return coordinates.Waterpark;
    case 1: return coordinates.Waterinject;
    case 2: return coordinates.Buffer;
    case 3: return coordinates.Marker1;
    case 4: return coordinates.Marker2;
    case 13: return coordinates.Buffer;
    case 17: return coordinates.Height;
    default: return logical > 12 ? coordinates.Waterpark : (short)(coordinates.RowA + (logical - 5) * (coordinates.RowH - coordinates.RowA) / (rows_per_step - 1));
    }
}

/* A timer command: the device is busy (status bit 11) while it runs; the purge valve is open for a purge. */
static int timed(int ms, int purge, int with_data)
{
    if (purge) { set(PUMP_VALVE, "1"); set(CARTRIDGE_VALVE, "1"); }
    set(OPERATING_STATE, "1");
    int result = run_for(ms, purge ? cartridge_door_open : NULL, with_data);
    set(OPERATING_STATE, "0");
    if (purge) { set(PUMP_VALVE, "0"); set(CARTRIDGE_VALVE, "0"); }
    return result;
}

/* One action of a method (ActionTypeRun 0 is the purge): move to its position, apply the voltage for its
   duration (seconds). */
static const char *act(unsigned nr, ActionRun a, int remaining_ms, int *aborted)
{
    int purge = a.ActionId == 0;
    if (a.LogicalPosition < 0 || a.LogicalPosition > 17 || a.Duration < 0) return "INSTRUMENTCORE_ERR_INVALID_PARAMETER";
    if (purge && cartridge_door_open()) return "INSTRUMENTCORE_ERR_CARTRIDGE_DOOR_OPEN";
    if (on_action_started) on_action_started((ActionStartedEventRun){ (int)nr, a.ActionId, a.LogicalPosition, remaining_ms });
    const char *error = move(0, coordinate_of(a.LogicalPosition), 50, aborted);
    if (error || *aborted) return error;
    if (a.Voltage > 0) {
        pthread_mutex_lock(&lock);
        put_num(VOLTAGE, a.Voltage / 1000);
        put(HIGH_VOLTAGE_ON, "1");
        pthread_mutex_unlock(&lock);
        notify();
    }
    int result = timed(a.Duration * 1000, purge, a.Voltage > 0);
    set(HIGH_VOLTAGE_ON, "0");
    *aborted = result == 1;
    return result == 2 ? "INSTRUMENTCORE_ERR_CARTRIDGE_DOOR_OPEN" : NULL;
}

/* The firmware terminal: VERSION, ID, STATUS, READMEMORY address count, WRITEMEMORY address value. */
static const char *terminal(unsigned nr, const char *command)
{
    char word[32] = "", response[128] = "";
    int a = -1, b = -1;
    sscanf(command, "%31s %i%*[ ;]%i", word, &a, &b);
    pthread_mutex_lock(&lock);
    if (!strcasecmp(word, "VERSION")) snprintf(response, sizeof response, "%s", get(FIRMWARE_VERSION));
    else if (!strcasecmp(word, "ID")) snprintf(response, sizeof response, "%s", get(ID));
    else if (!strcasecmp(word, "STATUS")) snprintf(response, sizeof response, "0x%04X", (unsigned short)status_word());
    else if (!strcasecmp(word, "READMEMORY") && a >= 0 && b > 0 && a + b <= 8)
        for (int i = a; i < a + b; i++)
            snprintf(response + strlen(response), sizeof response - strlen(response), i > a ? " %s" : "%s", get(EEPROM0 + i));
    else if (!strcasecmp(word, "WRITEMEMORY") && a >= 0 && a < 8 && b >= 0)
        put_num(EEPROM0 + a, b), snprintf(response, sizeof response, "OK");
    pthread_mutex_unlock(&lock);
    if (!response[0])
        return !strcasecmp(word, "READMEMORY") || !strcasecmp(word, "WRITEMEMORY")
            ? "INSTRUMENTCORE_ERR_INVALID_PARAMETER" : "INSTRUMENTCORE_ERR_INVALID_COMMAND";
    if (on_response) on_response((ResponseEventRun){ (int)nr, response });
    return NULL;
}

static void execute(request *r)
{
    const char *error = NULL;
    int aborted = 0;
    if (r->kind != ACTIVATE && r->kind != DEACTIVATE && !connected) { answer_error(r->nr, "INSTRUMENTCORE_ERR_DEVICE_NOT_AVAILABLE"); return; }
    if (r->kind != DEACTIVATE && connected && read_num(OPERATING_STATE)) { answer_error(r->nr, "INSTRUMENTCORE_ERR_DEVICE_BUSY"); return; }
    switch (r->kind) {
    case ACTIVATE:
        if (strcmp(r->text, "Mock") != 0) { error = "INSTRUMENTCORE_ERR_DEVICE_NOT_AVAILABLE"; break; }
        pthread_mutex_lock(&lock);
        connected = status_dirty = cartridge_dirty = 1;
        pthread_mutex_unlock(&lock);
        if (on_end_point) on_end_point((EndPointEventRun){ (int)r->nr, r->text, 1 });
        notify();
        break;
    case DEACTIVATE:
        pthread_mutex_lock(&lock);
        status_dirty = connected;
        connected = 0;
        pthread_mutex_unlock(&lock);
        notify();
        break;
    case CLOSE_MAIN_VALVE: set(SHUT_OFF_VALVE, "0"); break;
    case OPEN_MAIN_VALVE: set(SHUT_OFF_VALVE, "1"); break;
    case OPEN_PURGE_VALVE:
        if (r->a < 0) { error = "INSTRUMENTCORE_ERR_INVALID_PARAMETER"; break; }
        if (cartridge_door_open()) { error = "INSTRUMENTCORE_ERR_CARTRIDGE_DOOR_OPEN"; break; }
        int result = timed(r->a, 1, 0);
        aborted = result == 1;
        if (result == 2) error = "INSTRUMENTCORE_ERR_CARTRIDGE_DOOR_OPEN";
        break;
    case DECREMENT_REGULAR:
    case DECREMENT_CALIBRATION: {
        int runs = r->kind == DECREMENT_REGULAR ? REGULAR_RUNS : CALIBRATION_RUNS;
        pthread_mutex_lock(&lock);
        if (!num(CARTRIDGE_SENSOR) || !num(DATA_KEY_OK)) error = "INSTRUMENTCORE_ERR_NO_CARTRIDGE_KEY";
        else if (num(runs) <= 0) error = runs == REGULAR_RUNS ? "INSTRUMENTCORE_ERR_NO_REGULAR_RUNS" : "INSTRUMENTCORE_ERR_NO_CALIBRATION_RUNS";
        else { put_num(runs, num(runs) - 1); if (runs == REGULAR_RUNS) put_num(NUMBER_RUNS_OK, num(runs) > 0); }
        pthread_mutex_unlock(&lock);
        notify();
        break;
    }
    case DETECTOR_TEST:
        if (r->a <= 0) { error = "INSTRUMENTCORE_ERR_INVALID_PARAMETER"; break; }
        aborted = timed(r->a, 0, 1) == 1;
        break;
    case EXECUTE_ACTION: error = act(r->nr, r->actions[0], r->actions[0].Duration * 1000, &aborted); break;
    case EXECUTE_METHOD: {
        int remaining = separation_time;
        for (int i = 0; i < r->a; i++) remaining += r->actions[i].Duration * 1000;
        for (int i = 0; i < r->a && !error && !aborted; i++) {
            error = act(r->nr, r->actions[i], remaining, &aborted);
            remaining -= r->actions[i].Duration * 1000;
        }
        break;
    }
    case EXECUTE_COMMAND: error = terminal(r->nr, r->text); break;
    case INIT_STEPPER_BOARDS: error = move(0, 0, 50, &aborted); if (!error && !aborted) error = move(1, 0, 50, &aborted); break;
    case LATCH: set(CARTRIDGE_LATCH, "1"); break;
    case UNLATCH: set(CARTRIDGE_LATCH, "0"); break;
    case MOVE_ABSOLUTE: error = move(0, r->a, 100, &aborted); if (!error && !aborted && r->b) error = move(1, 0, 50, &aborted); break;
    case MOVE_RELATIVE: error = move(r->a, (r->a == 0 || r->a == 1 ? position[r->a] : 0) + r->b, 50, &aborted); break;
    case MOVE_HOME: error = move(1, 0, 100, &aborted); if (!error && !aborted) error = move(0, 0, 100, &aborted); break;
    case MOVE_LOAD_BUFFER: error = move(0, coordinates.Buffer, 100, &aborted); break;
    case MOVE_WATERPARK: error = move(0, read_num(WP), 100, &aborted); break;
    case READ_POSITION:
        if (r->a != 0 && r->a != 1) { error = "INSTRUMENTCORE_ERR_INVALID_PARAMETER"; break; }
        if (on_absolute_position) on_absolute_position((AbsolutePositionEventRun){ (int)r->nr, position[r->a] });
        return;
    case READ_ID: {
        pthread_mutex_lock(&lock);
        char *id = strdup(get(ID));
        pthread_mutex_unlock(&lock);
        if (on_instrument_id) on_instrument_id((InstrumentIdEventRun){ (int)r->nr, id });
        free(id);
        return;
    }
    case READ_COORDINATES:
        if (on_motor_coordinates) on_motor_coordinates((MotorCoordinatesEventRun){ (int)r->nr, coordinates });
        return;
    case READ_SENSOR: {
        /* test mode: the motor drives towards the sensor (0: front/down, 1: back/up) and reports whether it was hit */
        if ((r->a != 0 && r->a != 1) || (r->b != 0 && r->b != 1)) { error = "INSTRUMENTCORE_ERR_INVALID_PARAMETER"; break; }
        if (sample_door_open()) { error = "INSTRUMENTCORE_ERR_SAMPLE_DOOR_OPEN"; break; }
        int hit = !motor_stalled(r->a);
        aborted = run_for(100, NULL, 0) == 1;
        if (hit) position[r->a] = r->b ? (r->a ? coordinates.Height + 500 : coordinates.RowH) : 0;
        if (aborted) break;
        if (on_sensor) on_sensor((SensorEventRun){ (int)r->nr, (char)hit });
        return;
    }
    case HALF_STEP: case TEST_MODE_OFF: case TEST_MODE_ON:
        if (r->a != 0 && r->a != 1) { error = "INSTRUMENTCORE_ERR_INVALID_PARAMETER"; break; }
        if (r->kind == HALF_STEP) half_step[r->a] = 1; else test_mode[r->a] = r->kind == TEST_MODE_ON;
        break;
    case SET_HEIGHT:
        error = move(1, r->a, 100, &aborted);
        if (!error && !aborted) { pthread_mutex_lock(&lock); put_num(HEIGHT, r->a); pthread_mutex_unlock(&lock); }
        break;
    case WRITE_ID: set(ID, r->text); break;
    case WRITE_COORDINATES: coordinates = r->coordinates; break;
    }
    if (error && !aborted) answer_error(r->nr, error);
    else answer_void(r->nr);
}

static void *device_thread(void *unused)
{
    (void)unused;
    pthread_mutex_lock(&lock);
    while (running) {
        if (!queue && !abort_nr) {
            struct timespec until;
            clock_gettime(CLOCK_REALTIME, &until);
            until.tv_nsec += 50000000L;
            if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
            pthread_cond_timedwait(&wake, &lock, &until);
            pthread_mutex_unlock(&lock);
            notify();
            pthread_mutex_lock(&lock);
            continue;
        }
        request *r = queue;
        if (r) queue = r->next;
        pthread_mutex_unlock(&lock);
        sleep_ms(20); /* the device's latency: no answer before the call has returned */
        unsigned answered = r ? r->nr : 0;
        if (r) {
            execute(r);
            free(r->text);
            free(r->actions);
            free(r);
        }
        pthread_mutex_lock(&lock);
        if (abort_nr && !queue) {
            AbortEventRun a = { (int)abort_nr, (int)answered };
            abort_nr = 0;
            pthread_mutex_unlock(&lock);
            sleep_ms(20);
            if (on_abort) on_abort(a);
            pthread_mutex_lock(&lock);
        }
    }
    pthread_mutex_unlock(&lock);
    return NULL;
}

/* ---- library life time ---- */
void ReleaseLibrary(void)
{
    pthread_mutex_lock(&lock);
    int was_running = running;
    running = 0;
    pthread_cond_signal(&wake);
    pthread_mutex_unlock(&lock);
    if (was_running) pthread_join(device, NULL);
    while (queue) { request *r = queue; queue = r->next; free(r->text); free(r->actions); free(r); }
}

/* Starts the device thread on a device at rest: not connected, properties at their defaults. */
void InitializeLibrary(void)
{
    ReleaseLibrary();
    pthread_mutex_lock(&lock);
    for (int s = 0; s < PROPERTY_SLOTS; s++) { free(properties[s]); properties[s] = strdup("0"); }
    put(SERIAL, ""); put(11, "");
    for (size_t i = 0; i < sizeof defaults / sizeof defaults[0]; i++) put(atoi(defaults[i][0]), defaults[i][1]);
    connected = status_dirty = cartridge_dirty = abort_nr = separation_time = 0;
    coordinates = taught_coordinates;
    memset(position, 0, sizeof position);
    memset(half_step, 0, sizeof half_step);
    memset(test_mode, 0, sizeof test_mode);
    running = 1;
    pthread_mutex_unlock(&lock);
    pthread_create(&device, NULL, device_thread, NULL);
}

/* ---- synchronous calls ---- */
char *GetFirmwareVersion(void) { pthread_mutex_lock(&lock); char *v = strdup(get(FIRMWARE_VERSION)); pthread_mutex_unlock(&lock); return v; }
char *GetMockDeviceProperty(short property) { pthread_mutex_lock(&lock); char *v = strdup(get(property)); pthread_mutex_unlock(&lock); return v; }

void SetMockDeviceProperty(short property, const char *value)
{
    pthread_mutex_lock(&lock);
    put(property, value);
    pthread_cond_signal(&wake);
    pthread_mutex_unlock(&lock);
}

void AdjustSeparationTime(unsigned nr, int time) { (void)nr; pthread_mutex_lock(&lock); separation_time = time; pthread_mutex_unlock(&lock); }

int EstimateTime(unsigned nr, const ActionRun *actions, short count, int adjust_separation_time)
{
    (void)nr;
    int ms = adjust_separation_time;
    for (int i = 0; i < count; i++) ms += 50 + actions[i].Duration * 1000;
    return ms;
}

/* ---- asynchronous requests ---- */
void AbortCurrentExecution(unsigned nr) { pthread_mutex_lock(&lock); abort_nr = nr; pthread_cond_signal(&wake); pthread_mutex_unlock(&lock); }

static void submit_text(int kind, unsigned nr, const char *text)
{
    request *r = make(kind, nr, 0, 0);
    r->text = strdup(text ? text : "");
    enqueue(r);
}

static void submit_actions(int kind, unsigned nr, const ActionRun *actions, int count)
{
    request *r = make(kind, nr, count, 0);
    r->actions = malloc((count > 0 ? count : 1) * sizeof(ActionRun));
    memcpy(r->actions, actions, (count > 0 ? count : 0) * sizeof(ActionRun));
    enqueue(r);
}

void ActivateDevice(unsigned nr, const char *port) { submit_text(ACTIVATE, nr, port); }
void DeactivateDevice(unsigned nr) { submit(DEACTIVATE, nr, 0, 0); }
void CloseMainValve(unsigned nr) { submit(CLOSE_MAIN_VALVE, nr, 0, 0); }
void OpenMainValve(unsigned nr) { submit(OPEN_MAIN_VALVE, nr, 0, 0); }
void OpenPurgeValve(unsigned nr, int duration) { submit(OPEN_PURGE_VALVE, nr, duration, 0); }
void DecrementRegularRuns(unsigned nr) { submit(DECREMENT_REGULAR, nr, 0, 0); }
void DecrementCalibrationRuns(unsigned nr) { submit(DECREMENT_CALIBRATION, nr, 0, 0); }
void DetectorTest(unsigned nr, int duration, double rise_time) { (void)rise_time; submit(DETECTOR_TEST, nr, duration, 0); }
void ExecuteAction(unsigned nr, ActionRun action) { submit_actions(EXECUTE_ACTION, nr, &action, 1); }
void ExecuteCommand(unsigned nr, const char *command) { submit_text(EXECUTE_COMMAND, nr, command); }
void InitializeStepperBoards(unsigned nr) { submit(INIT_STEPPER_BOARDS, nr, 0, 0); }
void LatchCartridge(unsigned nr) { submit(LATCH, nr, 0, 0); }
void UnlatchCartridge(unsigned nr) { submit(UNLATCH, nr, 0, 0); }
void MoveAbsolute(unsigned nr, int vertical_y_position, int horizontal_z_up) { submit(MOVE_ABSOLUTE, nr, vertical_y_position, horizontal_z_up); }
void MoveRelative(unsigned nr, short motor, int steps) { submit(MOVE_RELATIVE, nr, motor, steps); }
void MoveToHome(unsigned nr) { submit(MOVE_HOME, nr, 0, 0); }
void MoveToLoadBuffer(unsigned nr) { submit(MOVE_LOAD_BUFFER, nr, 0, 0); }
void MoveToWaterpark(unsigned nr) { submit(MOVE_WATERPARK, nr, 0, 0); }
void ReadCurrentAbsolutePosition(unsigned nr, short motor) { submit(READ_POSITION, nr, motor, 0); }
void ReadInstrumentId(unsigned nr) { submit(READ_ID, nr, 0, 0); }
void ReadMotorCoordinates(unsigned nr) { submit(READ_COORDINATES, nr, 0, 0); }
void ReadSensor(unsigned nr, short motor, short sensor_position) { submit(READ_SENSOR, nr, motor, sensor_position); }
void SetHalfStepMode(unsigned nr, short motor) { submit(HALF_STEP, nr, motor, 0); }
void SetHeight(unsigned nr, int height_z_position) { submit(SET_HEIGHT, nr, height_z_position, 0); }
void SwitchOffTestMode(unsigned nr, short motor) { submit(TEST_MODE_OFF, nr, motor, 0); }
void SwitchOnTestMode(unsigned nr, short motor) { submit(TEST_MODE_ON, nr, motor, 0); }
void WriteInstrumentId(unsigned nr, const char *id) { submit_text(WRITE_ID, nr, id); }
void WriteMotorCoordinates(unsigned nr, MotorCoordinatesRun c) { request *r = make(WRITE_COORDINATES, nr, 0, 0); r->coordinates = c; enqueue(r); }
void ExecuteMethod(unsigned nr, const ActionRun *actions, short count, int adjust_separation_time, double rise_time)
{
    (void)rise_time;
    AdjustSeparationTime(0, adjust_separation_time);
    submit_actions(EXECUTE_METHOD, nr, actions, count);
}
