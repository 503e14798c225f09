/*
 * Gives names to the numeric codes of the robot interface exposed by the partial class RkAPI, one
 * nested enum per group of codes, so callers can write a name such as
 * RkAPI.MiscellaneousType.robot_state instead of a bare number. The file declares no methods,
 * fields or shared state, and each enum has the default int backing type. Some enums set every
 * value explicitly. Others rely on the C# rule that a member without an initializer takes the
 * previous member's value plus one, so in those the order of members in the source decides each
 * number. Some pairs of enums share member names but give them different numbers, so converting
 * between such a pair must go by name, not by a cast.
 */
using System;
using System.Management;

namespace Server
{
    /// <summary>
    /// Bratelio I API
    /// </summary>
    public partial class RkAPI : RobotAPI
    {
        /// <summary>
        /// API_EEPROM_STRING_ID_E
        /// </summary>
        public enum EepromStringId
        {
            /// <summary>
            /// Every value in this enum is written out, from 0 to 17, so members can be reordered
            /// or regrouped without changing any number. The dummy entry holds 0, and the named
            /// strings start at 1.
            /// </summary>
            API_EEPROM_STRING_ID_DUMMY = 0,

            /* Identification */
            API_EEPROM_STRING_ID_MAINBOARD_VERSION_NAME = 1,
            API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER = 2,
            API_EEPROM_STRING_ID_MAINBOARD_SERIAL_NUMBER = 3,

            /* GSM */
            API_EEPROM_STRING_ID_GSM_EMAIL_SERVER_ADDRESS = 4,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_ADDRESS = 5,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_NAME = 6,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_PASSWORD = 7,
            API_EEPROM_STRING_ID_GSM_EMAIL_CLIENT_ADDRESS = 8,
            API_EEPROM_STRING_ID_GSM_GPRS_APN = 9,
            API_EEPROM_STRING_ID_GSM_GPRS_LOGIN_USER = 10,
            API_EEPROM_STRING_ID_GSM_GPRS_LOGIN_PASSWORD = 11,
            API_EEPROM_STRING_ID_GSM_HTTP_SERVER_ADDRESS = 12,
            API_EEPROM_STRING_ID_GSM_EMAIL_PORT_NUMBER = 13,
            API_EEPROM_STRING_ID_GSM_SIM_CARD_ID = 14,

            /* MARKER */
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_MAIN_MAC_ADDRESS = 15,
            /// <summary>
            /// The three marker address strings (15, 16, 17) are in the same order as the first
            /// three MarkerId members (0, 1, 2), offset by 15. For example, DS_zone_b (2) plus 15
            /// gives 17, the zone B address string.
            /// </summary>
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_A_MAC_ADDRESS = 16,
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_B_MAC_ADDRESS = 17,
        }

        /// <summary>
        /// API_EXTERNAL_DATA_TYPE_E
        /// </summary>
        public enum ExternalDataType
        {
            /// <summary>
            /// Only the first member is explicit: current_date_and_time takes 1 and
            /// multimeter_current takes 2. Inserting a member between them would renumber every
            /// later member.
            /// </summary>
            none = 0,
            current_date_and_time,
            multimeter_current,
        };

        /// <summary>
        /// API_FAKE_BUTTON_PRESS_TYPE_E
        /// </summary>
        public enum FakeButtonPressType
        {
            /// <summary>
            /// button_ok is 0 and button_stop takes 1 implicitly. A zero-initialized
            /// FakeButtonPressType therefore reads as button_ok.
            /// </summary>
            button_ok = 0,
            button_stop,
        };

        /// <summary>
        /// API_ROBOT_EEPROM_MARKER_ID_E
        /// </summary>
        public enum MarkerId
        {
            /// <summary>
            /// Values run without gaps from 0 to 12, which gives thirteen markers. The three zone
            /// markers take 0 to 2, so misc_1 is 3 and misc_10 is 12.
            /// </summary>
            DS_zone_main = 0,
            DS_zone_a,
            DS_zone_b,
            misc_1,
            misc_2,
            misc_3,
            misc_4,
            misc_5,
            misc_6,
            misc_7,
            misc_8,
            misc_9,
            misc_10,
        };

        /// <summary>
        /// API_MENU_PLACE_ID_E
        /// </summary>
        public enum MenuPlaceId
        {
            /// <summary>
            /// This is the enum's only member. Casting any other integer to MenuPlaceId gives a
            /// value with no name, and Enum.IsDefined returns false for it.
            /// </summary>
            none = 0, /* no menu place */
        };

        /// <summary>
        /// API_MENU_PLACE_ID_TYPE_E
        /// </summary>
        public enum MenuPlaceIdType
        {
            /// <summary>
            /// Both codes sit at the top of the byte range (254 and 255), so they fit in a single
            /// byte.
            /// </summary>
            fixed_id = 0xFE,
            id = 0xFF,
        };

        /// <summary>
        /// API_ROBOT_MISC_DEBUG_CONFIGURATION_TYPE_E
        /// </summary>
        public enum MiscDebugType
        {
            /// <summary>
            /// Numbering starts at 1, so default(MiscDebugType), which is 0, has no name. The
            /// implicit values climb one by one to mobile_device_app, which is 19.
            /// </summary>
            wire = 1,
            battery_and_charge,
            program,
            drive,
            mow,
            bumper,
            lift_sensor,
            tilt,
            bluetooth,
            robot_behavior,
            a2d,
            robot_navigation,
            front_wheel,
            gsm,
            follow_wire,
            ir,
            histogram,
            coprocessor,
            mobile_device_app,
        };

        /// <summary>
        /// API_ROBOT_MISC_BATTERY_CURRENT_INDEX_E and API_ROBOT_MISC_BATTERY_CURRENT_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousBatteryCurrent
        {
            /// <summary>
            /// The values are low filtered 1, high filtered 2, low 3 and high 4. The same names
            /// have different numbers in MiscellaneousBatteryCurrentIndex. For example, casting
            /// battery_high_current_filtered (2) to that enum yields its battery_high_current.
            /// </summary>
            battery_low_current_filtered = 1,
            battery_high_current_filtered,
            battery_low_current,
            battery_high_current,
        };

        /// <summary>
        /// API_ROBOT_MISC_BATTERY_CURRENT_CALIBRATION_INDEX_E and API_ROBOT_MISC_BATTERY_CURRENT_CALIBRATION_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousBatteryCurrentCalibration
        {
            /// <summary>
            /// Both members hold the same numbers, 1 and 2, as in
            /// MiscellaneousBatteryCurrentCalibrationIndex below, so a cast between the two enums
            /// keeps the name.
            /// </summary>
            battery_low_current_calibration = 1,
            battery_high_current_calibration,
        };

        /// <summary>
        /// API_ROBOT_MISC_BATTERY_CURRENT_CALIBRATION_INDEX_E
        /// </summary>
        public enum MiscellaneousBatteryCurrentCalibrationIndex
        {
            battery_low_current_calibration = 1,
            battery_high_current_calibration,
        };

