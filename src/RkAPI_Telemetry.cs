/*
 * Decodes one telemetry packet from the robot into the Telemetry entry of Response_info, one
 * parameter slot per reading, then copies the software release id, software test id and model id
 * into Manager.Robot_info. Each reading sits at a fixed offset in the packet and is read in one of
 * four ways: as a single byte, as a two-byte value through the ushort helper (sometimes also
 * passed through Convert_ushort_to_short), as a wider value through the ulong helper, or as one
 * bit of a shared flags byte. Every read is gated by the packet's own length byte, so a shorter
 * packet fills the slots it does not reach with a default. The Robot_info copies run last so they
 * pick up the values from this packet.
 */
namespace Server
{
    public partial class RkAPI : RobotAPI
    {
        /// <summary>
        /// Overrides the RobotAPI telemetry hook and returns nothing. Its results are the writes
        /// into Response_info[(int)MessagesType.Telemetry].api_parameters and the three fields of
        /// Manager.Robot_info. incoming_packet is indexed directly by the
        /// API_MSG_TYPE_RK_TELEMETRY_* constants, so those offsets count from the first byte of the
        /// packet, the same base the length comparison uses. Every slot assigned here is rewritten
        /// on each call, whether it is decoded or defaulted.
        /// </summary>
        public override void Analyze_incoming_telemetry_message(byte[] incoming_packet)
        {
            // The length byte minus one is the bound that every field offset must stay strictly
            // below. Example: a length byte of 60 gives 59, so a field at offset 58 is decoded and
            // one at offset 59 or later gets its default. A byte holds 0–255, so the bound lies
            // between -1 and 254. A length byte of 0 gives -1, which no non-negative offset is
            // below, so every slot then takes its default.
            int Packet_length_difference =
                incoming_packet[GlobalVariables.API_MSG_MSG_LENGHT_OFFSET] - 1;

            // Single-byte field stored as the raw byte, 0–255. Every field below follows the same
            // pattern: test the offset against Packet_length_difference, decode on success,
            // otherwise store the default. A field the robot did not send therefore replaces the
            // previous packet's value with 0 instead of keeping a stale one.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.lift_state].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_LIFT_STATE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_LIFT_STATE] : 0;

            // Two-byte reading taken through Convert_byte_array_to_ushort_value, starting at its
            // offset. Byte order is whatever that helper uses. The value is stored as the helper
            // returns it, with no signed conversion.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.lift_reading_front_left].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_LEFT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_LEFT) :
                    0;

            // Same unsigned two-byte decode as the front-left reading, at its own offset. Each
            // lift reading has its own length test, so one can be decoded while a later one falls
            // past the bound and becomes 0.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.lift_reading_front_right].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_RIGHT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_RIGHT) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.lift_reading_rear].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_REAR < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_REAR) :
                    0;

            // Read through the ulong helper as one wide value. The button bits stay packed in the
            // slot for its readers to mask, unlike the overcurrent and direction bytes, which this
            // method splits into single-bit slots.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.remote_control_buttons].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REMOTE_CONTROL_BUTTONS < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REMOTE_CONTROL_BUTTONS) :
                    0;

            // Kept as one whole byte rather than split into flags; any single button must be
            // masked out of this slot by whoever reads it.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.robot_buttons].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_ROBOT_BUTTONS < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_ROBOT_BUTTONS] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.software_configuration].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_CONFIGURATION < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_CONFIGURATION] : 0;

            // Two-byte release id. This slot is copied into Manager.Robot_info.Software_release_id
            // at the end of the method, so a packet too short to reach this offset sets that id to
            // 0.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.software_version_id].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID) :
                    0;

            // One raw byte.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.hardware_version_id].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_HARDWARE_VERSION_ID < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_HARDWARE_VERSION_ID] : 0;

            // One raw byte, 0–255; no scaling is applied here. The right-side PWM below is decoded
            // the same way.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_left_pwm].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_PWM < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_PWM] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_right_pwm].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_PWM < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_PWM] : 0;

            // Two-byte current stored without the signed conversion. battery_current further down
            // is the current reading that does go through Convert_ushort_to_short.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_left_current].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_CURRENT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_CURRENT) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_right_current].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_CURRENT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_CURRENT) :
                    0;

            // One raw byte per side; the left and right speeds are tested against the bound
            // separately.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_left_speed].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_SPEED < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_SPEED] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_right_speed].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_SPEED < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_SPEED] : 0;

            // Bit 0 of the shared overcurrent byte, masked with & 1 so the slot holds 0 or 1. Left
            // and right test the same offset, so they are either both decoded or both 0. Example:
            // a byte of 2 gives left 0 and right 1, and a byte of 3 gives 1 for both.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_left_overcurrent].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT] & 1 : 0;

            // Bit 1, shifted down like the motor direction flags below, so this slot holds 0 or 1.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_right_overcurrent].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT] >> 1 & 1 : 0;

            // One raw byte.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mow_pwm].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOW_PWM < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOW_PWM] : 0;

            // Two-byte value through the ushort helper, stored without the signed conversion.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mow_current].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT) :
                    0;

            // Stored as the whole byte, unlike the drive overcurrent byte above, which is split
            // into per-side bits.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mow_overcurrent].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOW_OVERCURRENT < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOW_OVERCURRENT] : 0;

            // Two bytes read through the ushort helper and then passed to Convert_ushort_to_short,
            // so the slot holds that helper's signed form. The y and z axes below follow the same
            // path at their own offsets.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.accelerometer_x_reading].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_X < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_X)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.accelerometer_y_reading].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.accelerometer_z_reading].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Z < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Z)) :
                    0;

            // Front wire state as one raw byte. The rear loop has its own state byte at a separate
            // offset further down.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.Wire_state].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_STATE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_STATE] : 0;
            // The left and right wire amplitudes are one byte each. The linear amplitudes further
            // down are read through the ulong helper instead.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_left_amplitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AMPLITUDE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AMPLITUDE] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_right_amplitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AMPLITUDE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AMPLITUDE] : 0;

            // The gain goes through the same signed two-byte path as the accelerometer axes. The
            // right gain below matches it at its own offset.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_left_gain].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_LEFT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_LEFT)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_right_gain].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_RIGHT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_RIGHT)) :
                    0;

            // One raw byte.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_signal_detect].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_SIGNAL_DETECT < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_SIGNAL_DETECT] : 0;

            // Front in/out counts are stored unsigned from the ushort helper. The rear counts
            // further down add the Convert_ushort_to_short step, so the same raw bytes can decode
            // to different values at the two positions.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_left_in_out_count].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_right_in_out_count].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT) :
                    0;

            // Heading is two bytes stored without the signed conversion, so the slot carries the
            // helper's unsigned value.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.robot_heading_direction].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION) :
                    0;

            // Accumulated distance is taken as one wide value through the ulong helper.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.robot_drive_distance].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE) :
                    0;

            // Each side's tick count is a separate wide read with its own length test, so the left
            // count can be present while the right one is defaulted.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_left_odometer_ticks].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_right_odometer_ticks].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS) :
                    0;

            // Two-byte voltage, stored unsigned.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.battery_voltage].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_BATTERY_VOLT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BATTERY_VOLT) :
                    0;

            // The two raw bytes are reinterpreted as signed, so a negative current decodes below
            // zero instead of as a large unsigned number.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.battery_current].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_BATTERY_CURRENT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BATTERY_CURRENT)) :
                    0;

            // One raw byte.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.battery_state].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_BATTERY_STATE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_BATTERY_STATE] : 0;

            // Two-byte voltage, stored unsigned like the battery voltage.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.charge_voltage].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_CHARGE_VOLT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_CHARGE_VOLT) :
                    0;

            // Stored unsigned, unlike battery_current just above, which goes through the signed
            // conversion.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.charge_current].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_CHARGE_CURRENT < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_CHARGE_CURRENT) :
                    0;

            // One raw byte; charge_stage below is read the same way.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.charge_pwm].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_CHARGE_PWM < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_CHARGE_PWM] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.charge_stage].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_CHARGE_STAGE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_CHARGE_STAGE] : 0;

            // One raw byte. The two tilt angles that follow are signed two-byte values.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.tilt_state].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_TILT_STATE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_TILT_STATE] : 0;

            // Both tilt angles go through Convert_ushort_to_short after the two-byte read, each at
            // its own offset.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.tilt_angle_vertical].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_VERTICAL < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_VERTICAL)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.tilt_angle_horizontal].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_HORIZONTAL < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_HORIZONTAL)) :
                    0;

            // One raw byte.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.slope_state].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_SLOPE_STATE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SLOPE_STATE] : 0;

            // One raw byte. The switch voltage further down is a separate two-byte field.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.system_switch_on_off].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_STATE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_STATE] : 0;

            // The one single-byte field given a signed conversion here, through
            // Convert_ubyte_to_sbyte rather than the two-byte signed helper.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mainboard_temperature].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MAINBOARD_TEMPERATURE < Packet_length_difference) ?
                    GlobalFunctions.Convert_ubyte_to_sbyte(incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MAINBOARD_TEMPERATURE]) :
                    0;

