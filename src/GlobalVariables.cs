/*
 * Holds the static data that the robot API and the program share: connection and domain enums,
 * byte offsets and state codes of the wire packets, the per-message reply cache, EEPROM parameter
 * entries, the types of the command catalogue, and the BIT and name tables. The reply cache keeps
 * one ResponseInfoType per message id, and each has 98 parameter slots that decoders write and
 * callers read. The dictionaries and lists at the end have no initializer and stay null until
 * creating the API fills them.
 */
using System.Collections.Generic;

namespace Server
{
    /// <summary>
    /// Types, wire constants and tables shared by the robot APIs and the program.
    /// </summary>
    public static class GlobalVariables
    {
        public enum ConnectionType { Serial }
        public enum DeviceType { Robot }
        public enum RobotType { RK_robot }
        public enum DialogsUserButton { Ok, Cancel }
        public enum SdCardCommand { Get_files_name, Get_file_content, Delete_all_files }
        /// <summary>
        /// Numbered from Sunday as 0 through Saturday as 6.
        /// </summary>
        public enum Days { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
        /// <summary>
        /// main, A and B take 0, 1 and 2, the same positions as the first three entries of
        /// Zone_name.
        /// </summary>
        public enum Zones { main, A, B }
        /// <summary>
        /// all starts at 1, so eeprom_params through user_settings take 2 to 5, and no member is 0.
        /// </summary>
        public enum FactoryDefaultType { all = 1, eeprom_params, eeprom_strings, logs, user_settings }

        /// <summary>
        /// Byte positions in a packet: [0] start byte, [1] length of the whole packet, [2] 0,
        /// [3] message id, data from [4], and the checksum last.
        /// </summary>
        public const int API_MSG_MSG_LENGHT_OFFSET = 1;
        /// <summary>
        /// In a miscellaneous reply the data at [4] opens with two bytes before the misc id at [6];
        /// the first 16-bit field follows at [8], the second at [10], and further parameters start
        /// at [12].
        /// </summary>
        public const int API_MSG_MISCELLANEOUS_MSG_LENGHT_OFFSET = 1;
        public const int API_MSG_MISCELLANEOUS_MISC_ID_OFFSET = 6;
        public const int API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET = 8;
        public const int API_MSG_MISCELLANEOUS_SECOND_DATA_OFFSET = 10;
        public const int API_MSG_MISCELLANEOUS_PARAMETERS_OFFSET = 12;
        /// <summary>
        /// In a BIT report the test id sits at [6] and the state at [8], which a result reuses for
        /// its own state. The user message id is at [9] and the elapsed time takes the four bytes
        /// from [11]. The output type is at [15], the output count at [16], and 16-bit outputs
        /// start at [17].
        /// </summary>
        public const int API_MSG_TEST_ID_OFFSET = 6;
        public const int API_MSG_TEST_STATE_OFFSET = 8;
        public const int API_MSG_TEST_OUTPUT_RESULT_STATE_OFFSET = 8;
        public const int API_MSG_TEST_USER_MESSAGE_OFFSET = 9;
        public const int API_MSG_TEST_ELAPSED_TIME_OFFSET = 11;
        public const int API_MSG_TEST_OUTPUT_TYPE_OFFSET = 15;
        public const int API_MSG_TEST_OUTPUT_CNT_OFFSET = 16;
        public const int API_MSG_TEST_FIRST_OFFSET = 17;

        /// <summary>
        /// BIT states the robot reports at API_MSG_TEST_STATE_OFFSET.
        /// </summary>
        public const int API_BIT_MESSAGE_PROGRESS = 1;
        public const int API_BIT_MESSAGE_MESSAGE = 2;
        public const int API_BIT_MESSAGE_PASSED = 3;
        public const int API_BIT_MESSAGE_FAILED = 4;
        public const int API_BIT_MESSAGE_FAULT = 5;
        public const int API_BIT_MESSAGE_WARNING = 6;

        /// <summary>
        /// An API short is two bytes, sent low byte first.
        /// </summary>
        public const int NUMBER_OF_BYTES_IN_API_SHORT = 2;
        /// <summary>
        /// A MAC address as text is six hex pairs and five colons, 17 characters in all.
        /// </summary>
        public const int mac_address_string_length = 17;
        /// <summary>
        /// Text length of the phone numbers field, 16 characters.
        /// </summary>
        public const int available_phone_numbers_string_length = 16;

