/*
 * Sets up the RK robot flavour of RobotAPI as a process-wide singleton and defines the fixed
 * layout tables it works with. Instance() creates the one object under a lock or, on later calls,
 * resets that object and changes its connection. Both paths run Init_parameters, which rebuilds
 * the shared GlobalVariables lookup collections from the API enums and refills Response_info with
 * one entry per message id. The class also fixes the column names of the operation and battery log
 * tables, the BIT state codes and BIT outgoing field positions, and the offset of every value
 * inside a telemetry message, ending with the message's total size.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Net.Configuration;
using System.Data.Common;



namespace Server
{
    public partial class RkAPI : RobotAPI
    {
        private Stopwatch stop_watch = new Stopwatch();

        /// <summary>
        /// Column headers of the operation events log table, in display order, starting with an
        /// Index column.
        /// </summary>
        string[] operation_events_log_table_columns = {
                                                          "Index",
                                                          "Operation Date", "Operation Day Count", "Operation Time",
                                                          "Operation Stop Reason", "Operation Stop Count", 
                                                          "Operation type", "Operation zone"};

        /// <summary>
        /// Returns the field's array itself, not a copy, so a caller that changes an element
        /// changes the headers for every later reader.
        /// </summary>
        public override string[] Operation_events_log_table_columns
        {
            get { return operation_events_log_table_columns; }
        }

        /// <summary>
        /// Column headers of the battery run time log table, in display order; the property below
        /// hands out this same array.
        /// </summary>
        string[] battery_run_time_log_table_columns = {
                                                           "Index",
                                                           "Date", "Day Count", "Time",
                                                           "Battery Voltage", "Operation Time" };

        public override string[] Battery_run_time_log_table_columns
        {
            get { return battery_run_time_log_table_columns; }
        }


        /// <summary>
        /// Instance() reads this field outside the lock, and volatile makes sure a thread that sees
        /// it non-null also sees the object's finished construction.
        /// </summary>
        private static volatile RkAPI instance;
        //  Singleton constructor.
        public static RkAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            // The first null test lets calls after creation skip the lock. The second test, inside
            // the lock, stops two threads that both saw null from each building an object.
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        // The constructor also stores itself in instance and runs Init_parameters,
                        // so the new object already has its tables filled when it is returned.
                        instance = new RkAPI(connection_type, com_port);
                    }
                }
            }
            else
            {
                // When the instance already exists, its tables are rebuilt and its connection is
                // switched to the new type and port. This path takes the same lock, so two callers
                // never reset the instance at once, nor while Instance() still builds it.
                lock (lockObj)
                {
                    instance.Init_parameters();
                    instance.Set_Connection_Type(connection_type, com_port);
                }
            }

            // Every call returns the same object; the connection_type and com_port of a later call
            // change that object instead of creating another.
            return instance;
        }

        //  Constructors.
        public RkAPI
        (GlobalVariables.ConnectionType connection_type, string com_port = null):
        base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RK_robot, com_port)
        {
            // Setting instance here means a direct call to this public constructor also replaces
            // the object that Instance() returns, without taking the lock.
            instance = this;
            // This runs only after the base constructor from the initializer list has finished
            // with the connection type, device type, robot type and port.
            Init_parameters();
        }

        //  API's initializtion function.
        private void Init_parameters() 
        {
            //  Init all dictionaries.
            GlobalVariables.Telemetry_data_dictionary = new Dictionary<string, int>();
            // These lines create new collections rather than clearing the old ones, so any
            // reference to a GlobalVariables collection taken before this call keeps pointing at
            // the old, unfilled collection.
            GlobalVariables.Eeprom_string_dictionary = new Dictionary<string, int>();
            GlobalVariables.Analog_data_dictionary = new Dictionary<string, int>();
            GlobalVariables.Eeprom_param_values = new List<GlobalVariables.APIEepromParameterType>();
            GlobalVariables.User_settings_dictionary = new List<GlobalVariables.UserSettingType>();

            Thread.Sleep(10);

            //  Init response entry for all api-message-ids.
            Response_info.Clear();
            // The bound is recomputed from the enum on each call. If the largest ApiMessageId
            // value is 40, the list gets 41 entries with ids 0 to 40. Max() throws if ApiMessageId
            // has no members.
            for (int idx = 0; idx <= Enum.GetValues(typeof(ApiMessageId)).Cast<int>().Max(); idx++)
            {
                // One entry is added for every integer from 0 up to the largest ApiMessageId
                // value, gaps included, so an entry's position in Response_info matches its
                // api_message_id. Response_info is cleared first, so a repeated call starts again
                // from an empty list.
                GlobalVariables.ResponseInfoType new_entry = new GlobalVariables.ResponseInfoType();
                new_entry.api_message_id = idx;
                Response_info.Add(new_entry);
            }

            //  Init all enums indicies.
            foreach (TelemetryIndex idx in Enum.GetValues(typeof(TelemetryIndex)))
            {
                // Each enum value is keyed by its name. If two members of an enum share one value,
                // Enum.GetValues yields that value twice with the same ToString() name, and
                // Dictionary.Add throws on the second key.
                GlobalVariables.Telemetry_data_dictionary.Add(idx.ToString(), (int)idx);
            }

            foreach (EepromStringId idx in Enum.GetValues(typeof(EepromStringId)))
            {
                GlobalVariables.Eeprom_string_dictionary.Add(idx.ToString(), (int)idx);
            }

            foreach (A2dIndex idx in Enum.GetValues(typeof(A2dIndex)))
            {
                GlobalVariables.Analog_data_dictionary.Add(idx.ToString(), (int)idx);
            }

            //  Init default eeprom parameter value.
            foreach (EepromParameterId idx in Enum.GetValues(typeof(EepromParameterId)))
            {
                // Enum.GetValues returns values sorted by their numeric value, so the list holds
                // one default entry per parameter in ascending id order, whatever order the
                // members are declared in.
                GlobalVariables.Eeprom_param_values.Add(new GlobalVariables.APIEepromParameterType(idx.ToString(), (int)idx));
            }



        }

        //  User settings.
        public static List<GlobalVariables.ApiMessageCommandType> ApiMessages;

        //  SD_Card settings.
        public static GlobalVariables.SdCardCommand Sd_card_command;
        /// <summary>
        /// Like the other static fields here, these are not touched by Init_parameters, so their
        /// values survive the reset that Instance() performs on an existing object.
        /// </summary>
        public static bool Sd_card_proccess_end;
        public static string Selected_file_name;

        //  Battery resistance calibration.
        public static int Last_bit_state;
        /// <summary>
        /// The five BIT state codes, 0 to 4.
        /// </summary>
        private const int BIT_STATE_IDLE = 0;
        private const int BIT_STATE_IN_PROGRESS = 1;
        private const int BIT_STATE_WAIT_FOR_USER = 2;
        private const int BIT_STATE_SUCCESS = 3;
        private const int BIT_STATE_FAILURE = 4;

        /// <summary>
        /// Positions of the fields in a BIT outgoing message. The gap to the next position gives
        /// each field's width: test id, test type and BIT state take one position each at 6, 7 and
        /// 8. The user message id takes 9 and 10, the error bitmap 11 to 14, and the input and
        /// output counts 15 and 16. Output parameters start at 17.
        /// </summary>
        private const int BIT_OUTGOING_OF_TEST_ID_INDEX = 6;
        private const int BIT_OUTGOING_OF_TEST_TYPE_INDEX = 7;
        private const int BIT_OUTGOING_OF_BIT_STATE_INDEX = 8;
        private const int BIT_OUTGOING_OF_USER_MESSAGE_ID_INDEX = 9;
        private const int BIT_OUTGOING_OF_ERROR_BITMAP_INDEX = 11;
        private const int BIT_OUTGOING_OF_NUMBER_OF_INPUT_PARAMS_INDEX = 15;
        private const int BIT_OUTGOING_OF_NUMBER_OF_OUTPUT_PARAMS_INDEX = 16;
        private const int BIT_OUTGOING_OF_OUTPUT_PARAMS_START_INDEX = 17;

        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        //  RK API Public REGION
        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region "PUBLIC REGION"

        #endregion "PUBLIC REGION"



        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        //  RK API Private REGION
        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region "PRIVATE REGION"

        /// <summary>
        /// The format of the API specification is defined in the robotic lawn mower API document.
        /// Warning:
        /// One must make sure that any changes in the API document should be enforced in this file as well.
        /// If additional parameters are used, it is permitted to update the end of the array.
        /// If a parameter is not used any more, one must keep the parameter and may replace it with 0xFF.
        /// Any parameter size change will trigger a major version change in the API spec.
        /// </summary>
        #region "TELEMETRY"

        #region "#TELEMETRY ID'S"
        //  TELEMETRY INDICIES
        //  The API_MSG_TYPE_RK_TELEMETRY_* constants defines the index of each telemetry parameter.
        //  All API_MSG_TYPE_RK_TELEMETRY_* constants must be sorted since they transmitted sequentially in the messages.
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_LIFT_STATE = 4;
        /// <summary>
        /// The gap from one offset to the next gives a field's width. Lift state at 4 takes one
        /// position, and the front-left lift reading takes 5 and 6 because the next field starts at
        /// 7.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_LEFT = 5;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_RIGHT = 7;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_REAR = 9;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REMOTE_CONTROL_BUTTONS = 11;
        /// <summary>
        /// Remote control buttons run from 11 to 14, four positions, before robot buttons at 15.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_ROBOT_BUTTONS = 15;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_CONFIGURATION = 16;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID = 17;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_HARDWARE_VERSION_ID = 19;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_PWM = 20;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_PWM = 21;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_CURRENT = 22;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_CURRENT = 24;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_SPEED = 26;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_SPEED = 27;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT = 28;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MOW_PWM = 29;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT = 30;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MOW_OVERCURRENT = 32;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_X = 33;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y = 35;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Z = 37;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_STATE = 39;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AMPLITUDE = 40;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AMPLITUDE = 41;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_LEFT = 42;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_RIGHT = 44;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_SIGNAL_DETECT = 46;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT = 47;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT = 49;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION = 51;
        /// <summary>
        /// The accumulated distance spans 53 to 56. The left and right tick counts that follow take
        /// four positions each, 57 to 60 and 61 to 64.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE = 53;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS = 57;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS = 61;
        /// <summary>
        /// Battery voltage and battery current take two positions each (65 to 68), and battery
        /// state takes one at 69.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_BATTERY_VOLT = 65;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_BATTERY_CURRENT = 67;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_BATTERY_STATE = 69;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_CHARGE_VOLT = 70;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_CHARGE_CURRENT = 72;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_CHARGE_PWM = 74;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_CHARGE_STAGE = 75;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_TILT_STATE = 76;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_VERTICAL = 77;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_HORIZONTAL = 79;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_SLOPE_STATE = 81;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_STATE = 82;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MAINBOARD_TEMPERATURE = 83;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_BUMPER_STATE = 84;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION = 85;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_VOLTAGE = 86;
        /// <summary>
        /// System time has a single position, 88, because the left AGC voltage begins at 89.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_SYSTEM_TIME = 88;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE = 89;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE = 90;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_TEST_ID = 91;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION = 92;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID = 93;
        /// <summary>
        /// The RTC time spans 94 to 97 and the date 98 to 101, four positions each, before the
        /// one-position model id at 102.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_RTC_TIME = 94;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_DATE = 98;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_ROBOT_MODEL_ID = 102;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION = 103;
        /// <summary>
        /// The linear amplitudes take four positions each (104 to 111), while the frequency
        /// magnitude, phase shift and sensor gain fields after them take two each.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE = 104;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE = 108;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE = 112;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE = 114;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE = 116;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE = 118;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_PHASE_SHIFT = 120;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT = 122;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_SENSOR_GAIN = 124;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN = 126;

        /// <summary>
        /// The three bumper readings take two positions each, at 128, 130 and 132.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_BUMPER_X_READING = 128;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_BUMPER_Y_READING = 130;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_BUMPER_Z_READING = 132;

        /// <summary>
        /// The rear wire block repeats most of the front wire fields at 134 to 165 with the same
        /// widths, but it has no sensor gain entries.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_STATE = 134;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_AMPLITUDE = 135;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_AMPLITUDE = 136;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_LINEAR_AMPLITUDE = 137;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_LINEAR_AMPLITUDE = 141;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_LEFT = 145;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_RIGHT = 147;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_SIGNAL_DETECT = 149;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_IN_OUT_COUNT = 150;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_IN_OUT_COUNT = 152;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_FREQUENCY_MAGNITUDE = 154;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_FREQUENCY_MAGNITUDE = 156;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE = 158;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE = 160;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_PHASE_SHIFT = 162;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_PHASE_SHIFT = 164;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_LEFT = 166;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_RIGHT = 168;
        /// <summary>
        /// Front wheel ticks span 170 to 173, and the right mow motor temperature takes 174 and
        /// 175.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_FRONT_WHEEL_ODOMETER_TICKS = 170;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_TEMPERATURE_RIGHT = 174;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MOW_RIGHT_THERMISTOR_DISCONNECT = 176;

        /// <summary>
        /// The data size is the last offset plus its one-position width: 176 + 1 = 177. The message
        /// size adds one more position, 178. Both must grow if a field is added after 176.
        /// </summary>
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_DATA_SIZE = 177;
        private const Int32 API_MSG_TYPE_RK_TELEMETRY_MSG_SIZE = API_MSG_TYPE_RK_TELEMETRY_DATA_SIZE + 1;

        #endregion "TELEMETRY ID'S"

        #endregion "TELEMETRY"








        //  API RK Private Functions
        #endregion "PRIVATE REGION"

    }


}
