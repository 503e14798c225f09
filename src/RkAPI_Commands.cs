/*
 * Defines this robot type's message ids, A2D channel indexes, BIT test kinds, automatic operation
 * modes and zones, and implements RobotAPI overrides that turn them into outgoing commands and
 * readable tables. Most commands build a byte list payload and hand it to
 * Robot_prepare_packet_to_send and then Robot_packet_send; a BIT start can then resend until
 * Wait_for_bit_acknowledge succeeds. The two log tables read ten consecutive EEPROM ids from
 * GlobalVariables.Eeprom_param_values, starting at each field's *_1 id, and the erase methods
 * write marker values back to those same ids. Shared state includes Last_bit_state, Bit_test_id,
 * Bit_results_received, Response_info, and the SD card command, file name, flag and event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using static Server.GlobalFunctions;
using static Server.GlobalVariables;
using static Server.ManagerRobot;

namespace Server
{
    public partial class RkAPI : RobotAPI
    {
        /// <summary>
        /// Numbering starts at 1, and each member's integer (for these int enums GetHashCode
        /// returns the underlying value) is the message id put into packets, so inserting a member
        /// shifts every later id.
        /// </summary>
        public enum ApiMessageId
        {
            A2d = 1,                            // A2d data from robot
            Telemetry,                          // Telemetry from robot
            Bit,                                // Built In Test
            Acknowledge,
            Dummy,                              // This is answer message, no command
            Eeprom_param_get,                  // Request for a writable/readable parameter
            Eeprom_param_set,                  // Change the appropriate parameter
            Factory_default,                   // Set
            Eeprom_string_get,
            Menu_place_set,                     // for writing parameters from the menu
            Fake_button_press,
            Eeprom_param_get_default,
            Final_test_enable,                  // Enter final test mode
            Reset,
            Robot_configuration,
            Sleep,
            Charge_prepare,
            Charge_exit,
            Mow_motor,
            Drive_navigation,
            Automatic_operation,
            Miscellaneous,                      // Miscellaneous solutions
            eeprom_string_set,                  // Update string value in the EEPROM
            drive_motor,                        // Turn on drive motors
            eeprom_params_get,                  // Receive multiple parameters in one request
            remote_control,                     // Remote Control Button
            user_message,                       // Per message will produce request from robot
            special_information,
            external_data,                      // Messages stored in memory
            eeprom_default_params_get,          // Receive default values in the eeprom
            eeprom_params_set,                  // Change a number of parameters in eeprom
            eeprom_params_get_1,
            robot_operation_information_get,    // Get to live parameter changes
            rom_memory_test,                    // For command processing in final test
        };
        /// <summary>
        /// Values run from 0 in declaration order, so reordering members changes which index each
        /// name refers to.
        /// </summary>
        public enum A2dIndex
        {
            bumper_front_r,
            mainboard_version,
            drive_motor_r_current,
            drive_motor_l_current,
            bumper_front_l,
            lift_rear,
            mow_motor_l_current,
            mow_motor_r_current,
            battery_current,
            drive_motor_temperature_out,
            lift_front_l,
            lift_front_r,
            mow_motor_temperature_r,
            slippage,
            temperature_ambient,
            charge_volt,
            battery_volt,
            mow_motor_temperature_l,
            system_current
        };
        /// <summary>
        /// none is 0 and test_drive is 4. These values are the test ids matched against
        /// Bit_input_params_table, and Get_bit_test_id and the string overload of Robot_start_bit
        /// parse names from this enum.
        /// </summary>
        public enum BitNormalType
        {
            none,
            calibrate_wire,
            calibrate_bumper,
            calibrate_tilt,
            test_drive,
            test_mow,
            test_front_wheel,
            test_tilt,
            test_wire_on,
            test_wire_off,
            test_ui,
            test_battery,
            test_gsm,
            test_bluetooth,
            test_docking_station,
            test_charge
        }
        
        // For BIT Save Fail
        public enum BitFailureType
        {
            system = 1,
            tilt,
            front_wheel,
            bumper,
            wire,
            drive,
            mow,
            battery,
            litf
        }
        /// <summary>
        /// cpu is 0 and ram_memory is set to 2, so 1 names no member here.
        /// </summary>
        public enum BitFinalTestType
        {
                cpu,            // Test CPU
            ram_memory = 2,     // Test RAM
        }

        /// <summary>
        /// Robot_start_bit sends this value as payload byte 1 and only builds packets for normal
        /// and failure; any other value returns without sending.
        /// </summary>
        public enum BitType
        {
            normal = 1,
            failure,
            final_test
        };
        /*---------------------------------------------------------------------------------*/
        public enum AutomaticOperationMode
        {
            automatic_operation_edge = 1,
            automatic_operation_scan,
            automatic_operation_go_to_base,
            automatic_operation_learn_subzone_entry_point,
            automatic_operation_learn_zone_edge_distance,
            automatic_operation_edge_terminate_test,
            automatic_operation_follow_wire_near_wire_test,
        }
        public enum AutomaticOperationModeParameters
        {
            automatic_operation_stop,
            automatic_operation_edge,
            automatic_operation_scan,
            automatic_operation_go_to_base,
            automatic_operation_learn_subzone_entry_point,
            automatic_operation_learn_zone_edge_distance,
            automatic_operation_edge_terminate_test,
            automatic_operation_follow_wire_near_wire_test,
        };
        /// <summary>
        /// main, a and b are 0 to 2, the main subzones are 3 to 6, and current is 255. The
        /// operation events table treats any zone id below 255 as an index into Zone_name.
        /// </summary>
        public enum AutomaticOperationZone
        {
            automatic_operation_zone_main,
            automatic_operation_zone_a,
            automatic_operation_zone_b,

            automatic_operation_zone_main_subzone_1,
            automatic_operation_zone_main_subzone_2,
            automatic_operation_zone_main_subzone_3,
            automatic_operation_zone_main_subzone_4,

            automatic_operation_zone_current = 255

        }
        /// <summary>
        /// Positions 0 to 5 in declaration order.
        /// </summary>
        public enum BatteryRunTimeLogColumns
        {
            index,
            date,
            day_count,
            time,
            battery_voltage,
            operation_time_minutes,
        }
        public enum Bluetooth_operation_mode
        {
            communication_mode,
            marker_detect_mode,
            automatic_mode,
            not_set = 255,
        }
        /// <summary>
        /// Starts at 1, so stop is 1 and curve is 6.
        /// </summary>
        public enum DriveCommandIdType
        {
            drive_command_id_stop = 1,
            drive_command_id_forward,
            drive_command_id_backward,
            drive_command_id_left,
            drive_command_id_right,
            drive_command_id_curve,
        }

        /// <summary>
        /// Number_of_eeprom_parameter_id is 0 and Number_of_eeprom_string_id is 1.
        /// </summary>
        public enum EepromParamIdNumberIndex
        {
            Number_of_eeprom_parameter_id,
            Number_of_eeprom_string_id
        }

        /*---------------------------------------------------------------------------------*/

        private static readonly object lockObj = new object();

        /// <summary>
        /// Builds one command per BitNormalType value. Each command carries a single Short table
        /// parameter listing the names and values of the input parameters in the RK robot's row for
        /// that test id. When no row matches, building the entry throws and the catch skips that
        /// test, so the list holds only tests with a table row.
        /// </summary>
        public List<ApiMessageCommandType> get_bit_command()
        {
            List<ApiMessageCommandType> BIT_list = new List<ApiMessageCommandType>();

            foreach (BitNormalType bit_normal_type in Enum.GetValues(typeof(BitNormalType)))
            {
                try
                {
                    BIT_list.Add(new ApiMessageCommandType(bit_normal_type.ToString(), bit_normal_type.GetHashCode(), null, new List<ApiMessageParameterType>()
                    {
                        new ApiMessageParameterType(bit_normal_type.ToString()
                        , ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Table,
                        GlobalVariables.Bit_input_params_table.Find(bit => bit.robot_type == RobotType.RK_robot.GetHashCode() && bit.test_id == bit_normal_type.GetHashCode()).input_params
                        .Select(param => param.param_name)
                        .ToList(),
                        GlobalVariables.Bit_input_params_table.Find(bit => bit.robot_type == RobotType.RK_robot.GetHashCode() && bit.test_id == bit_normal_type.GetHashCode()).input_params
                        .Select(param => param.param_value)
                        .ToList())
                    }));
                }
                catch (Exception) { continue; }
            }
            return BIT_list;
        }
        /// <summary>
        /// Produces one Byte table parameter per BitFailureType name with no values; the result
        /// follows the enum order, system first.
        /// </summary>
        public List<ApiMessageParameterType> get_bit_failure_command()
        {
            List<ApiMessageParameterType> BIT_failure_List = new List<ApiMessageParameterType>();
            foreach (BitFailureType bit_failure_type in Enum.GetValues(typeof(BitFailureType)))
            {
                try
                {
                    BIT_failure_List.Add(new ApiMessageParameterType(bit_failure_type.ToString()
                    , ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Table));
                }
                catch (Exception) { continue; }
            }
            return BIT_failure_List;
        }

        /// <summary>
        /// The caller's parameter_id is ignored, and this robot's keep-alive misc id is passed to
        /// the base method instead.
        /// </summary>
        public override void Robot_connector_keep_alive(int parameter_id = 0)
        {
            base.Robot_connector_keep_alive(MiscellaneousType.connector_communication_keep_alive.GetHashCode());
        }

        /// <summary>
        /// As with keep-alive, any parameter_id passed in is replaced by this robot's reset sleep
        /// counter misc id.
        /// </summary>
        public override void Robot_reset_sleep_counter(int parameter_id = 0)
        {
            base.Robot_reset_sleep_counter(MiscellaneousType.reset_sleep_counter.GetHashCode());
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and throws ArgumentException for a name not in
        /// BitNormalType; "test_drive", for example, returns 4.
        /// </summary>
        public override int Get_bit_test_id(string test_name)
        {
            return (int)Enum.Parse(typeof(BitNormalType), test_name);
        }

        /// <summary>
        /// The caller's id is replaced by the DEBUG_MISC_BITMAP EEPROM id.
        /// </summary>
        public override void Robot_get_debug_misc_bitmap(int parameter_id = 0)
        {
            base.Robot_get_debug_misc_bitmap(EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP.GetHashCode());
        }

        /// <summary>
        /// Passes param_value on unchanged and substitutes the DEBUG_MISC_BITMAP id for
        /// parameter_id.
        /// </summary>
        public override void Robot_set_debug_misc_bitmap(uint param_value, int parameter_id = 0)
        {
            base.Robot_set_debug_misc_bitmap(param_value, EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP.GetHashCode());
        }

        public override void Mow_motors_enable(Int16 time, byte left_pwm, byte right_pwm, byte left_direction, byte right_direction)
        {
            List<byte> data = new List<byte>();
            byte[] converted;

            // The payload is four bytes: time as two bytes, then left PWM and right PWM.
            // Robot_set_mow_pwm sends an eight-byte payload under the same message id.
            converted = Convert_short_value_to_byte_array(time);

            data.Add(converted[0]);
            data.Add(converted[1]);
            data.Add(left_pwm);
            data.Add(right_pwm);

            Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.Mow_motor.GetHashCode(), 0, 0, data, 0
                , 0, API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT));
        }
        /// <summary>
        /// Maps each EepromParameterId value to its name. Dictionary.Add throws ArgumentException
        /// if two members share a value, and the three methods below behave the same way.
        /// </summary>
        public override Dictionary<int, string> Get_eeprom_param_names()
        {
            Dictionary<int, string> eeprom_param_names = new Dictionary<int, string>();

            foreach (EepromParameterId value in Enum.GetValues(typeof(EepromParameterId)))
            {
                eeprom_param_names.Add(value.GetHashCode(), value.ToString());
            }

            return eeprom_param_names;
        }
        public override Dictionary<int, string> Get_eeprom_string_names()
        {
            Dictionary<int, string> eeprom_string_names = new Dictionary<int, string>();

            foreach (EepromStringId value in Enum.GetValues(typeof(EepromStringId)))
            {
                eeprom_string_names.Add(value.GetHashCode(), value.ToString());
            }

            return eeprom_string_names;
        }
        public override Dictionary<int, string> Get_miscellaneous_names()
        {
            Dictionary<int, string> miscellaneous_names = new Dictionary<int, string>();

            foreach (MiscellaneousType value in Enum.GetValues(typeof(MiscellaneousType)))
            {
                miscellaneous_names.Add(value.GetHashCode(), value.ToString());
            }

            return miscellaneous_names;
        }
        public override Dictionary<int, string> Get_api_messages_names()
        {
            Dictionary<int, string> api_messages_names = new Dictionary<int, string>();

            foreach (ApiMessageId value in Enum.GetValues(typeof(ApiMessageId)))
            {
                api_messages_names.Add(value.GetHashCode(), value.ToString());
            }

            return api_messages_names;
        }
        /// <summary>
        /// Runs a failure-type BIT for each RobotCalibration value, using that value as the test
        /// id, and records whether it passed. The event is reset before each send, so a signal left
        /// from an earlier reply is not taken as this one. Sends go out with wait_for_ack false, so
        /// the 1000 ms and 3 retry arguments have no effect. Any exception ends the loop, and the
        /// partial dictionary is returned.
        /// </summary>
        public override Dictionary<int, bool> Get_calibrations_state()
        {
            Dictionary<int, bool> calibration_results = new Dictionary<int, bool>();

            try
            {
                foreach (RobotCalibration value in Enum.GetValues(typeof(RobotCalibration)))
                {
                    Bit_results_received.Reset();
                    Manager.Robot_api.Robot_start_bit((byte)BitType.failure, value.GetHashCode(), null, false, 1000, 3);

                    // The && short-circuits, so Response_info is read only when results arrived
                    // within 2.5 s. A calibration counts as done only when the first parameter of
                    // the BIT test reply is 0.
                    if (Bit_results_received.WaitOne(2500) == true && Response_info[(int)MessagesType.Bit_test].api_parameters[0].parameter == 0)
                    {
                        calibration_results.Add(value.GetHashCode(), true);
                    }
                    else
                    {
                        calibration_results.Add(value.GetHashCode(), false);
                    }
                }
            }
            catch { }

            return calibration_results;
        }
        /// <summary>
        /// Payload layout: byte 0 is 0, byte 1 is the BIT type, byte 2 is the test id, and for a
        /// normal test byte 3 is the parameter count followed by two bytes per parameter. A normal
        /// test with no matching row in Bit_input_params_table makes paramsTypeList[0] throw
        /// ArgumentOutOfRangeException before anything is sent.
        /// </summary>
        public override void Robot_start_bit(byte bit_test_type, int test_id, Dictionary<int, string> params_to_change = null
            , bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 10)
        {
            // Both fields are set before the type check, so even an unsupported type that returns
            // without sending clears Last_bit_state and changes Bit_test_id.
            Last_bit_state = BIT_STATE_IDLE;
            Bit_test_id = test_id;

            List<byte> data = new List<byte>();

            data.Add(0);
            data.Add(bit_test_type);
            // The cast keeps only the low 8 bits, so a test id of 260 is sent as 4.
            data.Add((byte)Bit_test_id);

            if (bit_test_type == (byte)BitType.normal)
            {
                // Sending parameter
                List<BitTestInputParam> paramsTypeList = GlobalVariables.Bit_input_params_table.FindAll(tests
                             => tests.robot_type == RobotType.RK_robot.GetHashCode() && tests.test_id == (byte)test_id);

                // The count comes from the first matching row, while the loop below writes the
                // values of every matching row.
                data.Add((byte)paramsTypeList[0].input_params.Count);
                foreach (BitTestInputParam params_type in paramsTypeList)
                {
                    foreach (var param in params_type.input_params)
                    {
                        byte[] converted_param = GlobalFunctions.Convert_short_value_to_byte_array((short)param.param_value);
                        data.Add(converted_param[0]);
                        data.Add(converted_param[1]);
                    }
                }

                // Overrides are applied after the defaults are written, replacing bytes in place
                // without changing the count byte.
                if (params_to_change != null)
                {
                    foreach (KeyValuePair<int, string> kvp in params_to_change)
                    {
                        byte[] converted_param = GlobalFunctions.Convert_short_value_to_byte_array(short.Parse(kvp.Value));
                        // Key k is the k-th input parameter from 0, at payload indexes 2k+4 and
                        // 2k+5; for example, key 2 writes indexes 8 and 9. The value must parse as
                        // a short (-32768..32767) and both indexes must already exist, or
                        // short.Parse or the list indexer throws.
                        data[kvp.Key * 2 + 4] = converted_param[0];
                        data[kvp.Key * 2 + 5] = converted_param[1];
                    }
                }
            }
            else if (bit_test_type == (byte)BitType.failure)
            {
                data.Add(0);//0 Mean None 1 Battery 2 LiftFront etc
            }
            else
            {
                return;//ignore anything else
            }
            // This first send always happens; the retry loop below only adds resends.
            Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.Bit.GetHashCode(), 80, 80, data, 0, 0
                , API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT));

            // Each failed wait of up to max_waiting_time ms is followed by a 100 ms sleep and a
            // resend, at most max_retry times. With the defaults of 1000 and 10 that gives up to
            // 11 sends, and the wait runs once more even after the last retry is used. Success or
            // failure is not reported to the caller.
            if (wait_for_ack)
            {
                while ((Wait_for_bit_acknowledge(max_waiting_time) == false) && (max_retry > 0))
                {
                    Thread.Sleep(100);
                    Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.Bit.GetHashCode(), 80, 80, data, 0, 0
                        , API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT));
                    max_retry--;
                }
            }
        }
        /// <summary>
        /// Resolves the name through BitNormalType, throwing for an unknown name. Its default
        /// max_retry is 3, not the 10 of the int overload.
        /// </summary>
        public override void Robot_start_bit(byte bit_test_type, string test_name, Dictionary<int, string> params_to_change = null
            , bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 3)
        {
            Robot_start_bit(bit_test_type, (int)Enum.Parse(typeof(BitNormalType), test_name), params_to_change, wait_for_ack, max_waiting_time, max_retry);
        }
        /// <summary>
        /// Bytes go out as left direction, left PWM, right direction, right PWM, the same order
        /// Robot_set_drive_pwm uses, although the parameters are declared in a different order.
        /// </summary>
        public override void Drive_motors_enable(byte left_direction, byte right_direction, byte left_pwm, byte right_pwm)
        {
            List<byte> data = new List<byte>() { left_direction, left_pwm, right_direction, right_pwm };

            Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.drive_motor.GetHashCode(), 0, 0, data, 0
               , 0, API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT));
        }
        public override LawnOptionsAlternativeInfo Get_lawn_options_alternative_info()
        {
            return new LawnOptionsAlternativeInfo();
        }
        public override bool Send_lawn_options_info(LawnOptionsAlternativeInfo lawn_options_alternative_info)
        {
            foreach (Days day in Enum.GetValues(typeof(Days)))
            {
            }
            return true;
        }
        /// <summary>
        /// Builds ten rows, one per EEPROM slot, sorts them by the date column and then the time
        /// column, and numbers them 1 to 10 in sorted order. Each field group's ten ids must be
        /// consecutive, starting at its *_1 id.
        /// </summary>
        public override DataTable Get_operation_events_log_table()
        {
            DataTable properties_table = Get_table_with_columns(Operation_events_log_table_columns);
            string Sort_by_column1 = properties_table.Columns[1].ColumnName;
            string Sort_by_column3 = properties_table.Columns[3].ColumnName;

            // Always last-log is first
            for (int i = 0; i < 10; i++)
            {
                DataRow properties_table_row;

                properties_table_row = properties_table.NewRow();

                // Slot i reads each field at its group's first id plus i; for i = 3, for example,
                // the date comes from STOP_EVENT_DATE_1 + 3.
                long date = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);  // Date
                long operation_time_minutes = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);
                long time = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);  // Time
                long success_count = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);  // Success counter number
                long fail_count = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);  // Fail counter number
                long zone_id = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);

                long end_condition = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);  // Operation stop reason

                // Each marker tested here matches the value Erase_operation_log writes for that
                // field, so erased slots show "Not Set" or an empty cell.
                properties_table_row[1] = date != -1 ? Convert_date_robot_to_pc(date) : "Not Set";  // Date
                properties_table_row[2] = operation_time_minutes != -1 ? operation_time_minutes.ToString() : "";  // operation time to minutes
                properties_table_row[3] = (time != 65535) ? Convert_time_minutes_robot_to_pc(time) : "";  // Time
                properties_table_row[4] = success_count != 65535 ? success_count.ToString() : "Not Set";  // Operation count
                properties_table_row[5] = fail_count != 255 ? fail_count.ToString() : "Not Set";  // Fail count
                // An end condition at or above the length of the name array shows as an empty
                // cell.
                properties_table_row[6] = (end_condition < GlobalVariables.Operation_stop_reason_type_name.Length) ? GlobalVariables.Operation_stop_reason_type_name[end_condition] : "";  // Operation stop reason
                // The erase value 255 shows "None"; any smaller id is used directly as an index
                // into Zone_name.
                properties_table_row[7] = (zone_id < 255) ? GlobalVariables.Zone_name[zone_id] : "None";       // Zone

                properties_table.Rows.Add(properties_table_row);
            }

            // Sorting through a DataView and ToTable gives a new sorted table, and the one built
            // above is replaced.
            DataView dv = new DataView(properties_table);
            dv.Sort = Sort_by_column1 + "," + Sort_by_column3;
            properties_table = dv.ToTable();

            // Convert index to array index
            int array_index = 0;
            // Index numbers are assigned only after sorting, so column 0 shows 1 to 10 in the
            // sorted order, not in slot order.
            foreach (DataRow dataRow in properties_table.Rows)
            {
                dataRow[0] = ++array_index;
            }

            return properties_table;
        }
        /// <summary>
        /// Builds ten rows from the battery run time slots in slot order, with no sorting. Column 0
        /// is the slot number plus 1.
        /// </summary>
        public override DataTable Get_battery_run_time_log_table()
        {
            DataTable properties_table = Get_table_with_columns(Battery_run_time_log_table_columns);

            // Always last-log is first
            for (int i = 0; i < 10; i++)
            {
                DataRow properties_table_row;

                properties_table_row = properties_table.NewRow();

                long date = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);  // Date
                long operation_time = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);
                // Column 2 takes the DAY_COUNT slot, column 4 the VOLT slot and column 5 the
                // MINUTES slot, the last formatted as a time.
                long battery_voltage = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);
                long battery_run_time = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);
                long battery_charge_time = Get_eeprom_value_by_id(EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1.GetHashCode() + i, GlobalVariables.Eeprom_param_values, false);

                properties_table_row[0] = i + 1;  // index
                // The markers tested here, -1 and 65535, are the values Erase_battery_run_time_log
                // writes, so an erased slot shows "Not Set" in every data column.
                properties_table_row[1] = date != -1 ? Convert_date_robot_to_pc(date) : "Not Set";  // Date
                properties_table_row[2] = battery_voltage != -1 ? battery_voltage.ToString() : "Not Set";
                properties_table_row[3] = operation_time != 65535 ? Convert_time_minutes_robot_to_pc(operation_time) : "Not Set";  // Time
                properties_table_row[4] = battery_run_time != 65535 ? battery_run_time.ToString() : "Not Set";
                properties_table_row[5] = battery_charge_time != 65535 ? Convert_time_minutes_robot_to_pc(battery_charge_time) : "Not Set";  // charging time to minutes

                properties_table.Rows.Add(properties_table_row);
            }

            return properties_table;
        }
        /// <summary>
        /// Writes marker values to the seven fields of all ten slots, 70 writes in total, between
        /// turning the manager's connection check off and back on. The markers are the ones
        /// Get_operation_events_log_table treats as unset.
        /// </summary>
        public override void Erase_operation_log()
        {
            Manager.Robot_check_connection(false);
            for (int i = 0; i < 10; i++)
            {
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1 + i, -1);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_1 + i, -1);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1 + i, 65535);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_1 + i, 65535);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_1 + i, 255);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1 + i, 255);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1 + i, 255);
            }
            Manager.Robot_check_connection(true);
        }
        /// <summary>
        /// Writes 50 marker values (five fields times ten slots) with no connection-check toggle.
        /// Date and day count get -1, and the other fields get 65535.
        /// </summary>
        public override void Erase_battery_run_time_log()
        {
            for (int i = 0; i < 10; i++)
            {
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1 + i, -1);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1 + i, 65535);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1 + i, -1);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1 + i, 65535);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1 + i, 65535);
            }
        }
        /// <summary>
        /// Only sets state: the command becomes Get_files_name and Sd_files becomes a new empty
        /// list ready for the results.
        /// </summary>
        public override void Get_sd_card_files_name()
        {
            Sd_card_command = GlobalVariables.SdCardCommand.Get_files_name;
            GlobalVariables.Sd_files = new List<SdFileType>();
        }
        /// <summary>
        /// Restart both resets and starts the stopwatch. The event is reset once before the loop,
        /// and for each file the end flag is cleared and the command bytes are built.
        /// </summary>
        public override void Get_sd_card_files_content(List<string> files_name)
        {
            stop_watch.Start();
            stop_watch.Restart();
            Sd_card_command = GlobalVariables.SdCardCommand.Get_file_content;

            Sd_card_auto_reset_event.Reset();
            foreach (string file_name in files_name)
            {
                Selected_file_name = file_name;
                Sd_card_proccess_end = false;

                // Preparing packet to send
                List<byte> pc_command_data = new List<byte>() { (byte)Sd_card_command.GetHashCode() };
                UTF8Encoding encoding = new UTF8Encoding();
                pc_command_data.AddRange(encoding.GetBytes(Selected_file_name));
                pc_command_data.Add(0);

                // Each signal within 4 s resets the event. The wait for a file ends when
                // Sd_card_proccess_end is true after a signal, or when 4 s pass with no signal.
                while (Sd_card_auto_reset_event.WaitOne(4000))
                {
                    Sd_card_auto_reset_event.Reset();
                    if (Sd_card_proccess_end)
                        break;
                }
            }
        }
        /// <summary>
        /// Uses the Delete_all_files command byte and the same format as the content request:
        /// command byte, UTF-8 name, 0 terminator.
        /// </summary>
        public override void Delete_sd_card_file(List<string> files_name)
        {
            stop_watch.Start();
            stop_watch.Restart();
            Sd_card_command = GlobalVariables.SdCardCommand.Delete_all_files;

            foreach (string file_name in files_name)
            {
                Selected_file_name = file_name;
                List<byte> pc_command_data = new List<byte>() { (byte)Sd_card_command.GetHashCode() };
                UTF8Encoding encoding = new UTF8Encoding();
                pc_command_data.AddRange(encoding.GetBytes(file_name));
                pc_command_data.Add(0);
                // The event is reset before each wait, so a signal left from the previous file
                // cannot end this wait early.
                Sd_card_auto_reset_event.Reset();
                if (Sd_card_auto_reset_event.WaitOne(4000) == true)
                {
                }
                else
                {
                }
            }
        }
        public override void debug_enable_disable(bool enable)
        {
            List<byte> pc_command_data = new List<byte>();

            // Convert.ToByte(bool) gives 1 for true and 0 for false, so the payload is a single
            // byte.
            pc_command_data.Add(Convert.ToByte(enable));
            Robot_send_miscellaneous(MiscellaneousType.enable_disable_debug.GetHashCode(), pc_command_data, false, 500);
        }
        /// <summary>
        /// Sends an eight-byte Mow_motor payload: four zeros, 255 and 5 when pwm is non-zero
        /// (otherwise 0 and 0), the direction, then the magnitude. For pwm -40.7 and direction 1
        /// the bytes are 0,0,0,0,255,5,1,40, because Math.Abs gives 40.7 and the byte cast
        /// truncates it. A pwm of 0.3 sends 255 and 5 with a magnitude of 0.
        /// </summary>
        public override void Robot_set_mow_pwm(double pwm, int direction)
        {
            List<byte> data = new List<byte>();

            data.Add(0);
            data.Add(0);
            data.Add(0);
            data.Add(0);
            data.Add(pwm == 0 ? (byte)0 : (byte)255);
            data.Add(pwm == 0 ? (byte)0 : (byte)5);
            data.Add((byte)direction);
            data.Add((byte)Math.Abs(pwm));

            Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.Mow_motor.GetHashCode(), 0, 0, data, 0
                , 0, API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT));
        }

        /// <summary>
        /// Same layout as Drive_motors_enable: direction before PWM for each side, left side first.
        /// </summary>
        public override void Robot_set_drive_pwm(byte pwm_left, byte pwm_right, byte direction_left, byte direction_right)
        {
            List<byte> output_data = new List<byte>();

            output_data.Add(direction_left);
            output_data.Add(pwm_left);
            output_data.Add(direction_right);
            output_data.Add(pwm_right);

            Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.drive_motor.GetHashCode(), 0, 0, output_data, 0
                , 0, API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT));
        }
    }
}