            // Whole byte stored raw. The per-axis bumper readings further down are separate signed
            // two-byte fields.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.bumper_state].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_BUMPER_STATE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_BUMPER_STATE] : 0;

            // The motors-direction byte packs four flags: bit 0 is drive left, bit 1 drive right,
            // and bits 2 and 3 are the mow motors decoded further down. In C#, >> binds tighter
            // than &, so x >> 1 & 1 means (x >> 1) & 1. Example: a byte of 6 (binary 0110) gives
            // drive left 0, drive right 1, mow left 1, mow right 0.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_left_direction].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION] & 1 : 0;

            // All four direction flags test the same offset, so a packet that ends before that
            // byte sets all four to 0.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.drive_right_direction].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION] >> 1 & 1 : 0;

            // Two-byte value through the ushort helper, stored unsigned.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.system_switch_voltage].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_VOLTAGE < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_VOLTAGE) :
                    0;

            // Stored as one raw byte.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.system_time].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_SYSTEM_TIME < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SYSTEM_TIME] : 0;

            // One raw byte per side.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_left_agc_voltage].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_right_agc_voltage].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE] : 0;

            // One byte, copied into Manager.Robot_info.Software_test_id at the end of the method,
            // so it becomes 0 there when the packet ends before this offset.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.software_version_test_id].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_TEST_ID < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_TEST_ID] : 0;