        /// <summary>
        /// API_ROBOT_MISC_BATTERY_CURRENT_INDEX_E
        /// </summary>
        public enum MiscellaneousBatteryCurrentIndex
        {
            /// <summary>
            /// This enum is zero-based and puts each high reading before its low one: high filtered
            /// 0, low filtered 1, high 2, low 3. That order differs from
            /// MiscellaneousBatteryCurrent above.
            /// </summary>
            battery_high_current_filtered = 0,
            battery_low_current_filtered,
            battery_high_current,
            battery_low_current,
        };

        /// <summary>
        /// API_ROBOT_MISC_BLUETOOTH_DEVICE_NAME_INDEX_E
        /// </summary>
        public enum MiscellaneousBluetoothDeviceNameIndex
        {
            /* API error range: 0x00 - 0x0F */
            Operation_succeeded = 1,
        };

        /// <summary>
        /// API_ROBOT_MISC_BLUETOOTH_DEVICE_NAME_PARAMETER_E
        /// </summary>
        public enum MiscellaneousBluetoothDeviceNameParameters
        {
            /// <summary>
            /// This is the only member, so any value other than 1 cast to this enum has no name.
            /// </summary>
            device_name_set = 1,
        };

        /// <summary>
        /// API_ROBOT_MISC_BLUETOOTH_TEST_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousBluetoothFinalTestParameters
        {
            /// <summary>
            /// final_test is the single named value, 1.
            /// </summary>
            final_test = 1,
        };

        /// <summary>
        /// API_ROBOT_MISC_BLUETOOTH_ROBOT_MAC_ADDRESS_E
        /// </summary>
        public enum MiscellaneousBluetoothRobotMacAddress
        {
            /// <summary>
            /// mac_address is 0, the same value as a default-initialized instance of this enum.
            /// </summary>
            mac_address = 0,
        };

        /// <summary>
        /// API_ROBOT_MISC_BLUETOOTH_ROBOT_MAINBOARD_NUMBER_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousBluetoothRobotMainboardNumberParameters
        {
            /// <summary>
            /// robot_mainboard_number_set is the only member, at 1.
            /// </summary>
            robot_mainboard_number_set = 1,
        };

        /// <summary>
        /// API_ROBOT_MISC_BLUETOOTH_ROBOT_MAINBOARD_SERIAL_NUMBER_INDEX_E
        /// </summary>
        public enum MiscellaneousBluetoothRobotMainboardSerialNumberIndex
        {
            /// <summary>
            /// Success is 1 and failure is 2. A zero value of this enum matches neither name.
            /// </summary>
            Operation_succeeded = 1,
            Operation_failed = 2,
        };

        /// <summary>
        /// API_ROBOT_MISC_BLUETOOTH_TEST and API_ROBOT_MISC_BLUETOOTH_TEST_INDEX_E
        /// </summary>
        public enum MiscellaneousBluetoothTest
        {
            /// <summary>
            /// Both members carry 1, so they are one value. A switch cannot have a separate case
            /// for each, and ToString cannot tell which name was meant.
            /// </summary>
            marker_detect = 1,
            marker_mac_address = 1,
        };

        /// <summary>
        /// AAPI_ROBOT_MISC_BLUETOOTH_TEST_INDEX_E
        /// </summary>
        public enum MiscellaneousBluetoothTestIndex
        {
            /// <summary>
            /// This enum pairs the same two names with the same shared value, 1, as
            /// MiscellaneousBluetoothTest above.
            /// </summary>
            marker_detect = 1,
            marker_mac_address = 1,
        };

        /// <summary>
        /// API_ROBOT_MISC_BUMPER_FAKE_EVENT_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousBumperFakeEventParameters
        {
            /// <summary>
            /// sensor_state is the only named parameter, at 1.
            /// </summary>
            sensor_state = 1,
        };

        /// <summary>
        /// API_ROBOT_MISC_DRIVE_CONFIGURATION_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousDriveConfigurationParameters
        {
            /// <summary>
            /// Values 1 to 4 are explicit and match MiscellaneousDriveConfigurationIndex name for
            /// name, so a cast between the two enums keeps the meaning.
            /// </summary>
            gear_ratio = 1,
            motor_rpm_max = 2,
            wheel_type = 3,
            wheel_radius = 4,
        };

        /// <summary>
        /// API_ROBOT_MISC_DRIVE_CONFIGURATION_INDEX_E
        /// </summary>
        public enum MiscellaneousDriveConfigurationIndex
        {
            gear_ratio = 1,
            motor_rpm_max = 2,
            wheel_type = 3,
            wheel_radius = 4,
        };

        /// <summary>
        /// API_ROBOT_MISC_DS_NEARBY_TYPE_E
        /// </summary>
        public enum MiscellaneousDsNearbyType
        {
            /// <summary>
            /// This is the sole member, set to 1.
            /// </summary>
            ds_ir_detect = 0x01,
        };

        /// <summary>
        /// API_ROBOT_MISC_EEPROM_PARAMETER_TYPE_E
        /// </summary>
        public enum MiscellaneousEepromParameterType
        {
            /// <summary>
            /// Numbers are 1 for the parameter kind and 2 for the string kind. Zero has no name.
            /// </summary>
            eeprom_param_number = 0x01,
            eeprom_string_number = 0x02,
        };

        /// <summary>
        /// API_ROBOT_MISC_EEPROM_PARAMS_CHECK_DEFAULT_E
        /// </summary>
        public enum MiscellaneousEepromParamsCheckDefault
        {
            /// <summary>
            /// result is the only member, at 1.
            /// </summary>
            result = 1,
        };

        /// <summary>
        /// API_ROBOT_MISC_GET_LOCAL_OPERATION_DATA_INDEX_E
        /// </summary>
        public enum MiscellaneousGetLastOperationDataIndex
        {
            /// <summary>
            /// This enum is zero-based. The start date is 0, and the implicit values give start
            /// time 1, stop time 2 and stop reason 3.
            /// </summary>
            automatic_operation_start_date = 0,
            automatic_operation_start_time,
            automatic_operation_stop_time,
            automatic_operation_stop_reason,
        };

        /// <summary>
        /// Inactive time default parameters
        /// </summary>
        public enum MiscellaneousInactiveTimeSetDefaultParameters
        {
            /// <summary>
            /// all is pinned to 0xFF (255). The members after it are explicit or follow the member
            /// just before them, so they stay small.
            /// </summary>
            all = 0xFF/* reserved */,

            /*Defaults*/
            Inactive_day_default_type = 0x01,
            /// <summary>
            /// This member takes 2, one more than Inactive_day_default_type. The implicit value
            /// follows the member directly above it in the source, not the 0xFF entry.
            /// </summary>
            Inactive_time_default_type,
        };

        /// <summary>
        /// API_ROBOT_MISC_INACTIVE_TIME_SET_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousInactiveTimeSetParameters
        {
            /* Command: Sets all inactive days bitmap */
            Inactive_day_bitmap = 0x01,  /* 6 bits */

            /* Command: Mow Session 1: Define the 'FROM' Hour */
            Inactive_hour_enable_slot_1 = 0x02,  /* 1 bit */
            /// <summary>
            /// Each slot uses a triple of codes: enable, from, to. For slot n these are 3n−1, 3n
            /// and 3n+1, so slot 1 uses 2, 3, 4.
            /// </summary>
            Inactive_hour_from_slot_1 = 0x03,
            Inactive_hour_to_slot_1 = 0x04,

            /* Command: Mow Session 2: Define the 'FROM' Hour */
            Inactive_hour_enable_slot_2 = 0x05, /* 1 bit */
            /// <summary>
            /// Slot 2 continues the pattern: enable is 5, from is 6 and to is 7.
            /// </summary>
            Inactive_hour_from_slot_2 = 0x06,
            Inactive_hour_to_slot_2 = 0x07,
        };

