/*
 * Tests the RK robot API as a ManagerRobot creates it with no port open, feeding it packets framed
 * by its own builder and checking the reply cache, the manager's fields and the shared tables.
 * Each instance builds a manager, which sets itself as RobotAPI.Manager and starts the keep-alive
 * timer; Dispose stops that timer. Creating a manager again returns the same API object, so cache
 * slots keep their values across calls, and some asserts rely on what an earlier call in the same
 * test left. Two tests reach a port: one through Robot from Server.Tests, and one through a libc
 * pseudo-terminal whose master side plays the robot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using static Server.GlobalVariables;
using static Server.RkAPI;
using static Server.Tests.Robot;

namespace Server.Tests
{
    /// <summary>
    /// The API as ManagerRobot creates it with no port open, fed the packets the robot sends.
    /// </summary>
    public class ApiTests : IDisposable
    {
        /// <summary>
        /// Building the manager runs Robot_check_connection(true), so its timer fires at once and
        /// then every second until Dispose stops it.
        /// </summary>
        private readonly ManagerRobot manager = new ManagerRobot(ConnectionType.Serial, null);
        private RobotAPI Api { get { return manager.Robot_api; } }

        public void Dispose()
        {
            manager.Robot_check_connection(false);
        }

        /// <summary>
        /// Reads the numeric value of one slot in the cached reply of a message id.
        /// </summary>
        private long Slot(RobotAPI.MessagesType message_id, int slot)
        {
            return Api.Response_info[(int)message_id].api_parameters[slot].parameter;
        }

        /// <summary>
        /// A packet as the robot sends it, framed by the API's own packet builder.
        /// </summary>
        private byte[] Packet(RobotAPI.MessagesType message_id, params byte[] data)
        {
            // The remaining arguments are all zero. Decoding expects the same layout: start byte
            // at [0], length at [1], id at [3], data from [4] and the checksum last.
            return Api.Robot_prepare_packet_to_send((int)message_id, 0, 0, data.ToList(), 0, 0, 0);
        }

        private long Telemetry(TelemetryIndex index)
        {
            return Slot(RobotAPI.MessagesType.Telemetry, (int)index);
        }

        [Fact]
        public void Creating_the_api_fills_its_tables_and_creating_it_again_switches_the_port()
        {
            // 98 telemetry names, one per slot of a ResponseInfoType.
            Assert.Equal(98, Telemetry_data_dictionary.Count);
            Assert.Equal((int)TelemetryIndex.battery_current, Telemetry_data_dictionary["battery_current"]);
            Assert.Equal(18, Eeprom_string_dictionary.Count);
            Assert.Equal(19, Analog_data_dictionary.Count);
            Assert.Equal(Enum.GetValues(typeof(EepromParameterId)).Length, Eeprom_param_values.Count);
            Assert.Contains(Eeprom_param_values, param => param.name == "API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP"
                && param.id == (int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP);
            // Response_info is indexed by message id, so each entry must carry its own index as
            // its id.
            for (int id = 0; id <= (int)ApiMessageId.rom_memory_test; id++)
                Assert.Equal(id, Api.Response_info[id].api_message_id);

            using (Robot robot = new Robot())
            {
                // A second manager gets the same API object, now opened on the robot's port; the
                // asserted bytes are what Robot reports it received.
                ManagerRobot again = new ManagerRobot(ConnectionType.Serial, robot.Port);
                Assert.Same(Api, again.Robot_api);
                Assert.True(robot.Received("rx 22 00 00 1C 00"));
                // Dispose stops only the first manager's timer, so this one is stopped here.
                again.Robot_check_connection(false);
            }
        }

        [Fact]
        public void The_catalogue_holds_a_bit_command_per_table_row_and_maps_ids_to_names()
        {
            // The catalogue nests commands: Bit, then normal, then one command per row of
            // Bit_input_params_table.
            ApiMessageCommandType bit = Api.Build_api_messages().Single(command => command.id == (int)ApiMessageId.Bit);
            List<ApiMessageCommandType> normal = bit.commands.Single(command => command.name == "normal").commands;
            Assert.Equal(new[] { "test_drive", "test_mow", "test_ui" }, normal.Select(command => command.name));
            Assert.Equal((int)BitNormalType.test_mow, normal[1].id);
            // The first parameter of a BIT test lists the test's input names as options, with the
            // table defaults as option values.
            Assert.Equal(new[] { "Mow_PWM", "Time_seconds" }, normal[1].parameters[0].option_names);
            Assert.Equal(new[] { 60, 5 }, normal[1].parameters[0].option_values);
            // The failure command has one parameter per BitFailureType member, in enum order; it
            // is reached through RkAPI.
            Assert.Equal(Enum.GetNames(typeof(BitFailureType)), ((RkAPI)Api).get_bit_failure_command().Select(parameter => parameter.name));

            Assert.Equal("API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP", Api.Get_eeprom_param_names()[(int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP]);
            Assert.Equal("API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER", Api.Get_eeprom_string_names()[2]);
            Assert.Equal("enable_disable_debug", Api.Get_miscellaneous_names()[0x49]);
            Assert.Equal("Miscellaneous", Api.Get_api_messages_names()[22]);

            // Names map to test ids, test_mow to 5, and an unknown name throws ArgumentException.
            Assert.Equal(5, Api.Get_bit_test_id("test_mow"));
            Assert.Throws<ArgumentException>(() => Api.Get_bit_test_id("test_rain"));
        }

        [Fact]
        public void Telemetry_decodes_each_field_kind_and_a_short_packet_leaves_the_rest_at_defaults()
        {
            // A full 178-byte telemetry packet: start byte 0xAA, length 178 at [1] and message id
            // 2 at [3]; every byte not set below stays 0.
            byte[] packet = new byte[178];
            packet[0] = 0xAA;
            packet[1] = 178;
            packet[3] = 2;
            packet[4] = 1;                                                      // lift state
            // Four bytes read low byte first: 04 03 02 01 gives 0x01020304.
            new byte[] { 4, 3, 2, 1 }.CopyTo(packet, 11);                       // remote buttons, 4 bytes
            // 0x12 then 0x03 gives release id 0x0312, which is checked through the manager's robot
            // info below.
            new byte[] { 0x12, 0x03 }.CopyTo(packet, 17);                       // release id
            // 0x02 sets only bit 1, the right side, while bit 0 for the left stays clear.
            packet[28] = 2;                                                     // right overcurrent only
            // 0xFFFB read as signed gives -5; the same bytes at [47] read as unsigned give 65531.
            new byte[] { 0xFB, 0xFF }.CopyTo(packet, 33);                       // accelerometer x, signed
            new byte[] { 0xFB, 0xFF }.CopyTo(packet, 47);                       // wire left count, unsigned
            // 0x2E, 0xFB is 0xFB2E, or 64302, which read as signed is -1234; the next byte is the
            // state 2 and the two 0x11 bytes are the charge voltage.
            new byte[] { 0x2E, 0xFB, 2, 0x11, 0x11 }.CopyTo(packet, 67);        // battery current -1234, state, charge volt
            packet[83] = 0xF6;                                                  // temperature -10
            // 0x0A is binary 1010, so the four direction bits from bit 0 read 0, 1, 0, 1 for drive
            // left, drive right, mow left and mow right.
            packet[85] = 0x0A;                                                  // directions: bits 1 and 3
            // 0x04B0 is 1200.
            new byte[] { 0xB0, 0x04 }.CopyTo(packet, 86);                       // switch voltage 1200
            // Byte 91 gives the software test id 7, byte 102 gives the model id 3, and byte 176
            // sets the right mow thermistor flag.
            packet[91] = 7;
            packet[102] = 3;
            packet[176] = 1;

            Api.Analyze_incoming_telemetry_message(packet);

            Assert.Equal(1, Telemetry(TelemetryIndex.lift_state));
            Assert.Equal(0x01020304, Telemetry(TelemetryIndex.remote_control_buttons));
            Assert.Equal(0, Telemetry(TelemetryIndex.drive_left_overcurrent));
            Assert.Equal(1, Telemetry(TelemetryIndex.drive_right_overcurrent));
            Assert.Equal(-5, Telemetry(TelemetryIndex.accelerometer_x_reading));
            Assert.Equal(65531, Telemetry(TelemetryIndex.wire_left_in_out_count));
            Assert.Equal(-1234, Telemetry(TelemetryIndex.battery_current));
            Assert.Equal(2, Telemetry(TelemetryIndex.battery_state));
            Assert.Equal(-10, Telemetry(TelemetryIndex.mainboard_temperature));
            Assert.Equal(new long[] { 0, 1, 0, 1 }, new[] { TelemetryIndex.drive_left_direction, TelemetryIndex.drive_right_direction,
                TelemetryIndex.mow_left_direction, TelemetryIndex.mow_right_direction }.Select(Telemetry));
            Assert.Equal(1200, Telemetry(TelemetryIndex.system_switch_voltage));
            Assert.Equal(1, Telemetry(TelemetryIndex.mow_right_termistor_disconnected));
            Assert.Equal(new[] { 0x0312, 7, 3 }, new[] { manager.Robot_info.Software_release_id, manager.Robot_info.Software_test_id, manager.Robot_info.Model_id });

            // The packet is cut to 30 bytes, with its length byte set to match. Fields before that
            // point still decode, so the overcurrent flag at [28] stays 1. Fields past it return
            // to defaults: 0 for battery current and model id, and -1 for the thermistor flag.
            packet[1] = 30;
            Api.Analyze_incoming_telemetry_message(packet.Take(30).ToArray());

            Assert.Equal(1, Telemetry(TelemetryIndex.drive_right_overcurrent));
            Assert.Equal(0, Telemetry(TelemetryIndex.battery_current));
            Assert.Equal(0, manager.Robot_info.Model_id);
            Assert.Equal(-1, Telemetry(TelemetryIndex.mow_right_termistor_disconnected));
        }

        /// <summary>
        /// libc calls that open a pseudo-terminal pair, so this test needs a platform that provides
        /// them.
        /// </summary>
        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] data, IntPtr count);
        [DllImport("libc")] private static extern int close(int fd);

        [Fact]
        public void The_reader_skips_stray_bytes_drops_a_bad_checksum_and_joins_a_split_packet()
        {
            int robot_side = posix_openpt(0x102);   // O_RDWR | O_NOCTTY
            // grantpt and unlockpt make the slave side usable, and ptsname gives its path, which
            // serves as the port name.
            grantpt(robot_side);
            unlockpt(robot_side);
            ManagerRobot on_port = new ManagerRobot(ConnectionType.Serial, Marshal.PtrToStringAnsi(ptsname(robot_side)));
            // The keep-alive is stopped at once; the test checks only how the reader handles the
            // bytes written below.
            on_port.Robot_check_connection(false);
            // A string reply for id 3 holding BAD, with its last byte, the checksum, incremented
            // so that the reader must reject it.
            byte[] bad = Packet(RobotAPI.MessagesType.Read_robot_eeprom_string, 3, 0, (byte)'B', (byte)'A', (byte)'D');
            bad[bad.Length - 1]++;
            // A string reply for id 2, the robot serial number.
            byte[] good = Packet(RobotAPI.MessagesType.Read_robot_eeprom_string, new byte[] { 2, 0 }.Concat(Text("RS-0042")).ToArray());

            // The first write holds a stray 0x00, a lone 0xAA start byte and 0x01, then the
            // rejected packet and the first five bytes of the good one. The rest of the good
            // packet follows 50 ms later in a second write, so the reader must join the two
            // pieces.
            byte[] first = new byte[] { 0x00, 0xAA, 0x01 }.Concat(bad).Concat(good.Take(5)).ToArray();
            write(robot_side, first, (IntPtr)first.Length);
            Thread.Sleep(50);
            write(robot_side, good.Skip(5).ToArray(), (IntPtr)(good.Length - 5));

            // Wait_until polls until the serial number from the joined packet appears.
            Assert.True(Wait_until(() => on_port.Robot_info.Robot_serial_number == "RS-0042"));
            // The packet with the wrong checksum was dropped, so its text never reached the
            // mainboard serial number.
            Assert.NotEqual("BAD", on_port.Robot_info.Mainboard_serial_number);
            // A manager with no port switches the shared API away from the pseudo-terminal before
            // the master side is closed, and that manager's timer is stopped at once.
            new ManagerRobot(ConnectionType.Serial, null).Robot_check_connection(false);
            close(robot_side);
        }

        /// <summary>
        /// Builds a BIT report. Data starts at [4], so the test id lands at [6], the state at [8]
        /// and the message id at [9]. Four zero bytes of elapsed time fill [11] to [14], the output
        /// type is at [15] and the count at [16], with the outputs as little-endian shorts from
        /// [17].
        /// </summary>
        private byte[] Bit_report(int test_id, int state, int message_id, params short[] outputs)
        {
            // Output type 1 and count outputs.Length: the values are bounded by the count.
            return Packet(RobotAPI.MessagesType.Bit_test, new byte[] { 0, 1, (byte)test_id, 0, (byte)state, (byte)message_id, 0, 0, 0, 0, 0, 1, (byte)outputs.Length }
                .Concat(outputs.SelectMany(GlobalFunctions.Convert_short_value_to_byte_array)).ToArray());
        }

        [Fact]
        public void Bit_reports_reach_the_manager_and_a_user_message_is_shown_once()
        {
            // Starts test_drive through the overload that takes a test id.
            Api.Robot_start_bit((byte)BitType.normal, (int)BitNormalType.test_drive);

            // A progress report sets the manager's test id but leaves the result flag false.
            Api.Analyze_incoming_bit_message(Bit_report(4, API_BIT_MESSAGE_PROGRESS, 0));
            Assert.False(manager.Test_result_received);
            Assert.Equal(4, manager.Test_id);

            // Message 1 of test id 10 is looked up in Bit_messages and passed to the manager.
            Api.Analyze_incoming_bit_message(Bit_report(10, API_BIT_MESSAGE_MESSAGE, 1));
            Assert.Equal("Press the OK button on the robot", manager.User_message);
            // Clearing the manager's copy and sending the same message again shows that the repeat
            // is not passed on.
            manager.User_message = null;
            Api.Analyze_incoming_bit_message(Bit_report(10, API_BIT_MESSAGE_MESSAGE, 1));
            Assert.Null(manager.User_message);

            // A passed report with three outputs: 50, -2 sent as 0xFE 0xFF, and 7. The names come
            // from Bit_output_params_table for test_drive, id 4, and the values arrive as text.
            Api.Analyze_incoming_bit_message(Bit_report(4, API_BIT_MESSAGE_PASSED, 0, 50, -2, 7));
            Assert.True(manager.Test_result_received && manager.Test_passed);
            Assert.Equal(new[] { "Left_PWM", "Right_PWM", "Time_seconds" }, manager.Test_output_names);
            Assert.Equal(new[] { "50", "-2", "7" }, manager.Test_output_values);
            // WaitOne(0) checks, without blocking, that the result set the event.
            Assert.True(Api.Bit_results_received.WaitOne(0));

            // A failed report still counts as a received result, with Test_passed false.
            Api.Analyze_incoming_bit_message(Bit_report(4, API_BIT_MESSAGE_FAILED, 0, 1));
            Assert.True(manager.Test_result_received);
            Assert.False(manager.Test_passed);
        }

        [Fact]
        public void Eeprom_string_replies_fill_the_robot_info()
        {
            // String ids 1, 2 and 3 fill the version name, the robot serial number and the
            // mainboard serial number.
            string[] texts = { "V2.1", "RS-0001", "MB-0001" };
            for (byte id = 1; id <= 3; id++)
                Api.Analyze_incoming_eeprom_string_get_message(Packet(RobotAPI.MessagesType.Read_robot_eeprom_string,
                    new byte[] { id, 0 }.Concat(texts[id - 1].Select(character => (byte)character)).ToArray()));

            Assert.Equal(texts, new[] { manager.Robot_info.Mainboard_version_name, manager.Robot_info.Robot_serial_number, manager.Robot_info.Mainboard_serial_number });
        }

        /// <summary>
        /// Sends a miscellaneous reply whose header {0, 0, type, 0} puts the type at [6], so the
        /// data starts at [8]; returns all 98 cached slots.
        /// </summary>
        private long[] Miscellaneous(MiscellaneousType type, params byte[] data)
        {
            Api.Analyze_incoming_miscellaneous_message(Packet(RobotAPI.MessagesType.Miscellaneous, new byte[] { 0, 0, (byte)type, 0 }.Concat(data).ToArray()));
            return Enumerable.Range(0, 98).Select(slot => Slot(RobotAPI.MessagesType.Miscellaneous, slot)).ToArray();
        }

        private string Miscellaneous_text(MiscellaneousType type, int slot, params byte[] data)
        {
            Miscellaneous(type, data);
            return Api.Response_info[(int)RobotAPI.MessagesType.Miscellaneous].api_parameters[slot].parameter_string;
        }

        /// <summary>
        /// Each character becomes one byte holding its code.
        /// </summary>
        private static byte[] Text(string text)
        {
            return text.Select(character => (byte)character).ToArray();
        }

        [Fact]
        public void Miscellaneous_replies_fill_their_fixed_fields()
        {
            // Slot 0 holds the misc id; then 1, 0 reads as 1, and 0xEF, 0xBE reads as 0xBEEF.
            Assert.Equal(new long[] { 0x03, 1, 0xBEEF }, Miscellaneous(MiscellaneousType.eeprom_param_id_number, 1, 0, 0xEF, 0xBE).Take(3));
            // 0xA4, 0x01 gives 0x01A4, which is 420.
            Assert.Equal(new long[] { 0x04, 420 }, Miscellaneous(MiscellaneousType.mainboard_current_consumption, 0xA4, 1).Take(2));
            // These three replies carry a single one-byte value in slot 1.
            Assert.Equal(new long[] { 0x0F, 2 }, Miscellaneous(MiscellaneousType.bluetooth_mainboard_serial_number, 2).Take(2));
            Assert.Equal(new long[] { 0x10, 1 }, Miscellaneous(MiscellaneousType.bluetooth_device_name, 1).Take(2));
            Assert.Equal(new long[] { 0x15, 1 }, Miscellaneous(MiscellaneousType.bluetooth_final_test, 1).Take(2));
            // 2, 1 gives 0x0102.
            Assert.Equal(new long[] { 0x1D, 0x0102 }, Miscellaneous(MiscellaneousType.eeprom_params_check_default, 2, 1).Take(2));
            Assert.Equal(new long[] { 0x20, 0x1234, 1 }, Miscellaneous(MiscellaneousType.rom_memory_partition_crc, 0x34, 0x12, 1, 0).Take(3));
            // Mixed widths: 0xFE 0xFF gives -2, 0x2C 0x01 gives 300, one byte gives 1, then 0x9C
            // 0xFF gives -100.
            Assert.Equal(new long[] { 0x07, -2, 300, 1, -100 }, Miscellaneous(MiscellaneousType.drive_configuration, 0xFE, 0xFF, 0x2C, 1, 1, 0x9C, 0xFF).Take(5));
            // A byte 0 comes first, then shorts: 0x0384 is 900, then 100, 0xFFFF is -1, then 2 and
            // 3.
            Assert.Equal(new long[] { 0x2A, 0, 900, 100, -1, 2, 3 },
                Miscellaneous(MiscellaneousType.coprocessor_get_wire_settings, 0, 0x84, 3, 100, 0, 0xFF, 0xFF, 2, 0, 3, 0).Take(7));
            // 5, 2 gives 0x0205, followed by one byte 1.
            Assert.Equal(new long[] { 0x2B, 0x0205, 1 }, Miscellaneous(MiscellaneousType.coprocessor_get_wire_version, 5, 2, 1).Take(3));
            // robot_state puts the state id where the others keep the misc id.
            Assert.Equal(new long[] { 2, 1, 0, 25, -300 }, Miscellaneous(MiscellaneousType.robot_state, 2, 1, 0, 25, 0, 0xD4, 0xFE).Take(5));
        }

        [Fact]
        public void Miscellaneous_replies_fill_their_strings()
        {
            // A 17-character MAC address stored as text in slot 0.
            Assert.Equal("02:52:4B:00:11:22", Miscellaneous_text(MiscellaneousType.bluetooth_robot_mac_address, 0, Text("02:52:4B:00:11:22")));
            Assert.Equal("mow the lawn", Miscellaneous_text(MiscellaneousType.send_free_text, 0, Text("mow the lawn")));
            // A leading 0 byte, then 16 characters stored as text in slot 1.
            Assert.Equal("+972501234567890", Miscellaneous_text(MiscellaneousType.bluetooth_test, 1, new byte[] { 0 }.Concat(Text("+972501234567890")).ToArray()));
        }

        [Fact]
        public void Miscellaneous_replies_fill_their_arrays_within_the_packet()
        {
            // Sixteen shorts, -1 to -16, make 32 bytes and put the reply past 40 bytes, so the
            // table fills slots 1 to 16. The asserts below rely on these values. The short reply
            // leaves slot 1 at -1. bit_dump_output_array with count 3 reads 10, -20 and 30 and
            // leaves slot 5 at -5 rather than 40. gsm_uart_test with count 9 reads only 5, so
            // slots 3 and 4 keep -20 and 30.
            byte[] frequencies = Enumerable.Range(1, 16).SelectMany(frequency => GlobalFunctions.Convert_short_value_to_byte_array((short)(-frequency))).ToArray();
            Assert.Equal(Enumerable.Range(1, 16).Select(frequency => (long)-frequency), Miscellaneous(MiscellaneousType.get_wire_history_frequencies_table, frequencies).Skip(1).Take(16));
            // A reply of 40 bytes or fewer carries no table: the slots keep their values.
            Assert.Equal(-1, Miscellaneous(MiscellaneousType.get_wire_history_frequencies_table, 9, 0)[1]);

            // Values past the declared count are not read.
            Assert.Equal(new long[] { 0x3E, 3, 10, -20, 30, -5 }, Miscellaneous(MiscellaneousType.bit_dump_output_array, 3, 10, 0, 0xEC, 0xFF, 30, 0, 40, 0).Take(6));
            // A count beyond the packet reads only the values it holds.
            Assert.Equal(new long[] { 0x41, 9, 5, -20, 30 }, Miscellaneous(MiscellaneousType.gsm_uart_test, 9, 5, 0).Take(5));
        }

        /// <summary>
        /// The ids of one log field's slots are consecutive, so slot n's id is the first id plus n.
        /// </summary>
        private static void Set_eeprom(EepromParameterId first, int slot, long value)
        {
            Eeprom_param_values.First(param => param.id == (int)first + slot).value = value;
        }

        /// <summary>
        /// Fills every field of one operation slot with the all-ones value of its width: -1 for 32
        /// bits, 65535 for 16 and 255 for 8.
        /// </summary>
        private static void Erased_operation_slot(int slot)
        {
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1, slot, -1);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_1, slot, -1);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1, slot, 65535);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_1, slot, 65535);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_1, slot, 255);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1, slot, 255);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1, slot, 255);
        }

        private static string[] Row(DataTable table, int row)
        {
            return table.Rows[row].ItemArray.Select(item => item.ToString()).ToArray();
        }

        [Fact]
        public void Log_tables_show_the_cached_values_and_the_operation_log_sorts_by_date_then_time()
        {
            // Slots 3 to 9 are erased so that they show as unset, while slots 0 to 2 get real
            // entries.
            for (int slot = 3; slot < 10; slot++)
                Erased_operation_slot(slot);
            // Fields in id order: date, time, number, count, type, zone, day count.
            long[][] operations = { new long[] { 20261213, 600, 1, 2, 2, 1, 12 }, new long[] { 20261212, 900, 0, 1, 1, 6, 11 }, new long[] { 20261213, 300, 5, 2, 0, 0, 12 } };
            // Each field's first id lies 10 ids after the previous field's, hence the step of 10.
            for (int slot = 0; slot < 3; slot++)
                for (int field = 0; field < 7; field++)
                    Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1 + 10 * field, slot, operations[slot][field]);

            DataTable operation_log = Api.Get_operation_events_log_table();

            // Rows sort by date, then by time: the earlier date comes first, and on the later date
            // 300 minutes (05:00) comes before 600 (10:00). Columns are index, date, day count,
            // time, number, count, type name and zone name, so type 1 shows as Program end and
            // zone 6 as Main subzone 4.
            Assert.Equal(new[] { "1", "2026/12/12", "11", "15:00", "0", "1", "Program end", "Main subzone 4" }, Row(operation_log, 0));
            Assert.Equal(new[] { "2", "2026/12/13", "12", "05:00", "5", "2", "None", "Main" }, Row(operation_log, 1));
            Assert.Equal(new[] { "3", "2026/12/13", "12", "10:00", "1", "2", "Low battery", "A" }, Row(operation_log, 2));
            // An erased slot shows Not Set for date, number and count, blanks for day count, time
            // and type, and None for the zone.
            Assert.Equal(new[] { "10", "Not Set", "", "", "Not Set", "Not Set", "", "None" }, Row(operation_log, 9));

            // 480 minutes prints as 08:00, and 95 minutes of run time prints as 01:35.
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1, 0, 20261213);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1, 0, 12);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1, 0, 480);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1, 0, 25100);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1, 0, 95);
            // Slot 1 is erased, so each of its columns shows Not Set.
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1, 1, -1);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1, 1, -1);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1, 1, 65535);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1, 1, 65535);
            Set_eeprom(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1, 1, 65535);

            DataTable battery_log = Api.Get_battery_run_time_log_table();

            Assert.Equal(new[] { "1", "2026/12/13", "12", "08:00", "25100", "01:35" }, Row(battery_log, 0));
            Assert.Equal(new[] { "2", "Not Set", "Not Set", "Not Set", "Not Set", "Not Set" }, Row(battery_log, 1));
        }

        /// <summary>
        /// Yields 0 to count-1 and records name when its enumerator is disposed, whether it ran to
        /// the end or stopped early.
        /// </summary>
        private static IEnumerable<int> Numbers(int count, string name, List<string> disposed)
        {
            try
            {
                for (int number = 0; number < count; number++)
                    yield return number;
            }
            finally
            {
                disposed.Add(name);
            }
        }

        [Fact]
        public void Zip_all_pads_the_shorter_sequence_with_the_seeds_or_defaults()
        {
            // When one side runs out, it is padded with the seed given for it: "-" for the text
            // here, and 0 for the numbers on the next line.
            Assert.Equal(new[] { "1a", "2-", "3-" }, new[] { 1, 2, 3 }.ZipAll(new[] { "a" }, (number, text) => number + text, 0, "-"));
            Assert.Equal(new[] { "1a", "0b" }, new[] { 1 }.ZipAll(new[] { "a", "b" }, (number, text) => number + text, 0, "-"));
            // Without seeds, the padding is the type's default: null for string and 0 for int.
            Assert.Equal(new[] { Tuple.Create(1, "a"), Tuple.Create(2, (string)null) }, new[] { 1, 2 }.ZipAll(new[] { "a" }, Tuple.Create));
            Assert.Equal(new[] { Tuple.Create(1, "a"), Tuple.Create(0, "b") }, new[] { 1 }.ZipAll(new[] { "a", "b" }, Tuple.Create));

            // Stopping early disposes both sources.
            List<string> disposed = new List<string>();
            // First takes one pair and stops, which must dispose both enumerators; the names are
            // sorted because the order of disposal is not checked.
            Assert.Equal(0, Numbers(3, "first", disposed).ZipAll(Numbers(2, "second", disposed), (one, two) => one + two).First());
            Assert.Equal(new[] { "first", "second" }, disposed.OrderBy(name => name));
        }
    }
}
