/*
 * Connects to the robot on the serial port named by the first argument and asks for three EEPROM
 * strings. It waits up to about three seconds for the replies to fill the manager's robot info,
 * then prints battery telemetry. It runs the drive and mow motors, then stops the drive and
 * reverses the mow, printing the cached telemetry 600 ms after each change. It runs the test_drive
 * BIT, prints the calibration states and writes, then reads back, the debug bitmap. Last it writes
 * log entries to EEPROM, zeroes the local cache, reads the entries back and prints both log
 * tables; the helpers read the static api field, which is set only after the manager exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Server;
using static Server.RkAPI;

/// <summary>
/// Drives the RK API against the robot on the port given: telemetry, motors, a BIT test, the
/// calibrations, the debug bitmap and the two log tables.
/// </summary>
class Program
{
    /// <summary>
    /// Set once in Main from the manager's API and null until then, so none of the helpers below
    /// may run before that assignment.
    /// </summary>
    static RobotAPI api;

    /// <summary>
    /// Reads the slot that the last telemetry reply left in the API's reply cache under the
    /// Telemetry message id; nothing is sent, so the value is only as fresh as the last reply.
    /// </summary>
    static long Telemetry(TelemetryIndex index)
    {
        return api.Response_info[(int)RobotAPI.MessagesType.Telemetry].api_parameters[(int)index].parameter;
    }

    /// <summary>
    /// Prints each index as its enum name followed by its cached value, with the pairs separated by
    /// commas on one line.
    /// </summary>
    static void Print_telemetry(params TelemetryIndex[] indexes)
    {
        Console.WriteLine(string.Join(", ", indexes.Select(index => index + " " + Telemetry(index))));
    }

    /// <summary>
    /// Prints the title, then each row's items joined by " | " on its own indented line; an empty
    /// table prints only the title.
    /// </summary>
    static void Print_table(string title, DataTable table)
    {
        Console.WriteLine(title);
        foreach (DataRow row in table.Rows)
            Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
    }

    static void Main(string[] args)
    {
        // args[0] names the port, so the program needs at least one argument; creating the manager
        // also starts its keep-alive timer at once.
        ManagerRobot manager = new ManagerRobot(GlobalVariables.ConnectionType.Serial, args[0]);
        api = manager.Robot_api;

        // EEPROM strings 1-3: version name, robot and mainboard serial numbers.
        for (byte string_id = 1; string_id <= 3; string_id++)
            api.Robot_packet_send(api.Robot_prepare_packet_to_send((int)RobotAPI.MessagesType.Read_robot_eeprom_string, 0, 0, new List<byte> { string_id, 0 }, 0, 0, 0));
        // Replies arrive in the background, so this polls every 100 ms until both the release id
        // and the mainboard serial number are set, at most 30 times; after about three seconds it
        // goes on and prints whatever has arrived.
        for (int wait = 0; wait < 30 && (manager.Robot_info.Software_release_id == 0 || manager.Robot_info.Mainboard_serial_number == null); wait++)
            Thread.Sleep(100);
        ManagerRobot.RobotInfoType info = manager.Robot_info;
        Console.WriteLine("Robot: release {0}, test {1}, model {2}, version {3}, serial {4}, mainboard {5}", info.Software_release_id,
            info.Software_test_id, info.Model_id, info.Mainboard_version_name, info.Robot_serial_number, info.Mainboard_serial_number);
        Print_telemetry(TelemetryIndex.battery_voltage, TelemetryIndex.battery_current);

        api.Drive_motors_enable(1, 0, 40, 45);
        api.Mow_motors_enable(60, 30, 35, 0, 0);
        // The printed values come from the reply cache rather than from a fresh query, so the code
        // waits 600 ms after the motor commands before reading them.
        Thread.Sleep(600);
        Console.Write("Driving and mowing: ");
        Print_telemetry(TelemetryIndex.drive_left_pwm, TelemetryIndex.drive_right_pwm, TelemetryIndex.drive_left_direction,
            TelemetryIndex.drive_right_direction, TelemetryIndex.mow_pwm, TelemetryIndex.battery_current);
        api.Robot_set_drive_pwm(0, 0, 0, 0);
        api.Robot_set_mow_pwm(-20, 1);
        Thread.Sleep(600);
        Console.Write("Drive stopped, mow reversed: ");
        Print_telemetry(TelemetryIndex.drive_left_pwm, TelemetryIndex.mow_pwm, TelemetryIndex.mow_left_direction, TelemetryIndex.battery_current);

        // Key 2 is the position of Time_seconds in test_drive's input parameters (Left_PWM,
        // Right_PWM, Time_seconds), so the test runs for 8 instead of the table default of 5.
        api.Robot_start_bit((byte)BitType.normal, BitNormalType.test_drive.ToString(), new Dictionary<int, string> { { 2, "8" } }, true);
        // Blocks for up to 2 s until the manager's result handler sets the event on a final
        // result; the return value is not checked, so after a timeout the next line prints
        // whatever the manager last held.
        api.Bit_results_received.WaitOne(2000);
        Console.WriteLine("BIT test_drive with Time_seconds 8: {0}; {1}", manager.Test_passed ? "passed" : "failed",
            string.Join(", ", manager.Test_output_names.Zip(manager.Test_output_values, (name, value) => name + " " + value)));

        // Each state key is cast to RobotCalibration so that the calibration prints by name.
        Console.WriteLine("Calibrations: " + string.Join(", ", api.Get_calibrations_state().Select(state => (RobotCalibration)state.Key + " " + state.Value)));

        api.Robot_set_debug_misc_bitmap(0x15);
        api.Robot_get_debug_misc_bitmap();
        // The value printed in hex is taken from the local EEPROM cache after 0x15 is written and
        // a read of the bitmap is requested.
        Console.WriteLine("Debug bitmap read back: 0x{0:X}", api.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP, GlobalVariables.Eeprom_param_values, false));

        // Pairs of EEPROM parameter id and value. Dates are yyyymmdd numbers and times are minutes
        // after midnight, so 615 prints as 10:15 and 540 as 09:00; the battery entry's 95 minutes
        // prints as 01:35.
        int[] log_ids =
        {
            (int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1, 20261212, (int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1, 615,
            (int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1, 2, (int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1, 1,
            (int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_2, 20261213, (int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_2, 540,
            (int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1, 20261213, (int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1, 480,
            (int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1, 25100, (int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1, 95
        };
        // Ids sit at even positions and their values at odd ones, so the loop steps by 2 and the
        // array length must stay even.
        for (int idx = 0; idx < log_ids.Length; idx += 2)
            api.Update_eeprom(log_ids[idx], log_ids[idx + 1]);
        // Zeroes every cached EEPROM value, so the tables below can show only what the following
        // reads bring back.
        GlobalVariables.Eeprom_param_values.ForEach(param => param.value = 0);
        // Goes over the same ids again, this time through Get_eeprom_value_by_id with true as the
        // last argument, before the tables are built.
        for (int idx = 0; idx < log_ids.Length; idx += 2)
            api.Get_eeprom_value_by_id(log_ids[idx], GlobalVariables.Eeprom_param_values, true);
        // Both tables are built from the cached EEPROM values.
        Print_table("Operation events log:", api.Get_operation_events_log_table());
        Print_table("Battery run-time log:", api.Get_battery_run_time_log_table());
    }
}