        /// <summary>
        /// Mainboard current consumption
        /// </summary>
        public enum MiscellaneousMainboardCurrentConsumption
        {
            /// <summary>
            /// This is the only member, set to 1.
            /// </summary>
            mainboard_current_consumption = 0x01,
        };

        /// <summary>
        /// Marker information index
        /// </summary>
        public enum MiscellaneousMarkerInformationIndex
        {
            /// <summary>
            /// This enum is zero-based. The MAC address is 0 and the function bitmap is 1, so the
            /// intensity for function n is n+1 (function 3 is 4).
            /// </summary>
            Marker_mac_address = 0,
            Marker_function_bitmap,
            Function_1_signal_intensity,
            Function_2_signal_intensity,
            Function_3_signal_intensity,
        };

        /// <summary>
        /// Marker information parameters
        /// </summary>
        public enum MiscellaneousMarkerInformationParameters
        {
            /// <summary>
            /// Unlike the index enum above, this one starts at 1. Function n's enable flag is n+1,
            /// and the three sensitivities take 5, 6 and 7.
            /// </summary>
            mac_address = 1,
            function_1_enable,
            function_2_enable,
            function_3_enable,
            function_ds_signal_sensitivity,
            function_subzone_passage_enter_sensitivity,
            function_subzone_passage_exit_sensitivity,
        };

        /// <summary>
        /// Menu place id get
        /// </summary>
        public enum MiscellaneousMenuPlaceIdGet
        {
            /// <summary>
            /// menu_place_id is the single member, at 1.
            /// </summary>
            menu_place_id = 1,
        };

        /// <summary>
        /// API_ROBOT_MISC_INFORMATION_INDEX_E
        /// </summary>
        public enum MiscellaneousMiscInformationIndex
        {
            /// <summary>
            /// Codes are explicit and run from 0x01 to 0x14.
            /// </summary>
            Charge_stage = 0x01,
            /* DATE_TIME */
            Automatic_operation_start_automatically = 0x02,
            /// <summary>
            /// All codes in this enum are explicit, so source order does not affect any value.
            /// </summary>
            Zone_get_next_active_zone = 0x03,
            Zone_active_ZONE_TYPE_ALL = 0x04,
            Program_next_active_time = 0x05,
            /// <summary>
            /// The seven required mow-time codes run from 0x06 to 0x0C in the order main, A, B,
            /// then subzones 1 to 4.
            /// </summary>
            Program_mow_time_required_ZONE_MAIN_FALSE = 0x06,
            Program_mow_time_required_ZONE_A_FALSE = 0x07,
            Program_mow_time_required_ZONE_B_FALSE = 0x08,
            Program_mow_time_required_ZONE_MAIN_SUBZONE_1_FALSE = 0x09,
            Program_mow_time_required_ZONE_MAIN_SUBZONE_2_FALSE = 0x0A,
            Program_mow_time_required_ZONE_MAIN_SUBZONE_3_FALSE = 0x0B,
            Program_mow_time_required_ZONE_MAIN_SUBZONE_4_FALSE = 0x0C,
            /// <summary>
            /// The zone mow-time codes repeat that order from 0x0D, so each one equals the matching
            /// required-time code plus 7. For example, main is 0x06 + 7 = 0x0D.
            /// </summary>
            Zone_mow_time_zone_MAIN = 0x0D,
            Zone_mow_time_zone_A = 0x0E,
            Zone_mow_time_zone_B = 0x0F,
            Zone_mow_time_zone_main_subzone_1 = 0x10,
            Zone_mow_time_zone_main_subzone_2 = 0x11,
            Zone_mow_time_zone_main_subzone_3 = 0x12,
            Zone_mow_time_zone_main_subzone_4 = 0x13,
            /// <summary>
            /// The stop reason code is 0x14 (20), the last code in this enum.
            /// </summary>
            Automatic_operation_stop_reason = 0x14,
        };

        /// <summary>
        /// API_ROBOT_MISC_MOW_CONFIGURATION_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousMowConfigurationParameters
        {
            /// <summary>
            /// These are the same three numbers as MiscellaneousMowConfigurationIndex: 1, 2 and 3.
            /// Only the spelling of the names differs.
            /// </summary>
            motor_type = 0x01,
            motor_rpm_max = 0x02,
            odometer_pole_number = 0x03,
        };

        /// <summary>
        /// API_ROBOT_MISC_MOW_CONFIGURATION_INDEX_E
        /// </summary>
        public enum MiscellaneousMowConfigurationIndex
        {
            /// <summary>
            /// The names here use different capitalization from the parameters enum above, but the
            /// numbers 1 to 3 match it one for one.
            /// </summary>
            Motor_type = 0x01,
            Motor_RPM_max = 0x02,
            Odometer_poles_number = 0x03,
        };

        /// <summary>
        /// API_ROBOT_MISC_ROBOT_STATE_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousRobotStateParameters
        {
            /// <summary>
            /// Only the first member is explicit. The rest count up by one to
            /// automatic_operation_time, so adding a member in the middle would shift every later
            /// number.
            /// </summary>
            charge_source = 0x01,
            automatic_operation_during_edge,
            automatic_operation_during_scan,
            automatic_operation_during_ds_search,
            mow_motor_active,
            program_enable,
            anti_theft_enable,
            anti_theft_active,
            system_mode,
            one_time_setup_stage,
            /// <summary>
            /// battery_capacity_percent works out to 11, and program_next_depart_time to 12.
            /// </summary>
            battery_capacity_percent,
            program_next_depart_time,
            /// <summary>
            /// This is the last value, 13.
            /// </summary>
            automatic_operation_time,
        };

        /// <summary>
        /// API_ROBOT_MISC_ROM_MEMORY_PARTITION_CRC_INDEX_E
        /// </summary>
        public enum MiscellaneousRomMemoryPartitionCrc
        {
            /// <summary>
            /// Both codes are explicit, 1 and 2, and match MiscellaneousRomMemoryPartitionCrcIndex
            /// exactly.
            /// </summary>
            crc_result = 0x01,/* 0 - FAILED, >0 - succeeded (CRC XOR-ed result) */
            partition_index = 0x02/* or 'ALL' (0=internal memory partition, 1->N=external memory partition ) */
        };

        /// <summary>
        /// API_ROBOT_MISC_ROM_MEMORY_PARTITION_CRC_INDEX_E
        /// </summary>
        public enum MiscellaneousRomMemoryPartitionCrcIndex
        {
            /// <summary>
            /// This enum holds the same two values as MiscellaneousRomMemoryPartitionCrc, so a cast
            /// between them keeps the name.
            /// </summary>
            crc_result = 0x01,/* 0 - FAILED, >0 - succeeded (CRC XOR-ed result) */
            partition_index = 0x02/* or 'ALL' (0=internal memory partition, 1->N=external memory partition ) */
        };