            // One raw byte; the coprocessor test id below is read the same way.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.coprocessor_software_version].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.coprocessor_software_version_test_id].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID] : 0;

            // Time and date below are each taken as one wide value through the ulong helper and
            // stored packed. Nothing here splits them into separate parts.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.get_robot_current_rtc_time].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_RTC_TIME < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_RTC_TIME) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.get_robot_current_date].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_DATE < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_DATE) :
                    0;

            // One byte, later copied into Manager.Robot_info.Model_id, so a packet that ends
            // before it reports model 0.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.model_id].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_ROBOT_MODEL_ID < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_ROBOT_MODEL_ID] : 0;

            // One raw byte.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.robot_bluetooth_software_version].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION] : 0;

            // Linear amplitudes use the ulong helper, unlike the one-byte amplitudes earlier in
            // the wire group.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_left_linear_amplitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_right_linear_amplitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE) :
                    0;

            // Frequency magnitudes, including the double-frequency pair below, all take the signed
            // two-byte path.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_left_frequency_magnitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_right_frequency_magnitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_left_double_frequency_magnitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_right_double_frequency_magnitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE)) :
                    0;

            // Phase shift, signed two-byte, one slot per side.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_left_phase_shift].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_PHASE_SHIFT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_PHASE_SHIFT)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_right_phase_shift].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT)) :
                    0;

            // Sensor gain, signed two-byte, like the wire gain values earlier.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_left_sensor_gain].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_SENSOR_GAIN < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_SENSOR_GAIN)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.wire_right_sensor_gain].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN)) :
                    0;

            // Bumper axis readings are signed two-byte values; y and z follow at their own
            // offsets.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.bumper_x_reading].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_BUMPER_X_READING < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BUMPER_X_READING)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.bumper_y_reading].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_BUMPER_Y_READING < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BUMPER_Y_READING)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.bumper_z_reading].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_BUMPER_Z_READING < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BUMPER_Z_READING)) :
                    0;

