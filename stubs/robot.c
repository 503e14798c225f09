/* Stand-in for the RK robotic lawn mower, a device we cannot have here.
 * It opens a pseudo-terminal, prints the path of its slave side (the "COM port") and answers
 * there as the robot: an acknowledge for every packet, telemetry every 250 ms from its own state,
 * EEPROM parameters kept in memory, EEPROM strings 1-3 from its command line, BIT tests, and the
 * robot_state, MAC address and free-text miscellaneous replies. Every packet it receives is
 * printed as "rx <message id> <data bytes in hex>". It ends when the port is closed.
 * Usage: robot VERSION_NAME ROBOT_SERIAL MAINBOARD_SERIAL [HELD_CALIBRATION_ID...]
 * Build: cc -o robot robot.c */
#define _XOPEN_SOURCE 600
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

enum { TELEMETRY = 2, BIT = 3, ACKNOWLEDGE = 4, EEPROM_GET = 6, EEPROM_SET = 7, EEPROM_STRING_GET = 9,
       MOW_MOTOR = 19, MISCELLANEOUS = 22, DRIVE_MOTOR = 24 };
enum { BIT_NORMAL = 1, BIT_FAILURE = 2, PROGRESS = 1, MESSAGE = 2, PASSED = 3, FAILED = 4 };
enum { ROBOT_STATE = 0x0B, MAC_ADDRESS = 0x1B, FREE_TEXT = 0x33 };
enum { RELEASE_ID = 0x0312, TEST_ID = 7, MODEL_ID = 3, BATTERY_MV = 25200, IDLE_MA = 150 };

static int master;
static char **strings;                  /* EEPROM strings 1-3 */
static char **calibrations;             /* held calibration ids, as given */
static int calibration_count;
static int eeprom[65536];
static int drive_left_pwm, drive_right_pwm, drive_left_direction, drive_right_direction;
static int mow_pwm, mow_direction;
static unsigned char result[256];       /* the BIT result waiting for its time */
static long result_due = -1;

static long now_ms(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return now.tv_sec * 1000 + now.tv_nsec / 1000000;
}

static void put16(unsigned char *at, int value) { at[0] = value; at[1] = value >> 8; }
static void put32(unsigned char *at, long value) { put16(at, value); put16(at + 2, value >> 16); }

/* Frames data as a packet of message id and returns its length. */
static int frame(unsigned char *packet, int id, const unsigned char *data, int count)
{
    int length = count + 5, sum = 0;
    packet[0] = 0xAA; packet[1] = length; packet[2] = 0; packet[3] = id;
    memmove(packet + 4, data, count);
    for (int i = 0; i < length - 1; i++)
        sum += packet[i];
    packet[length - 1] = sum;
    return length;
}

static void send_packet(int id, const unsigned char *data, int count)
{
    unsigned char packet[256];
    if (write(master, packet, frame(packet, id, data, count)) < 0)
        perror("write");
}

static int battery_current_ma(void)
{
    return -(IDLE_MA + 20 * (drive_left_pwm + drive_right_pwm + mow_pwm));
}

static void send_telemetry(void)
{
    unsigned char data[173] = {0};       /* offsets below are packet offsets, data starts at 4 */
    put16(data + 17 - 4, RELEASE_ID);
    data[20 - 4] = drive_left_pwm;
    data[21 - 4] = drive_right_pwm;
    data[29 - 4] = mow_pwm;
    put16(data + 65 - 4, BATTERY_MV);
    put16(data + 67 - 4, battery_current_ma());
    data[85 - 4] = (drive_left_direction & 1) | (drive_right_direction & 1) << 1 | (mow_direction & 1) << 2 | (mow_direction & 1) << 3;
    data[91 - 4] = TEST_ID;
    data[102 - 4] = MODEL_ID;
    send_packet(TELEMETRY, data, sizeof data);
}

/* A BIT report: [4] 0, [5] type, [6] test id, [8] state, [9..10] user message, [11..14] elapsed ms,
 * [15] output type, [16] output count, outputs from [17]. */
static int bit_report(unsigned char *packet, int type, int test, int state, int message, long elapsed,
                      const unsigned char *outputs, int output_count)
{
    unsigned char data[200] = {0};
    data[1] = type; data[2] = test; data[4] = state;
    put16(data + 5, message);
    put32(data + 7, elapsed);
    data[11] = 1;
    data[12] = output_count;
    memcpy(data + 13, outputs, 2 * output_count);
    return frame(packet, BIT, data, 13 + 2 * output_count);
}

static int held(int calibration)
{
    for (int i = 0; i < calibration_count; i++)
        if (atoi(calibrations[i]) == calibration)
            return 1;
    return 0;
}

/* A normal test passes when no input value is negative and echoes its inputs as outputs; the UI
 * test (10) first asks the user to press OK (message 1). A calibration query (failure type)
 * passes with elapsed 0 when the robot holds that calibration. Results follow after 100 ms. */
static void start_bit(const unsigned char *data, int count, long uptime)
{
    unsigned char packet[256];
    int type = data[1], test = data[2], inputs = type == BIT_NORMAL ? data[3] : 0, failed = 0;
    if (4 + 2 * inputs > count)
        inputs = (count - 4) / 2;
    for (int i = 0; i < inputs; i++)
        failed |= (short)(data[4 + 2 * i] | data[5 + 2 * i] << 8) < 0;

    write(master, packet, bit_report(packet, type, test, PROGRESS, 0, 0, NULL, 0));
    if (type == BIT_NORMAL && test == 10)
        write(master, packet, bit_report(packet, type, test, MESSAGE, 1, 0, NULL, 0));
    if (type == BIT_FAILURE)
        failed = !held(test);
    bit_report(result, type, test, failed ? FAILED : PASSED, 0,
               type == BIT_FAILURE ? (failed ? uptime : 0) : 100, data + 4, inputs);
    result_due = now_ms() + 100;
}