        /// <summary>
        /// API_ROBOT_MISC_TYPE_E
        /// </summary>
        public enum MiscellaneousType
        {
            /* Obsolete */
            Ds_near_by = 0x01,              /* Type: API_ROBOT_DS_NEARBY_TYPE_E */
            /// <summary>
            /// Every code in this enum is an explicit hex value, so members can be moved without
            /// renumbering.
            /// </summary>
            Vb_on_off = 0x02,
            eeprom_param_id_number = 0x03,  /* Set: API_EEPROM_VALUES_E, Get: API_EEPROM_VALUES_E */
            mainboard_current_consumption = 0x04,   /* Type: API_ROBOT_MISC_DS_NEARBY_TYPE_E */

            /// <summary>
            /// No member holds 0x05, 0x06, 0x08, 0x14, 0x16, 0x18, 0x19, 0x1F, 0x37 or 0x3A.
            /// Casting one of those bytes gives an unnamed MiscellaneousType.
            /// </summary>
            drive_configuration = 0x07,

            bluetooth_operation_mode_set = 0x09,   /* Type: API_ROBOT_MISC_BLUETOOTH_OPERATION_MODE_E */

            zone_remove = 0x0A,

            robot_state = 0x0B, /* API_ROBOT_STATE_PARAMETER_E */
            anti_theft_lock_deactivate = 0x0C,
            weekly_program = 0x0D,  /* API_WEEKLY_PROGRAM_PART_TYPE_E */
            user_message_clear = 0x0E,  /* API_ROBOT_MISC_USER_MESSAGE_CLEAR */
            bluetooth_mainboard_serial_number = 0x0F, /* API_ROBOT_MISC_BLUETOOTH_ROBOT_MAINBOARD_SERIAL_NUMBER_E */

            /// <summary>
            /// 0x10 and 0x11 continue directly from 0x0F, so codes 0x09 through 0x13 have no gap.
            /// </summary>
            bluetooth_device_name = 0x10,    /*  API_ROBOT_MISC_BLUETOOTH_DEVICE_NAME_E */

            bluetooth_test = 0x11,    /*  API_ROBOT_MISC_BLUETOOTH_TEST_E */

            zones_information = 0x12,    /* (get param int = API_ROBOT_MISC_ZONES_INFORMATION_INDEX_E, set param int = API_ROBOT_MISC_ZONES_INFORMATION_PARAMETERS_E) */

            marker_information = 0x13,      /* (get param int = API_ROBOT_MISC_MARKER_INFORMATION_INDEX_E, set param int = API_ROBOT_MISC_MARKER_INFORMATION_PARAMETERS_E) */

            bluetooth_final_test = 0x15,    /*  API_ROBOT_MISC_BLUETOOTH_TEST_E */

            menu_main_menu_display = 0x17,  /*  API_MENU_PLACE_ID_E */

            bluetooth_robot_device_info = 0x1A,    /*  API_ROBOT_MISC_BLUETOOTH_TEST_E */

            bluetooth_robot_mac_address = 0x1B,    /*  API_ROBOT_MISC_BLUETOOTH_ROBOT_MAC_ADDRESS_E */

            connector_communication_keep_alive = 0x1C,  /* no parameters */

            eeprom_params_check_default = 0x1D,  /* API_ROBOT_MISC_EEPROM_PARAMS_CHECK_DEFAULT_E */

            charge_disable = 0x1E,/* Type: API_ROBOT_MISC_CHARGE_DISABLE_E; Ignored for Set; no parameter for Reset */

            /// <summary>
            /// 0x20 follows 0x1E. The code 0x1F between them has no member.
            /// </summary>
            rom_memory_partition_crc = 0x20,    /* API_ROBOT_MISC_ROM_MEMORY_PARTITION_CRC_INDEX_E */

            menu_place_id_get = 0x21,    /* (parameter = API_ROBOT_MISC_MENU_PLACE_ID_E) */

            inactive_time_set = 0x22,  /* In this command Parameters = API_ROBOT_MISC_INACTIVE_TIME_SET_PARAMETERS_E (0x1-0x7), Type (4 bytes) + value (1, 2 or 4 bytes) = API_ROBOT_MISC_INACTIVE_TIME_SET_TYPE_E */
            /// <summary>
            /// 0x23 directly follows inactive_time_set at 0x22.
            /// </summary>
            inactive_time_set_default = 0x23/* Inactive_day_default_type and Inactive_time_default_type */,

            charge_test = 0x24,
            bumper_fake_event = 0x25,   /* parameter: API_ROBOT_MISC_BUMPER_FAKE_EVENT_PARAMETERS_E */

            /* misc indexes */
            gsm_on_off = 0x26, /* API_ROBOT_MISC_GSM_ON_OFF_E */
            /// <summary>
            /// misc_information is 0x27, which is 39 in decimal.
            /// </summary>
            misc_information = 0x27, /* API_ROBOT_MISC_INFORMATION_INDEX_E */

            /* Coprocessor:*/
            coprocessor_set_baud_rate = 0x28,/* API_COPROCESSOR_CONFIGURATION_BAUD_RATE_E */
            /// <summary>
            /// The coprocessor codes 0x28 through 0x31 form an unbroken run of ten values.
            /// </summary>
            coprocessor_set_wire_settings = 0x29,/* API_ROBOT_MISC_COPROCESSOR_WIRE_SETTINGS_ENABLE_DISABLE_CONFIGURATION_E */
            coprocessor_get_wire_settings = 0x2A,/* API_ROBOT_MISC_COPROCESSOR_WIRE_SETTINGS_ENABLE_DISABLE_CONFIGURATION_E */
            coprocessor_get_wire_version = 0x2B, /* API_ROBOT_MISC_COPROCESSOR_WIRE_SETTINGS_ENABLE_DISABLE_CONFIGURATION_E */
            coprocessor_set_wire_debug_mode = 0x2C, /* API_COPROCESSOR_WIRE_DEBUG_MODE_ON_OFF_E */
            coprocessor_set_wire_signal_type = 0x2D, /* API_COPROCESSOR_WIRE_CONFIG_SIGNAL_TYPE_E */
            coprocessor_signal_type_control_on_off = 0x2E, /* API_COPROCESSOR_WIRE_CONFIG_SIGNAL_TYPE_E */
            coprocessor_set_periodic_wire_data_message = 0x2F, /* API_COPROCESSOR_WIRE_DEBUG_MODE_ON_OFF_E */
            coprocessor_get_short_wire_data = 0x30, /* API_ROBOT_MISC_COPROCESSOR_WIRE_CONFIG_SHORT_DATA_RESERVED_E */
            coprocessor_get_all_wire_data = 0x31, /* API_COPROCESSOR_WIRE_CONFIG_ALL_DATA_E */

            bluetooth_learn_remote_control = 0x32, /* (none; reset version only) */

            send_free_text = 0x33, /* (none) */

            bit_stop_test = 0x34, /* API_BIT_STOP_TEST_ON_OFF_E */

            get_status = 0x35, /* API_GET_STATUS_INFORMATION_INDEX_E */

            /// <summary>
            /// 0x38 skips 0x36 and 0x37. 0x36 is held by get_wire_history_frequencies_table, which
            /// appears further down.
            /// </summary>
            coprocessor_wire_get_short_wire_data = 0x38,  /* API_COPROC_WIRE_GET_SHORT_WIRE_DATA_INDEX_E */

