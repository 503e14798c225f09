/*
 * Drives ManagerRobot over a serial connection to a Robot process that was started holding
 * calibrations 5 and 2. Each test checks both directions: the "rx" lines the robot logs, and the
 * values that come back into RobotAPI's response tables, the shared Eeprom_param_values list or
 * the manager's properties. xUnit builds a new instance for every test, so each test gets its own
 * robot process and manager. Replies arrive asynchronously, so assertions poll through
 * Robot.Received, Robot.Wait_until or an event wait.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using static Server.GlobalVariables;
using static Server.RkAPI;

namespace Server.Tests
{
    /// <summary>
    /// The API on the stand-in robot's port, through the real SerialPort.
    /// </summary>
    public class RobotTests : IDisposable
    {
        /// <summary>
        /// These calibration ids go on the robot's command line, and the calibration-state test
        /// expects exactly these to be held.
        /// </summary>
        private readonly Robot robot = new Robot("5", "2");
        private readonly ManagerRobot manager;
        private RobotAPI Api { get { return manager.Robot_api; } }

        public RobotTests()
        {
            manager = new ManagerRobot(ConnectionType.Serial, robot.Port);
        }

        public void Dispose()
        {
            // The manager's connection check is turned off before the robot process is killed.
            manager.Robot_check_connection(false);
            robot.Dispose();
        }

        private long Telemetry(TelemetryIndex index)
        {
            // Returns the latest stored telemetry value, which changes as packets arrive, so
            // callers poll it instead of reading it once.
            return Api.Response_info[(int)RobotAPI.MessagesType.Telemetry].api_parameters[(int)index].parameter;
        }

        [Fact]
        public void A_bit_test_goes_out_from_the_table_with_its_changes_and_its_result_reaches_the_manager()
        {
            // Resetting the event first means the WaitOne calls below can only be satisfied by
            // results from this test's own bits.
            Api.Bit_results_received.Reset();
            // The test is chosen by numeric id here and by name further down; the dictionary maps
            // a parameter index to its new value text, so only index 0 becomes -5 while the others
            // keep their table values of 50 and 5.
            Api.Robot_start_bit((byte)BitType.normal, (int)BitNormalType.test_drive, new Dictionary<int, string> { { 0, "-5" } }, true);

            // Type, test id, parameter count, then Left_PWM changed to -5, Right_PWM 50, Time_seconds 5.
            Assert.True(robot.Received("rx 3 00 01 04 03 FB FF 32 00 05 00"));
            // The count proves the packet was sent once and not repeated.
            Assert.Equal(1, robot.Count("rx 3 00 01 04 03 FB FF 32 00 05 00"));
            Assert.True(Api.Bit_results_received.WaitOne(2000));
            Assert.False(manager.Test_passed);
            Assert.Equal(new[] { "-5", "50", "5" }, manager.Test_output_values);

            // Only index 1, Time_seconds, changes to 7, so Mow_PWM keeps 60.
            Api.Robot_start_bit((byte)BitType.normal, "test_mow", new Dictionary<int, string> { { 1, "7" } }, true);

            Assert.True(robot.Received("rx 3 00 01 05 02 3C 00 07 00"));
            Assert.True(Api.Bit_results_received.WaitOne(2000));
            Assert.True(manager.Test_passed);
            Assert.Equal(5, manager.Test_id);
            Assert.Equal(new[] { "Mow_PWM", "Time_seconds" }, manager.Test_output_names);
            Assert.Equal(new[] { "60", "7" }, manager.Test_output_values);
        }

        [Fact]
        public void Calibration_state_is_true_for_the_calibrations_the_robot_holds()
        {
            Dictionary<int, bool> state = Api.Get_calibrations_state();

            // Calibration 4 is reported as false because the robot was started holding only 5 and
            // 2.
            Assert.Equal(new Dictionary<int, bool> { { 5, true }, { 4, false }, { 2, true } }, state);
        }

        [Fact]
        public void Motor_commands_arrive_in_order_and_the_next_telemetry_reports_them()
        {
            Api.Mow_motors_enable(300, 30, 35, 1, 1);
            Assert.True(robot.Received("rx 19 2C 01 1E 23"));
            Assert.True(Robot.Wait_until(() => Telemetry(TelemetryIndex.mow_pwm) == 35));

            Api.Drive_motors_enable(1, 0, 40, 45);
            Assert.True(robot.Received("rx 24 01 28 00 2D"));
            Assert.True(Robot.Wait_until(() => Telemetry(TelemetryIndex.drive_left_pwm) == 40 && Telemetry(TelemetryIndex.drive_right_pwm) == 45
                && Telemetry(TelemetryIndex.drive_left_direction) == 1 && Telemetry(TelemetryIndex.drive_right_direction) == 0));

            // The test expects a negative fractional PWM to show up in telemetry as magnitude 20
            // with mow direction 1.
            Api.Robot_set_mow_pwm(-20.7, 1);
            Assert.True(robot.Received("rx 19 00 00 00 00 FF 05 01 14"));
            Assert.True(Robot.Wait_until(() => Telemetry(TelemetryIndex.mow_pwm) == 20 && Telemetry(TelemetryIndex.mow_left_direction) == 1));

            Api.Robot_set_drive_pwm(10, 20, 0, 1);
            Assert.True(robot.Received("rx 24 00 0A 01 14"));
            Assert.True(Robot.Wait_until(() => Telemetry(TelemetryIndex.drive_left_pwm) == 10 && Telemetry(TelemetryIndex.drive_right_pwm) == 20));
            // The robot draws 150 mA and 20 mA per PWM step: a negative current.
            Assert.True(Robot.Wait_until(() => Telemetry(TelemetryIndex.battery_current) == -1150));
        }

        [Fact]
        public void Keep_alive_sleep_reset_and_debug_commands_arrive_and_the_debug_bitmap_comes_back()
        {
            // With the connection check off and a 100 ms pause, the baseline stays fixed, so the
            // count below grows by exactly the one keep-alive sent here.
            manager.Robot_check_connection(false);
            System.Threading.Thread.Sleep(100);
            int keep_alives = robot.Count("rx 22 00 00 1C 00");

            Api.Robot_connector_keep_alive();
            Api.Robot_reset_sleep_counter();
            Api.debug_enable_disable(true);
            Api.debug_enable_disable(false);

            Assert.True(robot.Received("rx 22 00 00 47 00"));
            // This runs after later packets have arrived, so the earlier keep-alive is already in
            // the log.
            Assert.Equal(keep_alives + 1, robot.Count("rx 22 00 00 1C 00"));
            Assert.True(robot.Received("rx 22 00 00 49 00 01"));
            Assert.True(robot.Received("rx 22 00 00 49 00 00"));

            int bitmap_id = (int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP;
            Api.Robot_set_debug_misc_bitmap(0x12345);
            // Zeroing the local table proves that the value read afterwards came back from the
            // robot and was not left over from the set call.
            Eeprom_param_values.ForEach(param => param.value = 0);
            Api.Robot_get_debug_misc_bitmap();

            Assert.Equal(0x12345, Api.Get_eeprom_value_by_id(bitmap_id, Eeprom_param_values, false));
        }

        [Fact]
        public void Erasing_the_logs_writes_the_sentinels_to_the_robot_and_the_tables_show_not_set()
        {
            // Fields in each log are 10 ids apart, with 7 operation fields and 5 battery fields;
            // each field has slots at offsets 0 to 9.
            EepromParameterId[] operation_fields = Enumerable.Range(0, 7).Select(field => EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1 + 10 * field).ToArray();
            EepromParameterId[] battery_fields = Enumerable.Range(0, 5).Select(field => EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1 + 10 * field).ToArray();
            foreach (EepromParameterId field in operation_fields.Concat(battery_fields))
                Api.Update_eeprom((int)field + 9, 20261213);

            Api.Erase_operation_log();
            Api.Erase_battery_run_time_log();
            Eeprom_param_values.ForEach(param => param.value = 0);

            // Date, time, number, count, type, zone, day count; date, day count, minutes, volt, time.
            long[] sentinels = { -1, 65535, 65535, 255, 255, 255, -1, -1, -1, 65535, 65535, 65535 };
            Assert.Equal(sentinels, operation_fields.Concat(battery_fields).Select(field => Api.Get_eeprom_value_by_id((int)field + 9, Eeprom_param_values, true)));
            // These reads of slots 0 to 8 are not asserted; the tables built below are checked
            // instead.
            for (int slot = 0; slot < 9; slot++)
                foreach (EepromParameterId field in operation_fields.Concat(battery_fields))
                    Api.Get_eeprom_value_by_id((int)field + slot, Eeprom_param_values, true);

            DataTable operation_log = Api.Get_operation_events_log_table();
            DataTable battery_log = Api.Get_battery_run_time_log_table();

            // Only columns 1, 4, 5 and 7 of every operation row are compared.
            Assert.All(operation_log.Rows.Cast<DataRow>(), row => Assert.Equal(new object[] { "Not Set", "Not Set", "Not Set", "None" }, new[] { row[1], row[4], row[5], row[7] }));
            Assert.All(battery_log.Rows.Cast<DataRow>(), row => Assert.Equal(Enumerable.Repeat("Not Set", 5), row.ItemArray.Skip(1)));
        }
    }
}