            // The rear loop repeats the front wire layout at its own offsets: the state and
            // amplitudes as raw bytes, linear amplitudes as wide reads, and gains and frequency
            // figures in signed form.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_state].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_STATE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_STATE] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_left_amplitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_AMPLITUDE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_AMPLITUDE] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_right_amplitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_AMPLITUDE < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_AMPLITUDE] : 0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_left_linear_amplitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_LINEAR_AMPLITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_LINEAR_AMPLITUDE) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_right_linear_amplitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_LINEAR_AMPLITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_LINEAR_AMPLITUDE) :
                    0;

            // Signed two-byte gain, matching the front gains.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_left_gain].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_LEFT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_LEFT)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_right_gain].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_RIGHT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_RIGHT)) :
                    0;

            // One raw byte.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_signal_detect].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_SIGNAL_DETECT < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_SIGNAL_DETECT] : 0;

            // Rear counts go through Convert_ushort_to_short, unlike the front in/out counts,
            // which are stored unsigned.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_left_count].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_IN_OUT_COUNT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_IN_OUT_COUNT)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_right_count].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_IN_OUT_COUNT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_IN_OUT_COUNT)) :
                    0;

            // Signed two-byte value. The rear frequency, double-frequency and phase-shift fields
            // below all use this path.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_left_frequency_magnitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_FREQUENCY_MAGNITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_FREQUENCY_MAGNITUDE)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_right_frequency_magnitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_FREQUENCY_MAGNITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_FREQUENCY_MAGNITUDE)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_left_double_frequency_magnitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_right_double_frequency_magnitude].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_left_phase_shift].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_PHASE_SHIFT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_PHASE_SHIFT)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.rear_wire_right_phase_shift].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_PHASE_SHIFT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_PHASE_SHIFT)) :
                    0;

            // Bit 2 of the motors-direction byte. Example: a byte of 12 (binary 1100) gives 1 for
            // both mow directions and 0 for both drive directions.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mow_left_direction].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION] >> 2 & 1 : 0;

            // Bit 3, taken with the same test on the shared direction byte as the other three
            // flags.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mow_right_direction].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION] >> 3 & 1 : 0;

            // Measured RPM in signed form, one slot per mow motor.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mow_left_measured_rpm].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_LEFT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_LEFT)) :
                    0;

            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mow_right_measured_rpm].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_RIGHT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_RIGHT)) :
                    0;

            // One wide value through the ulong helper, like the drive odometer ticks.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.front_wheel_odometer_ticks].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_FRONT_WHEEL_ODOMETER_TICKS < Packet_length_difference) ?
                    GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_FRONT_WHEEL_ODOMETER_TICKS) :
                    0;

            // Two-byte temperature in signed form.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mow_temperature_right].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_TEMPERATURE_RIGHT < Packet_length_difference) ?
                    GlobalFunctions.Convert_ushort_to_short(
                        GlobalFunctions.Convert_byte_array_to_ushort_value(
                            incoming_packet, API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_TEMPERATURE_RIGHT)) :
                    0;

            // The only field whose default is -1 instead of 0. A packet that ends before this byte
            // stores -1, which no byte value 0–255 can produce, so readers can tell an absent
            // reading from a received 0.
            Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.mow_right_termistor_disconnected].parameter =
                (API_MSG_TYPE_RK_TELEMETRY_MOW_RIGHT_THERMISTOR_DISCONNECT < Packet_length_difference) ?
                    incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOW_RIGHT_THERMISTOR_DISCONNECT] :
                    -1;

            /* Update the current robot status based on the parameters */
            Manager.Robot_info.Software_release_id =
                (int)Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.software_version_id].parameter;
            // Each copy reads back the slot just written rather than the packet, so it inherits
            // that slot's default of 0 when the packet was too short. This is why the copies must
            // come after all the decoding. The (int) cast narrows the slot's value, which here
            // came from a single byte.
            Manager.Robot_info.Software_test_id =
                (int)Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.software_version_test_id].parameter;
            // Model_id comes from one raw byte, so after the cast it is in 0–255, or 0 when the
            // packet did not reach that offset.
            Manager.Robot_info.Model_id =
                (int)Response_info[(int)MessagesType.Telemetry].
                api_parameters[(int)TelemetryIndex.model_id].parameter;
        }//Analyze_incoming_telemetry_message

    }
}
