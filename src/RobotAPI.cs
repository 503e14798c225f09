using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Server
{
    /// <summary>
    /// The base of a robot's API: owns the serial port, frames the robot's packets and hands
    /// each to the Analyze_incoming_* method of its message id, and builds and sends commands.
    /// </summary>
    public abstract class RobotAPI
    {
        /// <summary>
        /// The robot's message ids as they stand at byte 3 of a packet.
        /// </summary>
        public enum MessagesType
        {
            Telemetry = 2,
            Bit_test = 3,
            Acknowledge = 4,
            Read_robot_eeprom_param = 6,
            Write_robot_eeprom_param = 7,
            Read_robot_eeprom_string = 9,
            Miscellaneous = 22
        }

        private const byte API_MSG_START_BYTE = 0xAA;
        private const byte API_EEPROM_PARAM_ID_TYPE_FIXED = 0xFE;
        private const int EEPROM_REPLY_TIMEOUT_MS = 1000;

        public static int Bit_test_id;
        public static ManagerRobot Manager;

        /// <summary>
        /// The last reply of each message id, at the index of that id.
        /// </summary>
        public List<GlobalVariables.ResponseInfoType> Response_info = new List<GlobalVariables.ResponseInfoType>();
        public EventWaitHandle Bit_results_received = new AutoResetEvent(false);
        public EventWaitHandle Sd_card_auto_reset_event = new AutoResetEvent(false);

        private SerialPort serial_port;
        private readonly object send_lock = new object();
        private readonly AutoResetEvent[] acknowledge_received = Enumerable.Range(0, 256).Select(id => new AutoResetEvent(false)).ToArray();
        private readonly AutoResetEvent eeprom_param_received = new AutoResetEvent(false);

        protected RobotAPI(GlobalVariables.ConnectionType connection_type, GlobalVariables.DeviceType device_type,
            GlobalVariables.RobotType robot_type, string com_port = null)
        {
            Set_Connection_Type(connection_type, com_port);
            new Thread(Read_packets) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Closes the open port and opens com_port (115200 8N1); with no port nothing is open.
        /// </summary>
        public void Set_Connection_Type(GlobalVariables.ConnectionType connection_type, string com_port)
        {
            lock (send_lock)
            {
                if (serial_port != null)
                    serial_port.Close();
                serial_port = null;
                if (com_port != null)
                {
                    SerialPort port = new SerialPort(com_port, 115200, Parity.None, 8, StopBits.One) { ReadTimeout = 100 };
                    port.Open();
                    serial_port = port;
                }
            }
        }

        /// <summary>
        /// Runs in the background: collects bytes from the port and dispatches each packet whose
        /// length and checksum hold; a byte that starts no packet is dropped.
        /// </summary>
        private void Read_packets()
        {
            List<byte> received = new List<byte>();
            byte[] buffer = new byte[256];

            while (true)
            {
                try
                {
                    SerialPort port = serial_port;
                    if (port == null || !port.IsOpen)
                    {
                        received.Clear();
                        Thread.Sleep(20);
                        continue;
                    }
                    int count = port.Read(buffer, 0, buffer.Length);
                    if (count == 0)
                        Thread.Sleep(20);   // a hung-up port reads nothing at once
                    received.AddRange(buffer.Take(count));

                    while (received.Count >= 2)
                    {
                        int length = received[GlobalVariables.API_MSG_MSG_LENGHT_OFFSET];
                        if (received[0] != API_MSG_START_BYTE || length < 5)
                        {
                            received.RemoveAt(0);
                            continue;
                        }
                        if (received.Count < length)
                            break;
                        byte[] packet = received.Take(length).ToArray();
                        if (Checksum(packet, length - 1) != packet[length - 1])
                        {
                            received.RemoveAt(0);
                            continue;
                        }
                        received.RemoveRange(0, length);
                        Dispatch(packet);
                    }
                }
                catch (Exception)
                {
                    // A read timeout, a port closed while reading, or a packet its handler could
                    // not decode: go on with the next bytes.
                }
            }
        }

        private void Dispatch(byte[] packet)
        {
            switch ((MessagesType)packet[3])
            {
                case MessagesType.Telemetry:
                    Analyze_incoming_telemetry_message(packet);
                    break;
                case MessagesType.Bit_test:
                    Analyze_incoming_bit_message(packet);
                    break;
                case MessagesType.Acknowledge:
                    acknowledge_received[packet[4]].Set();
                    break;
                case MessagesType.Read_robot_eeprom_param:
                    Set_cached_eeprom_value(GlobalFunctions.Convert_byte_array_to_ushort_value(packet, 4),
                        (int)GlobalFunctions.Convert_byte_array_to_ulong_value(packet, 7));
                    eeprom_param_received.Set();
                    break;
                case MessagesType.Read_robot_eeprom_string:
                    Analyze_incoming_eeprom_string_get_message(packet);
                    break;
                case MessagesType.Miscellaneous:
                    Analyze_incoming_miscellaneous_message(packet);
                    break;
            }
        }

        private static byte Checksum(byte[] packet, int count)
        {
            int sum = 0;
            for (int idx = 0; idx < count; idx++)
                sum += packet[idx];
            return (byte)sum;
        }

        /// <summary>
        /// Builds a packet: start byte, length, header_byte, message_id, data, checksum. The
        /// packet has no room for source_id, destination_id, sequence or timeout_ms: they are not sent.
        /// </summary>
        public byte[] Robot_prepare_packet_to_send(int message_id, int source_id, int destination_id, List<byte> data,
            int header_byte, int sequence, int timeout_ms)
        {
            List<byte> packet = new List<byte> { API_MSG_START_BYTE, (byte)(data.Count + 5), (byte)header_byte, (byte)message_id };
            packet.AddRange(data);
            packet.Add(0);
            byte[] result = packet.ToArray();
            result[result.Length - 1] = Checksum(result, result.Length - 1);
            return result;
        }

        /// <summary>
        /// Writes the packet to the open port; with no port open it does nothing.
        /// </summary>
        public void Robot_packet_send(byte[] packet)
        {
            lock (send_lock)
            {
                acknowledge_received[packet[3]].Reset();
                if (serial_port != null)
                    serial_port.Write(packet, 0, packet.Length);
            }
        }

        /// <summary>
        /// Sends a miscellaneous message: two zero bytes, the misc id, then data; with
        /// wait_for_ack it waits up to timeout_ms for the robot's acknowledge.
        /// </summary>
        public void Robot_send_miscellaneous(int misc_id, List<byte> data, bool wait_for_ack, int timeout_ms)
        {
            List<byte> message_data = new List<byte> { 0, 0, (byte)misc_id, (byte)(misc_id >> 8) };
            message_data.AddRange(data);
            Robot_packet_send(Robot_prepare_packet_to_send((int)MessagesType.Miscellaneous, 0, 0, message_data, 0, 0, timeout_ms));
            if (wait_for_ack)
                acknowledge_received[(int)MessagesType.Miscellaneous].WaitOne(timeout_ms);
        }

        /// <summary>
        /// True when the robot acknowledged the last BIT message within timeout_ms.
        /// </summary>
        public bool Wait_for_bit_acknowledge(int timeout_ms)
        {
            return acknowledge_received[(int)MessagesType.Bit_test].WaitOne(timeout_ms);
        }

        private List<byte> Eeprom_param_data(int id)
        {
            return new List<byte> { (byte)id, (byte)(id >> 8), API_EEPROM_PARAM_ID_TYPE_FIXED };
        }

        private void Set_cached_eeprom_value(int id, long value)
        {
            GlobalVariables.Eeprom_param_values.FindAll(param => param.id == id).ForEach(param => param.value = value);
        }

        /// <summary>
        /// Writes value to the robot's EEPROM parameter id and to the cached value.
        /// </summary>
        public void Update_eeprom(int id, long value)
        {
            List<byte> data = Eeprom_param_data(id);
            data.AddRange(BitConverter.GetBytes((int)value));
            Robot_packet_send(Robot_prepare_packet_to_send((int)MessagesType.Write_robot_eeprom_param, 0, 0, data, 0, 0, 0));
            Set_cached_eeprom_value(id, value);
        }

        /// <summary>
        /// The cached value of EEPROM parameter id; with read_from_robot it first asks the robot
        /// and waits for its reply.
        /// </summary>
        public long Get_eeprom_value_by_id(int id, List<GlobalVariables.APIEepromParameterType> values, bool read_from_robot)
        {
            if (read_from_robot)
            {
                eeprom_param_received.Reset();
                Robot_packet_send(Robot_prepare_packet_to_send((int)MessagesType.Read_robot_eeprom_param, 0, 0, Eeprom_param_data(id), 0, 0, 0));
                eeprom_param_received.WaitOne(EEPROM_REPLY_TIMEOUT_MS);
            }
            return values.First(param => param.id == id).value;
        }

        /// <summary>
        /// An empty table with one text column per name.
        /// </summary>
        public DataTable Get_table_with_columns(string[] columns)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column);
            return table;
        }

        /// <summary>
        /// Stores the string of an EEPROM string reply ([4..5] string id, then the text) at
        /// Response_info[9].api_parameters[string id].
        /// </summary>
        public virtual void Analyze_incoming_eeprom_string_get_message(byte[] incoming_packet)
        {
            int string_id = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 4);
            Response_info[(int)MessagesType.Read_robot_eeprom_string].api_parameters[string_id].parameter_string =
                new string(incoming_packet.Skip(6).Take(incoming_packet.Length - 7).Select(text_byte => (char)text_byte).ToArray());
        }

        public virtual void Robot_connector_keep_alive(int misc_id = 0)
        {
            Robot_send_miscellaneous(misc_id, new List<byte>(), false, 0);
        }

        public virtual void Robot_reset_sleep_counter(int misc_id = 0)
        {
            Robot_send_miscellaneous(misc_id, new List<byte>(), false, 0);
        }

        /// <summary>
        /// Asks the robot for EEPROM parameter parameter_id; its reply updates the cached value.
        /// </summary>
        public virtual void Robot_get_debug_misc_bitmap(int parameter_id = 0)
        {
            Get_eeprom_value_by_id(parameter_id, GlobalVariables.Eeprom_param_values, true);
        }

        public virtual void Robot_set_debug_misc_bitmap(uint value, int parameter_id = 0)
        {
            Update_eeprom(parameter_id, value);
        }

        public abstract string[] Operation_events_log_table_columns { get; }
        public abstract string[] Battery_run_time_log_table_columns { get; }
        public abstract void Analyze_incoming_telemetry_message(byte[] incoming_packet);
        public abstract void Analyze_incoming_bit_message(byte[] incoming_packet);
        public abstract void Analyze_incoming_miscellaneous_message(byte[] incoming_packet);
        public abstract List<GlobalVariables.ApiMessageCommandType> Build_api_messages();
        public abstract int Get_bit_test_id(string test_name);
        public abstract void Mow_motors_enable(short time, byte left_pwm, byte right_pwm, byte left_direction, byte right_direction);
        public abstract Dictionary<int, string> Get_eeprom_param_names();
        public abstract Dictionary<int, string> Get_eeprom_string_names();
        public abstract Dictionary<int, string> Get_miscellaneous_names();
        public abstract Dictionary<int, string> Get_api_messages_names();
        public abstract Dictionary<int, bool> Get_calibrations_state();
        public abstract void Robot_start_bit(byte bit_test_type, int test_id, Dictionary<int, string> params_to_change = null,
            bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 10);
        public abstract void Robot_start_bit(byte bit_test_type, string test_name, Dictionary<int, string> params_to_change = null,
            bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 3);
        public abstract void Drive_motors_enable(byte left_direction, byte right_direction, byte left_pwm, byte right_pwm);
        public abstract LawnOptionsAlternativeInfo Get_lawn_options_alternative_info();
        public abstract bool Send_lawn_options_info(LawnOptionsAlternativeInfo lawn_options_alternative_info);
        public abstract DataTable Get_operation_events_log_table();
        public abstract DataTable Get_battery_run_time_log_table();
        public abstract void Erase_operation_log();
        public abstract void Erase_battery_run_time_log();
        public abstract void Get_sd_card_files_name();
        public abstract void Get_sd_card_files_content(List<string> files_name);
        public abstract void Delete_sd_card_file(List<string> files_name);
        public abstract void debug_enable_disable(bool enable);
        public abstract void Robot_set_mow_pwm(double pwm, int direction);
        public abstract void Robot_set_drive_pwm(byte pwm_left, byte pwm_right, byte direction_left, byte direction_right);
    }

    /// <summary>
    /// The lawn options of a robot that has them; RK has none.
    /// </summary>
    public class LawnOptionsAlternativeInfo { }
}