        /// <summary>
        /// One cached reply value: numeric fields go to parameter, and text fields go to
        /// parameter_string.
        /// </summary>
        public class ResponseParameterType
        {
            public long parameter;
            public string parameter_string;
        }

        /// <summary>
        /// The last reply of one message id, one slot per parameter; 98 slots hold the telemetry.
        /// </summary>
        public class ResponseInfoType
        {
            /// <summary>
            /// The message id this entry caches; the tests expect the entry at index id to carry
            /// that same id.
            /// </summary>
            public int api_message_id;
            /// <summary>
            /// 98 slots hold the whole telemetry reply, and other messages use the leading slots.
            /// The constructor creates every slot, so a reader never meets a null slot, only one
            /// that a decoder has not written yet.
            /// </summary>
            public ResponseParameterType[] api_parameters = new ResponseParameterType[98];

            public ResponseInfoType()
            {
                for (int idx = 0; idx < api_parameters.Length; idx++)
                {
                    api_parameters[idx] = new ResponseParameterType();
                }
            }
        }

        /// <summary>
        /// A named EEPROM parameter and its locally cached value; the constructor leaves value at 0
        /// until a read or write fills it.
        /// </summary>
        public class APIEepromParameterType
        {
            public string name;
            public int id;
            public long value;

            public APIEepromParameterType(string name, int id)
            {
                this.name = name;
                this.id = id;
            }
        }

        public class UserSettingType { }
        public class SdFileType { }

        /// <summary>
        /// One command of the catalogue: its replies' names, its parameters and its sub-commands.
        /// </summary>
        public class ApiMessageCommandType
        {
            public string name;
            public int id;
            /// <summary>
            /// Each of these three lists is null when the constructor is not given one.
            /// </summary>
            public List<string> response_names;
            public List<ApiMessageParameterType> parameters;
            /// <summary>
            /// Sub-commands form a tree: the Bit command holds a normal command whose children are
            /// the BIT tests.
            /// </summary>
            public List<ApiMessageCommandType> commands;

            public ApiMessageCommandType(string name, int id, List<string> response_names = null,
                List<ApiMessageParameterType> parameters = null, List<ApiMessageCommandType> commands = null)
            {
                this.name = name;
                this.id = id;
                this.response_names = response_names;
                this.parameters = parameters;
                this.commands = commands;
            }
        }

        public class ApiMessageParameterType
        {
            public enum ParameterType { Byte, Short, Long }
            /// <summary>
            /// option_names and option_values pair up by position, as the BIT test entries in the
            /// catalogue show with Mow_PWM 60 and Time_seconds 5.
            /// </summary>
            public enum ParameterOptions { Value, List, Table, Bitmap, Bool, TimeSpan }

            public string name;
            public ParameterType type;
            public ParameterOptions options;
            public List<string> option_names;
            public List<int> option_values;
            /// <summary>
            /// Default, minimum and maximum are 0 unless they are given.
            /// </summary>
            public long default_value;
            public long min_value;
            public long max_value;

            public ApiMessageParameterType(string name, ParameterType type, ParameterOptions options,
                List<string> option_names = null, List<int> option_values = null, long default_value = 0,
                long min_value = 0, long max_value = 0)
            {
                this.name = name;
                this.type = type;
                this.options = options;
                this.option_names = option_names;
                this.option_values = option_values;
                this.default_value = default_value;
                this.min_value = min_value;
                this.max_value = max_value;
            }
        }

        /// <summary>
        /// The order of input_params matters: a caller overrides a parameter by its position, as
        /// Program does with position 2 for Time_seconds.
        /// </summary>
        public class BitTestInputParam
        {
            public class InputParam
            {
                public string param_name;
                public int param_value;
            }

            public int robot_type;
            public int test_id;
            public List<InputParam> input_params;
        }

        public class BitTestOutputParam
        {
            public int robot_type;
            public int test_id;
            public List<string> output_param_names;
        }

        public class BitMessagesType
        {
            public RobotType Robot_type;
            public int Test_id;
            public int Message_id;
            public string Message;
            public string Image_path;
        }