            power_suply_2_on_off = 0x39,  /* API_PWR_SUPPLY_2_ON_OFF_E */
            /// <summary>
            /// This member sits after 0x39 in the source but holds 0x36. Its value is explicit, so
            /// it fills the gap between get_status (0x35) and 0x38.
            /// </summary>
            get_wire_history_frequencies_table = 0x36,
            audio_test = 0x3B,    /* API_ROBOT_MISC_AUDIO_TEST */
            spiral_scan_mode = 0x3C, /* API_SPIRAL_SCAN_INDEX_E */
            weekly_program_set = 0x3D, /* API_ROBOT_MISC_WEEKLY_PROGRAM_INDEX_E */
            bit_dump_output_array = 0x3E, /* Trigger timer interrupt for dump, parameter optional depend on parameter index */
            perform_kill_switch = 0x3F, /* None */
            turn_on_buzzer = 0x40, /* set only (optional - turn on 1.5kHz buzzer) */
            gsm_uart_test = 0x41, /* API_ROBOT_MISC_GSM_UART_TEST */
            mobile_app_remote_com_enable = 0x42, /* Enable / Disable */
            get_last_operation_data = 0x43, /* API_ROBOT_MISC_LOCAL_OPERATION_DATA_E */
            system_economic_mode = 0x44, /* API_ROBOT_MISC_SYSTEM_ECONOMIC_MODE_E */
            robozone_set_signal_type = 0x45,/* Each SubZone is undependently configured, a specific value (0x7F) addresses the entire zone */
            robozone_get_parameters = 0x46,   /* A specific parameter value (0xFF) addresses all SubZones; Values, in order of stream: */
            reset_sleep_counter = 0x47,
            set_subzone_entry_point_distance = 0x48, /* (Type, Index) (Entrance Marker ID = Main Zone Marker A)*/
            enable_disable_debug = 0x49,/* API_ROBOT_MISC_DEBUG_ON_OF_E */
            /// <summary>
            /// At 0x4a (74), this is the highest code. Lowercase hex is parsed the same as 0x4A.
            /// </summary>
            reset_uart = 0x4a,
        };

        /// <summary>
        /// API_ROBOT_MISC_WEEKLY_PROGRAM_INDEX_E
        /// </summary>
        public enum MiscellaneousWeeklyProgramIndex
        {
            /// <summary>
            /// The indexes here are not the same numbers as MiscellaneousWeeklyProgramParameterId.
            /// Program_enable and disable_reason are one higher than their parameter IDs, and from
            /// program_inactive_day onward each index is two higher.
            /// </summary>
            Program_inactive_day = 0x01,
            /// <summary>
            /// Index 2 here corresponds to parameter ID 1 for the same name.
            /// </summary>
            program_enable = 0x02,
            program_disable_reason = 0x03,
            /// <summary>
            /// This name is index 4 here but 0x14 (20) as a parameter ID. That is why every later
            /// index is two above its parameter ID.
            /// </summary>
            program_inactive_legal = 0x04,
            /// <summary>
            /// This name differs from Program_inactive_day (1) only in case. C# names are
            /// case-sensitive, so this is a separate member with value 5.
            /// </summary>
            program_inactive_day = 0x05,
            program_inactive_hours_slot_1_enable = 0x06,
            program_inactive_hours_slot_2_enable = 0x07,
            program_inactive_hours_slot_1_from = 0x08,
            program_inactive_hours_slot_1_to = 0x09,
            program_inactive_hours_slot_2_from = 0x0A,
            program_inactive_hours_slot_2_to = 0x0B,
            /// <summary>
            /// The mow cycle codes run 0x0C to 0x0E here and 0x0A to 0x0C as parameter IDs.
            /// </summary>
            program_mow_cycle_time_zone_main = 0x0C,
            program_mow_cycle_time_zone_a = 0x0D,
            program_mow_cycle_time_zone_b = 0x0E,
            program_zone_intensity_zone_main = 0x0F,
            program_zone_intensity_zone_a = 0x10,
            program_zone_intensity_zone_b = 0x11,
            program_zone_intensity_zone_main_subzone_1 = 0x12,
            program_zone_intensity_zone_main_subzone_2 = 0x13,
            program_zone_intensity_zone_main_subzone_3 = 0x14,
            /// <summary>
            /// The last index is 0x15 (21), which pairs with parameter ID 0x13.
            /// </summary>
            program_zone_intensity_zone_main_subzone_4 = 0x15
        };

        /// <summary>
        /// API_ROBOT_MISC_WEEKLY_PROGRAM_PARAMETER_ID_E
        /// </summary>
        public enum MiscellaneousWeeklyProgramParameterId
        {
            /* set/get program parameters */
            program_enable = 0x01,
            /// <summary>
            /// The parameter IDs start at 1 and run without gaps up to 0x13. program_inactive_legal
            /// jumps to 0x14.
            /// </summary>
            program_disable_reason = 0x02,

            program_inactive_day = 0x03,

            program_inactive_hours_slot_1_enable = 0x04,
            program_inactive_hours_slot_2_enable = 0x05,
            program_inactive_hours_slot_1_from = 0x06,
            program_inactive_hours_slot_1_to = 0x07,
            program_inactive_hours_slot_2_from = 0x08,
            program_inactive_hours_slot_2_to = 0x09,

            /// <summary>
            /// Main, A and B each take one code here, in the same order as the zone intensity codes
            /// that follow.
            /// </summary>
            program_mow_cycle_time_zone_main = 0x0A,
            program_mow_cycle_time_zone_a = 0x0B,
            program_mow_cycle_time_zone_b = 0x0C,

            /// <summary>
            /// The intensity codes run from 0x0D for main through 0x13 for subzone 4, in the order
            /// main, A, B, then subzones 1 to 4.
            /// </summary>
            program_zone_intensity_zone_main = 0x0D,
            program_zone_intensity_zone_a = 0x0E,
            program_zone_intensity_zone_b = 0x0F,
            program_zone_intensity_zone_main_subzone_1 = 0x10,
            program_zone_intensity_zone_main_subzone_2 = 0x11,
            program_zone_intensity_zone_main_subzone_3 = 0x12,
            program_zone_intensity_zone_main_subzone_4 = 0x13,

            /* set/get/reset program parameter - value for ALL weeks/sequances */
            program_inactive_legal = 0x14,
        };

        /// <summary>
        /// API_ROBOT_MISC_WIRE_GET_CONFIGURATION_E
        /// </summary>
        public enum MiscellaneousWireGetConfiguration
        {
            /// <summary>
            /// Only this member is explicit. The others count up by one, so watchdog_reset_cause
            /// works out to 17.
            /// </summary>
            wire_analyzer_mode = 0x01, /* debug mode */
            wire_peak_time_count_min,
            wire_peak_time_count_max,
            wire_in_time_count_min,
            wire_in_time_count_max,
            wire_zero_time_count_min,
            wire_zero_time_count_max,
            wire_one_time_count_min,
            /// <summary>
            /// wire_one_time_count_max is 9, and the two sequence entries that follow are 10 and
            /// 11.
            /// </summary>
            wire_one_time_count_max,
            wire_sequence_bit_valid,
            wire_sequence_in_bit_valid,
            wire_in_filter_count_max,
            wire_in_filter_count_valid,
            wire_unknown_count_max,
            wire_unknown_count,
            wire_correlation_score,
            /// <summary>
            /// This is the last value, 17. Inserting any member above it would change its number.
            /// </summary>
            watchdog_reset_cause
        };

