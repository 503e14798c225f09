using System;
using System.Collections.Generic;
using System.Threading;

namespace Server
{
    /// <summary>
    /// The part of the program that owns the robot connection: it creates the robot's API, keeps
    /// the connection alive and keeps what the robot reports for the program to show.
    /// </summary>
    public class ManagerRobot
    {
        public class RobotInfoType
        {
            public int Software_release_id;
            public int Software_test_id;
            public int Model_id;
            public string Robot_serial_number;
            public string Mainboard_serial_number;
            public string Mainboard_version_name;
        }

        private const int KEEP_ALIVE_PERIOD_MS = 1000;

        public RobotAPI Robot_api;
        public RobotInfoType Robot_info = new RobotInfoType();

        /// <summary>
        /// The last BIT report: progress until Test_result_received, then the result.
        /// </summary>
        public int Test_id;
        public List<string> Test_output_names;
        public List<string> Test_output_values;
        public long Test_elapsed_time;
        public bool Test_result_received;
        public bool Test_passed;

        /// <summary>
        /// The last BIT message for the user, with its image and the two buttons to offer.
        /// </summary>
        public string User_message;
        public string User_message_image_path;
        public GlobalVariables.DialogsUserButton[] User_message_buttons;

        private readonly Timer keep_alive_timer;

        public ManagerRobot(GlobalVariables.ConnectionType connection_type, string com_port)
        {
            RobotAPI.Manager = this;
            Robot_api = RkAPI.Instance(connection_type, com_port);
            keep_alive_timer = new Timer(state =>
            {
                // A robot that went away makes the write fail; the keep-alive goes on until the
                // port is switched or the check stopped.
                try { Robot_api.Robot_connector_keep_alive(); }
                catch (Exception) { }
            });
            Robot_check_connection(true);
        }

        public void Test_result_handler(int test_id, List<string> output_names, List<string> output_values,
            long elapsed_time, long reserved, bool result_received, bool passed)
        {
            Test_id = test_id;
            Test_output_names = output_names;
            Test_output_values = output_values;
            Test_elapsed_time = elapsed_time;
            Test_result_received = result_received;
            Test_passed = passed;
            if (result_received)
                Robot_api.Bit_results_received.Set();
        }

        public void Test_update_message(string message, string image_path, GlobalVariables.DialogsUserButton first,
            GlobalVariables.DialogsUserButton second)
        {
            User_message = message;
            User_message_image_path = image_path;
            User_message_buttons = new[] { first, second };
        }

        /// <summary>
        /// Starts or stops the keep-alive sent to the robot once a second.
        /// </summary>
        public void Robot_check_connection(bool enable)
        {
            keep_alive_timer.Change(enable ? 0 : Timeout.Infinite, KEEP_ALIVE_PERIOD_MS);
        }
    }
}