static void miscellaneous(const unsigned char *data, int count)
{
    unsigned char reply[200] = {0};
    int misc = data[2] | data[3] << 8, sum = 0;
    memcpy(reply, data, 4);
    if (misc == ROBOT_STATE) {
        reply[4] = drive_left_pwm || drive_right_pwm || mow_pwm;      /* moving */
        reply[5] = mow_pwm != 0;                                      /* cleaning module on */
        put16(reply + 7, BATTERY_MV / 1000);
        send_packet(MISCELLANEOUS, reply, 11);
    } else if (misc == MAC_ADDRESS) {
        for (const char *c = strings[1]; *c; c++)
            sum = sum * 31 + *c;
        snprintf((char *)reply + 4, 18, "02:52:4B:%02X:%02X:%02X", sum >> 16 & 255, sum >> 8 & 255, sum & 255);
        send_packet(MISCELLANEOUS, reply, 4 + 17);
    } else if (misc == FREE_TEXT) {
        send_packet(MISCELLANEOUS, data, count);
    }
}

static void handle(const unsigned char *packet, int length, long uptime)
{
    const unsigned char *data = packet + 4;
    int id = packet[3], count = length - 5, parameter = data[0] | data[1] << 8;
    unsigned char reply[200];

    printf("rx %d", id);
    for (int i = 0; i < count; i++)
        printf(" %02X", data[i]);
    printf("\n");
    fflush(stdout);
    reply[0] = id;
    send_packet(ACKNOWLEDGE, reply, 1);

    switch (id) {
    case BIT:
        start_bit(data, count, uptime);
        break;
    case EEPROM_SET:
        eeprom[parameter] = data[3] | data[4] << 8 | data[5] << 16 | (unsigned)data[6] << 24;
        break;
    case EEPROM_GET:
        memcpy(reply, data, 3);
        put32(reply + 3, eeprom[parameter]);
        send_packet(EEPROM_GET, reply, 7);
        break;
    case EEPROM_STRING_GET: {
        const char *text = parameter >= 1 && parameter <= 3 ? strings[parameter - 1] : "";
        memcpy(reply, data, 2);
        memcpy(reply + 2, text, strlen(text));
        send_packet(EEPROM_STRING_GET, reply, 2 + strlen(text));
        break;
    }
    case MOW_MOTOR:
        if (count == 4) {                /* time, left PWM, right PWM */
            mow_pwm = data[2] > data[3] ? data[2] : data[3];
        } else if (count == 8) {         /* 0, 0, 0, 0, 255, 5, direction, magnitude */
            mow_direction = data[6];
            mow_pwm = data[7];
        }
        break;
    case DRIVE_MOTOR:                    /* left direction, left PWM, right direction, right PWM */
        drive_left_direction = data[0];
        drive_left_pwm = data[1];
        drive_right_direction = data[2];
        drive_right_pwm = data[3];
        break;
    case MISCELLANEOUS:
        miscellaneous(data, count);
        break;
    }
}

int main(int argc, char **argv)
{
    unsigned char buffer[4096];
    int buffered = 0, connected = 0;
    long started = now_ms(), next_telemetry = 0;

    if (argc < 4) {
        fprintf(stderr, "usage: robot VERSION_NAME ROBOT_SERIAL MAINBOARD_SERIAL [HELD_CALIBRATION_ID...]\n");
        return 2;
    }
    strings = argv + 1;
    calibrations = argv + 4;
    calibration_count = argc - 4;
    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) {
        perror("pseudo-terminal");
        return 1;
    }
    printf("%s\n", ptsname(master));
    fflush(stdout);

    for (;;) {
        long now = now_ms(), wait = connected ? next_telemetry - now : 50;
        if (result_due >= 0 && result_due - now < wait)
            wait = result_due - now;
        struct pollfd port = { master, POLLIN, 0 };
        poll(&port, 1, wait < 0 ? 0 : wait);

        if (port.revents & (POLLIN | POLLHUP | POLLERR)) {
            int count = read(master, buffer + buffered, sizeof buffer - buffered);
            if (count <= 0) {
                if (connected)           /* the program closed the port */
                    return 0;
                usleep(50000);           /* nobody has opened the port yet */
                continue;
            }
            connected = 1;
            buffered += count;
        }
        while (buffered >= 2) {          /* start byte, length, ..., checksum */
            int length = buffer[1], sum = 0, skip = 1;
            if (buffer[0] == 0xAA && length >= 5) {
                if (buffered < length)
                    break;
                for (int i = 0; i < length - 1; i++)
                    sum += buffer[i];
                if ((sum & 255) == buffer[length - 1]) {
                    handle(buffer, length, now_ms() - started);
                    skip = length;
                }
            }
            buffered -= skip;
            memmove(buffer, buffer + skip, buffered);
        }
        now = now_ms();
        if (result_due >= 0 && now >= result_due) {
            write(master, result, result[1]);
            result_due = -1;
        }
        if (connected && now >= next_telemetry) {
            send_telemetry();
            next_telemetry = now + 250;
        }
    }
}