        /// <summary>
        /// API_ROBOT_MISC_ZONES_INFORMATION_INDEX_E
        /// </summary>
        public enum MiscellaneousZonesInformationIndex
        {
            /// <summary>
            /// Values 1 to 24 are explicit. From zone_main_area_max on, members count up implicitly
            /// from 24, ending at scan_in_motion_zones_enable = 49.
            /// </summary>
            zone_main_area = 1,
            zone_a_area = 2,
            zone_b_area = 3,
            zone_main_subzone_1_area = 4,
            zone_main_subzone_2_area = 5,
            zone_main_subzone_3_area = 6,
            zone_main_subzone_4_area = 7,

            /// <summary>
            /// Each per-subzone group is offset by a fixed amount. For subzone n, the entrance
            /// marker is 7+n, the exit marker is 11+n, the ignore flag is 15+n and the passage
            /// length is 19+n.
            /// </summary>
            subzone_1_passage_entrance_marker_id = 8,
            subzone_2_passage_entrance_marker_id = 9,
            subzone_3_passage_entrance_marker_id = 10,
            subzone_4_passage_entrance_marker_id = 11,
            subzone_1_passage_exit_marker_id = 12,
            subzone_2_passage_exit_marker_id = 13,
            subzone_3_passage_exit_marker_id = 14,
            subzone_4_passage_exit_marker_id = 15,

            subzone_1_passage_entrance_marker_ignore = 16,
            subzone_2_passage_entrance_marker_ignore = 17,
            subzone_3_passage_entrance_marker_ignore = 18,
            subzone_4_passage_entrance_marker_ignore = 19,

            subzone_1_passage_length = 20,
            subzone_2_passage_length = 21,
            subzone_3_passage_length = 22,
            subzone_4_passage_length = 23,

            /// <summary>
            /// This is the last explicit value. zone_main_area_max becomes 25 and the area maxima
            /// run through subzone 4 at 31.
            /// </summary>
            zone_main_subzone_number_max = 24,
            zone_main_area_max,
            zone_a_area_max,
            zone_b_area_max,
            zone_main_subzone_1_area_max,
            zone_main_subzone_2_area_max,
            zone_main_subzone_3_area_max,
            zone_main_subzone_4_area_max,
            /// <summary>
            /// The intensity maxima run from 32 for main through 38 for subzone 4.
            /// </summary>
            zone_main_intensity_max,
            zone_a_intensity_max,
            zone_b_intensity_max,
            zone_main_subzone_1_intensity_max,
            zone_main_subzone_2_intensity_max,
            zone_main_subzone_3_intensity_max,
            zone_main_subzone_4_intensity_max,

            /* New */
            zone_main_perimeter_island_enable,
            /// <summary>
            /// The perimeter island flags start at 39 for main, so zone A is 40 and subzone 4
            /// reaches 45.
            /// </summary>
            zone_a_perimeter_island_enable,
            zone_b_perimeter_island_enable,
            zone_main_subzone_1_perimeter_island_enable,
            zone_main_subzone_2_perimeter_island_enable,
            zone_main_subzone_3_perimeter_island_enable,
            zone_main_subzone_4_perimeter_island_enable,
            /// <summary>
            /// This member works out to 46.
            /// </summary>
            program_interval_every_two_days_zone_area_max,

            /// <summary>
            /// The last three values are 47, 48 and 49.
            /// </summary>
            program_zones_intensity,
            scan_in_motion_zones_performance,
            scan_in_motion_zones_enable,
        };

        /// <summary>
        /// API_ROBOT_MISC_ZONES_INFORMATION_PARAMETERS_E
        /// </summary>
        public enum MiscellaneousZonesInformationParameters
        {
            /// <summary>
            /// Every name in this enum has the same number as in
            /// MiscellaneousZonesInformationIndex, so a cast between the two keeps the meaning.
            /// Changes must be made to both lists to keep that true.
            /// </summary>
            zone_main_area = 1,
            zone_a_area = 2,
            zone_b_area = 3,
            zone_main_subzone_1_area = 4,
            zone_main_subzone_2_area = 5,
            zone_main_subzone_3_area = 6,
            zone_main_subzone_4_area = 7,

            subzone_1_passage_entrance_marker_id = 8,
            subzone_2_passage_entrance_marker_id = 9,
            subzone_3_passage_entrance_marker_id = 10,
            subzone_4_passage_entrance_marker_id = 11,
            subzone_1_passage_exit_marker_id = 12,
            subzone_2_passage_exit_marker_id = 13,
            subzone_3_passage_exit_marker_id = 14,
            subzone_4_passage_exit_marker_id = 15,

            subzone_1_passage_entrance_marker_ignore = 16,
            subzone_2_passage_entrance_marker_ignore = 17,
            subzone_3_passage_entrance_marker_ignore = 18,
            subzone_4_passage_entrance_marker_ignore = 19,

            subzone_1_passage_length = 20,
            subzone_2_passage_length = 21,
            subzone_3_passage_length = 22,
            subzone_4_passage_length = 23,

            /// <summary>
            /// As in the index enum, this is the last explicit value. The members after it count up
            /// from 25.
            /// </summary>
            zone_main_subzone_number_max = 24,
            zone_main_area_max,
            zone_a_area_max,
            zone_b_area_max,
            zone_main_subzone_1_area_max,
            zone_main_subzone_2_area_max,
            zone_main_subzone_3_area_max,
            zone_main_subzone_4_area_max,
            zone_main_intensity_max,
            zone_a_intensity_max,
            zone_b_intensity_max,
            zone_main_subzone_1_intensity_max,
            zone_main_subzone_2_intensity_max,
            zone_main_subzone_3_intensity_max,
            zone_main_subzone_4_intensity_max,

            /* New */
            zone_main_perimeter_island_enable,
            zone_a_perimeter_island_enable,
            zone_b_perimeter_island_enable,
            zone_main_subzone_1_perimeter_island_enable,
            zone_main_subzone_2_perimeter_island_enable,
            zone_main_subzone_3_perimeter_island_enable,
            zone_main_subzone_4_perimeter_island_enable,
            program_interval_every_two_days_zone_area_max,

            program_zones_intensity,
            scan_in_motion_zones_performance,
            /// <summary>
            /// This is the final value, 49.
            /// </summary>
            scan_in_motion_zones_enable
        };

        /// <summary>
        /// API_OPERATIONS_LOG_COLUMNS_E
        /// </summary>
        public enum OperationEventsLogColumns
        {
            /* OperationEventsLog columns */
            index = 0,
            /// <summary>
            /// Columns count up from index = 0, so operation_date is 1 and operation_zone is 7,
            /// which gives eight columns.
            /// </summary>
            operation_date,
            operation_day_count,
            operation_time,
            operation_stop_reason,
            operation_count,
            operation_type,
            operation_zone
        };

        /// <summary>
        /// API_ROBOT_CALIBRATION_TYPE_E
        /// </summary>
        public enum RobotCalibration
        {
            /// <summary>
            /// The values are explicit and not in ascending order. 1 and 3 have no member.
            /// </summary>
            Wire = 0x05,
            Bumper = 0x04,
            Tilt = 0x02,
        };