        /// <summary>
        /// Input parameters and their default values of the BIT tests that take them.
        /// </summary>
        public static List<BitTestInputParam> Bit_input_params_table = new List<BitTestInputParam>
        {
            new BitTestInputParam { robot_type = (int)RobotType.RK_robot, test_id = (int)RkAPI.BitNormalType.test_drive, input_params = new List<BitTestInputParam.InputParam>
            {
                new BitTestInputParam.InputParam { param_name = "Left_PWM", param_value = 50 },
                new BitTestInputParam.InputParam { param_name = "Right_PWM", param_value = 50 },
                new BitTestInputParam.InputParam { param_name = "Time_seconds", param_value = 5 }
            } },
            new BitTestInputParam { robot_type = (int)RobotType.RK_robot, test_id = (int)RkAPI.BitNormalType.test_mow, input_params = new List<BitTestInputParam.InputParam>
            {
                new BitTestInputParam.InputParam { param_name = "Mow_PWM", param_value = 60 },
                new BitTestInputParam.InputParam { param_name = "Time_seconds", param_value = 5 }
            } },
            new BitTestInputParam { robot_type = (int)RobotType.RK_robot, test_id = (int)RkAPI.BitNormalType.test_ui, input_params = new List<BitTestInputParam.InputParam>
            {
                new BitTestInputParam.InputParam { param_name = "Timeout_seconds", param_value = 30 }
            } }
        };

        /// <summary>
        /// Names of each test's result values. The manager receives them beside a result's values
        /// in the same order, as the tests show with test_drive's Left_PWM, Right_PWM and
        /// Time_seconds.
        /// </summary>
        public static List<BitTestOutputParam> Bit_output_params_table = new List<BitTestOutputParam>
        {
            new BitTestOutputParam { robot_type = (int)RobotType.RK_robot, test_id = (int)RkAPI.BitNormalType.test_drive, output_param_names = new List<string> { "Left_PWM", "Right_PWM", "Time_seconds" } },
            new BitTestOutputParam { robot_type = (int)RobotType.RK_robot, test_id = (int)RkAPI.BitNormalType.test_mow, output_param_names = new List<string> { "Mow_PWM", "Time_seconds" } },
            new BitTestOutputParam { robot_type = (int)RobotType.RK_robot, test_id = (int)RkAPI.BitNormalType.test_ui, output_param_names = new List<string> { "Timeout_seconds" } }
        };

        /// <summary>
        /// Text and image for a message id of a test. Only test_ui's message 1 is defined here, and
        /// it has an empty image path.
        /// </summary>
        public static List<BitMessagesType> Bit_messages = new List<BitMessagesType>
        {
            new BitMessagesType { Robot_type = RobotType.RK_robot, Test_id = (int)RkAPI.BitNormalType.test_ui, Message_id = 1, Message = "Press the OK button on the robot", Image_path = "" }
        };

        /// <summary>
        /// Operation stop reasons by the code the robot logs.
        /// </summary>
        public static string[] Operation_stop_reason_type_name =
        {
            "None", "Program end", "Low battery", "User stop", "Lift", "Tilt", "Bumper", "Wire signal lost", "Overcurrent"
        };

        /// <summary>
        /// Zone names in RkAPI.AutomaticOperationZone order.
        /// </summary>
        public static string[] Zone_name =
        {
            "Main", "A", "B", "Main subzone 1", "Main subzone 2", "Main subzone 3", "Main subzone 4"
        };

        /// <summary>
        /// Null until creating the API fills them; the tests then find 98 telemetry names, 18
        /// EEPROM string names and 19 analog names.
        /// </summary>
        public static Dictionary<string, int> Telemetry_data_dictionary;
        public static Dictionary<string, int> Eeprom_string_dictionary;
        public static Dictionary<string, int> Analog_data_dictionary;
        /// <summary>
        /// One entry per EepromParameterId member; Program and the log tables read and write the
        /// cached values here.
        /// </summary>
        public static List<APIEepromParameterType> Eeprom_param_values;
        public static List<UserSettingType> User_settings_dictionary;
        public static List<SdFileType> Sd_files;
    }
}
