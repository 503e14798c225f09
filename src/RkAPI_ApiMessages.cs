/*
 * Builds the RK robot's catalogue of API commands as a tree of ApiMessageCommandType descriptors,
 * overriding the abstract Build_api_messages of RobotAPI. Each descriptor's name is the ToString
 * and its id the GetHashCode of one enum member. Its parameters are ApiMessageParameterType
 * entries that fix a wire width (Byte, Short or Long) and an input kind (List, Value, Bitmap, Bool
 * or TimeSpan). Bit and Miscellaneous hold nested command lists instead of flat parameters.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using static Server.GlobalVariables;

namespace Server
{
    /// <summary>
    /// This class parses the RKAPI to be sent to the connector.
    /// </summary>
    public partial class RkAPI : RobotAPI
    {
        /// <summary>
        /// Builds the RKAPI messages.
        /// </summary>
        /// <returns>A list with representations of API messages.</returns>
        public override List<ApiMessageCommandType> Build_api_messages()
        {
            // Every call builds fresh objects and replaces ApiMessages, so a list fetched by an
            // earlier call no longer matches the field. Where a parameter takes Enum.GetNames and
            // Enum.GetValues of the same enum, both arrays come back in the same order, so
            // names[i] pairs with values[i]. Cast<int>() unboxes each value and throws
            // InvalidCastException unless that enum's underlying type is int, which would stop the
            // whole build. Under Bit, "normal" takes its sub-commands from get_bit_command(),
            // while "failure" takes a single failure_test list. Miscellaneous also passes its own
            // name list, then one sub-command per misc type.
            ApiMessages = new List<ApiMessageCommandType>
            {
                new ApiMessageCommandType(ApiMessageId.A2d.ToString(), ApiMessageId.A2d.GetHashCode(), Enum.GetNames(typeof(A2dIndex)).ToList()),
                new ApiMessageCommandType(ApiMessageId.Telemetry.ToString(), ApiMessageId.Telemetry.GetHashCode(), Enum.GetNames(typeof(TelemetryIndex)).ToList()),
                new ApiMessageCommandType(ApiMessageId.Eeprom_param_get.ToString(), ApiMessageId.Eeprom_param_get.GetHashCode(), parameters: new List<ApiMessageParameterType>
                {
                    new ApiMessageParameterType("EEPROM_Parameter_ID", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(EepromParameterId)).ToList(), Enum.GetValues(typeof(EepromParameterId)).Cast<int>().ToList()),
                    new ApiMessageParameterType("EEPROM_Parameter_ID_Type", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 254, 0, 255) }),
                new ApiMessageCommandType(ApiMessageId.Eeprom_param_set.ToString(), ApiMessageId.Eeprom_param_set.GetHashCode(), parameters: new List<ApiMessageParameterType>
                {
                    new ApiMessageParameterType("EEPROM_Parameter_ID", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.List,Enum.GetNames(typeof(EepromParameterId)).ToList(), Enum.GetValues(typeof(EepromParameterId)).Cast<int>().ToList()),
                    new ApiMessageParameterType("EEPROM_Parameter_ID_Type", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 254, 0, 255),
                    new ApiMessageParameterType("Value", ApiMessageParameterType.ParameterType.Long, ApiMessageParameterType.ParameterOptions.Value, null, null, 254, 0, long.MaxValue) }),
                new ApiMessageCommandType(ApiMessageId.Bit.ToString(), ApiMessageId.Bit.GetHashCode(), commands: new List<ApiMessageCommandType>
                {
                    new ApiMessageCommandType (BitType.normal.ToString(), BitType.normal.GetHashCode(), commands: get_bit_command()),
                    new ApiMessageCommandType (BitType.failure.ToString(), BitType.failure.GetHashCode(), parameters: new List<ApiMessageParameterType>
                    {
                        new ApiMessageParameterType("failure_test", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(BitFailureType)).ToList(), Enum.GetValues(typeof(BitFailureType)).Cast<int>().ToList())
                    })
                }),
                new ApiMessageCommandType(ApiMessageId.Dummy.ToString(), ApiMessageId.Dummy.GetHashCode()),
                new ApiMessageCommandType(ApiMessageId.Factory_default.ToString(), ApiMessageId.Factory_default.GetHashCode(), parameters: new List<ApiMessageParameterType>
                {
                    new ApiMessageParameterType("Factory_default", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(FactoryDefaultType)).ToList(), Enum.GetValues(typeof(FactoryDefaultType)).Cast<int>().ToList(), 0, 1, 5)
                }),
                new ApiMessageCommandType(ApiMessageId.Fake_button_press.ToString(), ApiMessageId.Fake_button_press.GetHashCode(), parameters: new List<ApiMessageParameterType>
                {
                    new ApiMessageParameterType("Fake_Robot_Button_Press", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(FakeButtonPressType)).ToList(), Enum.GetValues(typeof(FakeButtonPressType)).Cast<int>().ToList(), 0, 0, 4),
                    new ApiMessageParameterType("Menu_place_id_type", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 255, 254, 255),
                    new ApiMessageParameterType("Menu_place_id", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 32767, 254, 32767)
                }),
                new ApiMessageCommandType(ApiMessageId.Eeprom_param_get_default.ToString(), ApiMessageId.Eeprom_param_get_default.GetHashCode(), parameters: new List<ApiMessageParameterType>
                {
                    new ApiMessageParameterType("EEPROM_Parameter_ID", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.List,Enum.GetNames(typeof(EepromParameterId)).ToList(), Enum.GetValues(typeof(EepromParameterId)).Cast<int>().ToList()),
                    new ApiMessageParameterType("EEPROM_Parameter_ID_type", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 254, 254, 255)
                }),
                new ApiMessageCommandType(ApiMessageId.Robot_configuration.ToString(), ApiMessageId.Robot_configuration.GetHashCode(), Enum.GetNames(typeof(RobotconfigurationIndex)).ToList(), parameters: new List<ApiMessageParameterType>{ }),
                new ApiMessageCommandType(ApiMessageId.Sleep.ToString(), ApiMessageId.Sleep.GetHashCode(), parameters: new List<ApiMessageParameterType>
                {
                    new ApiMessageParameterType("Slepp_type", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(SleepType)).ToList(), Enum.GetValues(typeof(SleepType)).Cast<int>().ToList())
                }),
                new ApiMessageCommandType(ApiMessageId.Reset.ToString(), ApiMessageId.Reset.GetHashCode()),
                new ApiMessageCommandType(ApiMessageId.Charge_prepare.ToString(), ApiMessageId.Charge_prepare.GetHashCode()),
                new ApiMessageCommandType(ApiMessageId.Charge_exit.ToString(), ApiMessageId.Charge_exit.GetHashCode(), parameters: new List<ApiMessageParameterType>
                {
                    new ApiMessageParameterType("Charge_postpone_time_type_menu_in_second", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 255),
                    new ApiMessageParameterType("Charge_postpone_time_type_volt_in_second", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 255)
                }),
                new ApiMessageCommandType(ApiMessageId.Final_test_enable.ToString(), ApiMessageId.Final_test_enable.GetHashCode()),
                new ApiMessageCommandType(ApiMessageId.Mow_motor.ToString(), ApiMessageId.Mow_motor.GetHashCode(), parameters: new List<ApiMessageParameterType>
                {
                    new ApiMessageParameterType("Working_Time", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 32767),
                    new ApiMessageParameterType("Left_PWM", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 99),
                    new ApiMessageParameterType("Right_PWM", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 99)
                }),
                new ApiMessageCommandType(ApiMessageId.drive_motor.ToString(), ApiMessageId.drive_motor.GetHashCode(), parameters: new List<ApiMessageParameterType>
                {
                    new ApiMessageParameterType("Left_Drive_Direction", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 2, 2),
                    new ApiMessageParameterType("Left_PWM", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 99),
                    new ApiMessageParameterType("Right_drive_direction", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 2, 2),
                    new ApiMessageParameterType("Right_PWM", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 99)
                }),
                new ApiMessageCommandType(ApiMessageId.Miscellaneous.ToString(), ApiMessageId.Miscellaneous.GetHashCode(), Enum.GetNames(typeof(MiscellaneousType)).ToList(),
                    commands: new List<ApiMessageCommandType>
                    {
                        new ApiMessageCommandType(MiscellaneousType.Vb_on_off.ToString(), MiscellaneousType.Vb_on_off.GetHashCode(), parameters: new List<ApiMessageParameterType>
                            {
                                new ApiMessageParameterType("On_off", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 1),
                            }),
                        new ApiMessageCommandType(MiscellaneousType.Ds_near_by.ToString(), MiscellaneousType.Ds_near_by.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.eeprom_param_id_number.ToString(), MiscellaneousType.eeprom_param_id_number.GetHashCode(), Enum.GetNames(typeof(EepromParamIdNumberIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.drive_configuration.ToString(), MiscellaneousType.drive_configuration.GetHashCode(), Enum.GetNames(typeof(MiscellaneousDriveConfigurationIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.zone_remove.ToString(), MiscellaneousType.zone_remove.GetHashCode(), Enum.GetNames(typeof(MiscellaneousZonesInformationIndex)).ToList(), new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Zone_remove", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, Enum.GetNames(typeof(Zones)).ToList(), Enum.GetValues(typeof(Zones)).Cast<int>().ToList(),0,0,255)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.robot_state.ToString(), MiscellaneousType.robot_state.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.anti_theft_lock_deactivate.ToString(), MiscellaneousType.anti_theft_lock_deactivate.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.weekly_program.ToString(), MiscellaneousType.weekly_program.GetHashCode(), Enum.GetNames(typeof(MiscellaneousWeeklyProgramIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.user_message_clear.ToString(), MiscellaneousType.user_message_clear.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.bluetooth_mainboard_serial_number.ToString(), MiscellaneousType.bluetooth_mainboard_serial_number.GetHashCode(), Enum.GetNames(typeof(MiscellaneousBluetoothRobotMainboardSerialNumberIndex)).ToList(),
                            parameters: new List<ApiMessageParameterType>
                            {
                                new ApiMessageParameterType("Time_in_250ms_resolution_the_robot_will_delay_the_response", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 255)
                            }),
                        new ApiMessageCommandType(MiscellaneousType.bluetooth_device_name.ToString(), MiscellaneousType.bluetooth_device_name.GetHashCode(), Enum.GetNames(typeof(MiscellaneousBluetoothDeviceNameIndex)).ToList(),
                            parameters: new List<ApiMessageParameterType>
                            {
                                new ApiMessageParameterType("Time_in_250ms_resolution_the_robot_will_delay_the_response", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 255)
                            }),
                        new ApiMessageCommandType(MiscellaneousType.bluetooth_test.ToString(), MiscellaneousType.bluetooth_test.GetHashCode(), Enum.GetNames(typeof(MiscellaneousBluetoothTestIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.zones_information.ToString(), MiscellaneousType.zones_information.GetHashCode(), Enum.GetNames(typeof(MiscellaneousZonesInformationIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.marker_information.ToString(), MiscellaneousType.marker_information.GetHashCode(), parameters: new List<ApiMessageParameterType>
                            {
                                new ApiMessageParameterType("Marker_id", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, Enum.GetNames(typeof(MiscellaneousMarkerInformationIndex)).ToList(), Enum.GetValues(typeof(MiscellaneousMarkerInformationIndex)).Cast<int>().ToList(), 0, 0, 255),
                            }),
                        new ApiMessageCommandType(MiscellaneousType.bluetooth_final_test.ToString(), MiscellaneousType.bluetooth_final_test.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Time_in_250ms_resolution_the_robot_will_delay_the_response", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 255)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.menu_main_menu_display.ToString(), MiscellaneousType.menu_main_menu_display.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.bluetooth_robot_device_info.ToString(), MiscellaneousType.bluetooth_robot_device_info.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Time_in_250ms_resolution_the_robot_will_delay_the_response", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 255)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.bluetooth_robot_mac_address.ToString(), MiscellaneousType.bluetooth_robot_mac_address.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.connector_communication_keep_alive.ToString(), MiscellaneousType.connector_communication_keep_alive.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.eeprom_params_check_default.ToString(), MiscellaneousType.eeprom_params_check_default.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Eeprom_parameter_fixed_id_to_start", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 32767),
                            new ApiMessageParameterType("Eeprom_parameter_fixed_id_to_end", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 32767)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.charge_disable.ToString(), MiscellaneousType.charge_disable.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("On_off", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 255)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.rom_memory_partition_crc.ToString(), MiscellaneousType.rom_memory_partition_crc.GetHashCode(), Enum.GetNames(typeof(MiscellaneousRomMemoryPartitionCrcIndex)).ToList(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Memory_partition_index", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 32767),
                            new ApiMessageParameterType("Eeprom_parameter_fixed_id_to_end", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 1)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.menu_place_id_get.ToString(), MiscellaneousType.menu_place_id_get.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.inactive_time_set.ToString(), MiscellaneousType.inactive_time_set.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType( MiscellaneousInactiveTimeSetParameters.Inactive_day_bitmap.ToString(), ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Bitmap, Enum.GetNames(typeof(Days)).ToList(),
                                Enum.GetValues(typeof(Days)).Cast<int>().ToList()),
                            new ApiMessageParameterType( MiscellaneousInactiveTimeSetParameters.Inactive_hour_enable_slot_1.ToString(), ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Bool ),
                            new ApiMessageParameterType( MiscellaneousInactiveTimeSetParameters.Inactive_hour_from_slot_1.ToString(), ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.TimeSpan ),
                            new ApiMessageParameterType( MiscellaneousInactiveTimeSetParameters.Inactive_hour_to_slot_1.ToString(), ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.TimeSpan ),
                            new ApiMessageParameterType( MiscellaneousInactiveTimeSetParameters.Inactive_hour_enable_slot_2.ToString(), ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Bool ),
                            new ApiMessageParameterType( MiscellaneousInactiveTimeSetParameters.Inactive_hour_from_slot_2.ToString(), ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.TimeSpan ),
                            new ApiMessageParameterType( MiscellaneousInactiveTimeSetParameters.Inactive_hour_to_slot_2.ToString(), ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.TimeSpan )
                        }),
                        new ApiMessageCommandType(MiscellaneousType.inactive_time_set_default.ToString(), MiscellaneousType.inactive_time_set_default.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                                new ApiMessageParameterType("Inactive_Time_default", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(MiscellaneousInactiveTimeSetDefaultParameters)).ToList(),
                                    Enum.GetValues(typeof(MiscellaneousInactiveTimeSetDefaultParameters)).Cast<int>().ToList(),0,0,255)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.charge_test.ToString(), MiscellaneousType.charge_test.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.bumper_fake_event.ToString(), MiscellaneousType.bumper_fake_event.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Bumper_fake_event", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(MiscellaneousBumperFakeEventParameters)).ToList(),
                                Enum.GetValues(typeof(MiscellaneousBumperFakeEventParameters)).Cast<int>().ToList(),0,0,255)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.gsm_on_off.ToString(), MiscellaneousType.gsm_on_off.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Gsm_on_off", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 1)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.misc_information.ToString(), MiscellaneousType.misc_information.GetHashCode(), Enum.GetNames(typeof(MiscellaneousMiscInformationIndex)).ToList(), parameters: new List<ApiMessageParameterType>()),
                        new ApiMessageCommandType(MiscellaneousType.coprocessor_set_baud_rate.ToString(), MiscellaneousType.coprocessor_set_baud_rate.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Baud_rate", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 255)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.get_last_operation_data.ToString(), MiscellaneousType.get_last_operation_data.GetHashCode(), Enum.GetNames(typeof(MiscellaneousGetLastOperationDataIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.system_economic_mode.ToString(), MiscellaneousType.system_economic_mode.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("On_off", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 1)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.gsm_uart_test.ToString(), MiscellaneousType.gsm_uart_test.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Test_sequence", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 255)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.reset_sleep_counter.ToString(), MiscellaneousType.reset_sleep_counter.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.set_subzone_entry_point_distance.ToString(), MiscellaneousType.set_subzone_entry_point_distance.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("Sub_zone", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(SubZoneParameters)).ToList(), Enum.GetValues(typeof(SubZoneParameters)).Cast<int>().ToList())
                        }),
                        new ApiMessageCommandType(MiscellaneousType.enable_disable_debug.ToString(), MiscellaneousType.enable_disable_debug.GetHashCode(), parameters: new List<ApiMessageParameterType>
                        {
                            new ApiMessageParameterType("enable_disable_debug", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 1)
                        })
                    })
            };
            // The list just stored in ApiMessages is returned as is, so the caller and the field
            // share one instance. A change made through either one is seen by the other.
            return ApiMessages;
        }
    }
}