        /// <summary>
        /// API_ROBOT_INFORMATION_INDEX_E
        /// </summary>
        public enum RobotconfigurationIndex
        {
            /// <summary>
            /// Numbering starts at 1 and climbs implicitly, so Mainboard_version is 6.
            /// </summary>
            Robot_type = 0x01,
            Software_configuration_id, /* Application + Coprocessor */
            Robot_configuration,
            Software_release_id,
            Software_test_id /* Generated automatically during Robot build*/,
            Mainboard_version
        };

        /// <summary>
        /// API_ROBOT_SLEEP_TYPE_E
        /// </summary>
        public enum SleepType
        {
            /// <summary>
            /// Both values are written out, and normal is the zero default.
            /// </summary>
            normal = 0,
            deep_sleep = 1,/* with eeprom default */
        };

        /// <summary>
        /// API_ROBOT_SUB_ZONE_ENTRANCE_DISTANCE_PARAMETERS_E 
        /// </summary>
        public enum SubZoneParameters
        {
            /// <summary>
            /// This enum is zero-based, so subzone n maps to n−1. The zones-information enums
            /// number subzones starting from 1.
            /// </summary>
            Zone_subzone_1 = 0,
            Zone_subzone_2 = 1,
            Zone_subzone_3 = 2,
            Zone_subzone_4 = 3
        };

        /// <summary>
        /// API_ROBOT_TELEMETRY_INDEX_E
        /// </summary>
        public enum TelemetryIndex
        {
            /* Tilt and Lift sensors */
            lift_state = 0,/* Type:LS_LIFT_IN_OUT_STATE_E,  = API_ROBOT_RECORD_E */
            /// <summary>
            /// Every member of this enum is implicit, counting from lift_state = 0. Inserting or
            /// removing one shifts the number of every member after it; for example, this member is
            /// 1.
            /// </summary>
            lift_reading_front_left,/* Type:A2D_value_t,     = API_ROBOT_RECORD_E */
            lift_reading_front_right,/* Type:A2D_value_t,     = API_ROBOT_RECORD_E */
            lift_reading_rear,/* Type:A2D_value_t,     = API_ROBOT_RECORD_E */

            /* Remote control state */
            remote_control_buttons,/* Type:remote_control_button_t,     = API_ROBOT_RECORD_E */

            /* Robot buttons state (Power On/Off) */
            robot_buttons,/* Type:API_ROBOT_POWER_BUTTON_STATE_E,     = API_ROBOT_RECORD_E */
            /// <summary>
            /// software_configuration works out to 6.
            /// </summary>
            software_configuration,/* Type:API_ROBOT_CONFIGURATION_E     = API_ROBOT_RECORD_E */

            software_version_id,/* Type:API_SYSTEM_VERSION_T,     = API_ROBOT_RECORD_E */
            hardware_version_id,/* Type:API_HARDWARE_VERSION_T,     = API_ROBOT_RECORD_E */

            /* Drive motors sensors */
            drive_left_pwm,/* Type:int = API_ROBOT_RECORD_E */
            /// <summary>
            /// drive_right_pwm is 10, one after drive_left_pwm at 9.
            /// </summary>
            drive_right_pwm,/* Type:int = API_ROBOT_RECORD_E */
            drive_left_current,/* Type:int = API_ROBOT_RECORD_E */
            drive_right_current,/* Type:int = API_ROBOT_RECORD_E */
            drive_left_speed,/*  = API_ROBOT_RECORD_E int [mm/sec] */
            drive_right_speed,/*  = API_ROBOT_RECORD_E int [mm/sec] */
            drive_left_overcurrent,/* Type:bool  = API_ROBOT_RECORD_E if over current detected */
            drive_right_overcurrent,/* Type:bool  = API_ROBOT_RECORD_E if over current detected */

            /* Mow motors sensors */
            mow_pwm,/* Type:int = API_ROBOT_RECORD_E */
            /// <summary>
            /// mow_current is 18, and the overcurrent flag that follows is 19.
            /// </summary>
            mow_current,/* Type:int = API_ROBOT_RECORD_E */
            mow_overcurrent,/* Type:bool  = API_ROBOT_RECORD_E if over current detected */

            /* Accelerometer sensor */
            accelerometer_x_reading,/* Type:int  = API_ROBOT_RECORD_E */
            accelerometer_y_reading,/* Type:int  = API_ROBOT_RECORD_E */
            accelerometer_z_reading,/* Type:int  = API_ROBOT_RECORD_E */

            /* Wire Sensor */
            Wire_state,/* Type:SENSOR_IN_OUT_STATE_E = API_ROBOT_RECORD_E */
            /// <summary>
            /// wire_left_amplitude is 24, and the wire group continues to wire_right_in_out_count
            /// at 30.
            /// </summary>
            wire_left_amplitude,/* Type:int = API_ROBOT_RECORD_E */
            wire_right_amplitude,/* Type:int = API_ROBOT_RECORD_E */
            wire_left_gain,/* Type:int = API_ROBOT_RECORD_E */
            wire_right_gain,/* Type:int = API_ROBOT_RECORD_E */
            wire_signal_detect,/* Type:int = API_ROBOT_RECORD_E */
            wire_left_in_out_count,/* Type:int = API_ROBOT_RECORD_E */
            wire_right_in_out_count,/* Type:int = API_ROBOT_RECORD_E */

            /* Robot's heading direction (in millidegrees) */
            robot_heading_direction,/* Type:int (in millidegrees) = API_ROBOT_RECORD_E */

            /// <summary>
            /// robot_drive_distance is 32, and the two odometer ticks that follow are 33 and 34.
            /// </summary>
            robot_drive_distance,/* Type:int = API_ROBOT_RECORD_E */

            drive_left_odometer_ticks,/* Type:int  = API_ROBOT_RECORD_E */
            drive_right_odometer_ticks,/* Type:int  = API_ROBOT_RECORD_E */

            /* Battery sensors */
            battery_voltage,/* Type:int  = API_ROBOT_RECORD_E */
            /// <summary>
            /// battery_current is 36.
            /// </summary>
            battery_current,/* Type:int  = API_ROBOT_RECORD_E */
            battery_state,/* Type:SENSOR_BATTERY_STATE_E  = API_ROBOT_RECORD_E */

            /* Charging sensors */
            charge_voltage,/* Type:int  = API_ROBOT_RECORD_E */
            /// <summary>
            /// charge_current is 39, and charge_stage comes to 41.
            /// </summary>
            charge_current,/* Type:int  = API_ROBOT_RECORD_E */
            charge_pwm,/* Type:int  = API_ROBOT_RECORD_E */
            charge_stage,/* Type:CHARGING_STAGES_E  = API_ROBOT_RECORD_E */

            /* Tilt*/
            tilt_state,/* Type:LS_TILT_STATE_E  = API_ROBOT_RECORD_E */
            tilt_angle_vertical,/* Type:int  = API_ROBOT_RECORD_E */
            tilt_angle_horizontal,/* Type:int  = API_ROBOT_RECORD_E */
            slope_state,/* Type:LS_TILT_STATE_E  = API_ROBOT_RECORD_E */

            system_switch_on_off, /* Type:GPIO_SWITCH_ON_OFF_E */
            /// <summary>
            /// mainboard_temperature is 47.
            /// </summary>
            mainboard_temperature, /* Type:int  = API_ROBOT_RECORD_E */

            /* Bumpers*/
            bumper_state,/* = API_ROBOT_RECORD_E bumper (front) state */
            drive_left_direction,/* Type:DRIVE_DIRECTION_E = API_ROBOT_RECORD_E */
            drive_right_direction,/* Type:DRIVE_DIRECTION_E  = API_ROBOT_RECORD_E */

            system_switch_voltage,/* Type:int  = API_ROBOT_RECORD_E */
            /// <summary>
            /// system_time is 52.
            /// </summary>
            system_time,/* Type:int  = API_ROBOT_RECORD_E */

            /* Magnetometer sensors */
            wire_left_agc_voltage,/* Type:int  = API_ROBOT_RECORD_E */
            wire_right_agc_voltage,/* Type:int  = API_ROBOT_RECORD_E */

            software_version_test_id,/* Type:API_SYSTEM_VERSION_T,     = API_ROBOT_RECORD_E */
            coprocessor_software_version,/* Type:API_SYSTEM_VERSION_T = API_HARDWARE_VERSION_T = API_ROBOT_RECORD_E */
            coprocessor_software_version_test_id,/* Type:API_SYSTEM_VERSION_T = API_ROBOT_RECORD_E */

            /* Wire */
            get_robot_current_rtc_time,/*   = API_ROBOT_RECORD_E  Get HH:MM */
            /// <summary>
            /// The date entry is 59, and model_id follows at 60.
            /// </summary>
            get_robot_current_date,/*   = API_ROBOT_RECORD_E  Mon Dec 01 2012 */

            /* Model ID */
            model_id,

            /// <summary>
            /// This entry is 61. The front wire sensor extras that follow run up to
            /// wire_right_sensor_gain at 71.
            /// </summary>
            robot_bluetooth_software_version,/* Type:API_SYSTEM_VERSION_T = API_ROBOT_RECORD_E */
            wire_left_linear_amplitude,
            wire_right_linear_amplitude,
            wire_left_frequency_magnitude,
            wire_right_frequency_magnitude,
            wire_left_double_frequency_magnitude,
            wire_right_double_frequency_magnitude,
            wire_left_phase_shift,
            wire_right_phase_shift,
            wire_left_sensor_gain,
            wire_right_sensor_gain,                    

            /* Accelerometer sensor */
            bumper_x_reading,/* Type:int  = API_ROBOT_RECORD_E */
            /// <summary>
            /// bumper_y_reading is 73, between bumper_x_reading at 72 and bumper_z_reading at 74.
            /// </summary>
            bumper_y_reading,/* Type:int  = API_ROBOT_RECORD_E */
            bumper_z_reading,/* Type:int  = API_ROBOT_RECORD_E */

            /* Wire Sensor */
            rear_wire_state,/* Type:SENSOR_IN_OUT_STATE_E = API_ROBOT_RECORD_E */
            /// <summary>
            /// The rear wire group runs from rear_wire_state at 75 to rear_wire_right_phase_shift
            /// at 90.
            /// </summary>
            rear_wire_left_amplitude,/* Type:int = API_ROBOT_RECORD_E */
            rear_wire_right_amplitude,/* Type:int = API_ROBOT_RECORD_E */
            rear_wire_left_linear_amplitude,
            rear_wire_right_linear_amplitude,
            rear_wire_left_gain,/* Type:int = API_ROBOT_RECORD_E */
            rear_wire_right_gain,/* Type:int = API_ROBOT_RECORD_E */
            rear_wire_signal_detect,/* Type:int = API_ROBOT_RECORD_E */
            rear_wire_left_count,/* Type:int = API_ROBOT_RECORD_E */
            rear_wire_right_count,/* Type:int = API_ROBOT_RECORD_E */
            rear_wire_left_frequency_magnitude,
            rear_wire_right_frequency_magnitude,
            rear_wire_left_double_frequency_magnitude,
            rear_wire_right_double_frequency_magnitude,
            rear_wire_left_phase_shift,
            rear_wire_right_phase_shift,

            /* Drive motors sensors */
            mow_left_direction,/* Type:DRIVE_DIRECTION_E  = API_ROBOT_RECORD_E */
            /// <summary>
            /// mow_right_direction is 92, and the measured RPM entries that follow are 93 and 94.
            /// </summary>
            mow_right_direction,/* Type:DRIVE_DIRECTION_E  = API_ROBOT_RECORD_E */

            mow_left_measured_rpm,/* Type:int = API_ROBOT_RECORD_E */
            mow_right_measured_rpm,/* Type:int = API_ROBOT_RECORD_E */
            
            front_wheel_odometer_ticks,/* Type:int = API_ROBOT_RECORD_E */

            mow_temperature_right,/* Type:int = API_ROBOT_RECORD_E */
            /// <summary>
            /// This is the last member, at 97, which makes ninety-eight telemetry indexes.
            /// </summary>
            mow_right_termistor_disconnected,/* Type:bool = API_ROBOT_RECORD_E */
        }

        /// <summary>
        /// UART_RX_SOURCE_TYPE_E
        /// </summary>
        public enum UARTRxSourceType
        {
            /// <summary>
            /// The source connector is 0 and the Bluetooth connector is 1.
            /// </summary>
            Source_connector = 0,
            Bluetooth_connector,
        };

        /// <summary>
        /// API_ROBOT_RECORD_USER_MESSAGE_PARAM_E
        /// </summary>
        public enum UserMessageParameters
        {
            /// <summary>
            /// The values run from 0 for the message type up to 3 for the failure ID.
            /// </summary>
            text_message_type = 0,/* Type: API_ROBOT_RECORD_USER_MESSAGE_TEXT_MESSAGE_TYPE_BITMAP_E */
            text_message_id,
            system_operation_stop_reason,/* Type: API_OPERATION_STOP_REASON_E */
            system_failure_id/* Type: API_FAILURE_ID_E */
        };

        /// <summary>
        /// API_ROBOT_RECORD_USER_MESSAGE_TEXT_MESSAGE_TYPE_BITMAP_E
        /// </summary>
        public enum UserMessageTextMessageTypeBitmap
        {
            /// <summary>
            /// The values are distinct powers of two, so they can be combined with bitwise OR. For
            /// example, text_message | operation_stop_reason is 5. Without a Flags attribute,
            /// ToString prints a combined value as the number 5.
            /// </summary>
            text_message = 0x01,
            failure_message = 0x02,
            operation_stop_reason = 0x04
        };

        /// <summary>
        /// API_USER_SPECIAL_DISPLAY_TYPE_E
        /// </summary>
        public enum UserSpecialDisplayType
        {
            /// <summary>
            /// All fifteen values, from 0 to 14, are written out, so reordering members keeps their
            /// numbers.
            /// </summary>
            none = 0,
            debug = 1,
            battery = 2,
            temperature = 3,
            mow = 4,
            drive = 5,
            behavior = 6,
            charge = 7,
            wire = 8,
            bumper = 9,
            lift = 10,
            tilt = 11,
            bluetooth = 12,
            robot_state = 13,
            marker = 14,
        }
    }
}
