  /*
   * Decodes packets received from the RK robot into stored response parameters, robot info fields
   * and calls on Manager. Bit-test packets either report progress through elapsed time alone, or
   * carry signed output values that are paired with names from Bit_output_params_table and
   * reported as passed or failed, or open a popup text. Last_bit_state persists across calls, so
   * the popup opens once per entry into the message state. EEPROM string replies are decoded by
   * the base class and then copied into Manager.Robot_info. Miscellaneous replies are dispatched
   * on a 16-bit id into a shared slot array whose slot 0 normally holds that id; slots a reply
   * does not rewrite keep earlier values.
   */
  using System; 
  using System.Collections.Generic;
  using System.Linq;
  
  namespace Server
  {
    public partial class RkAPI : RobotAPI
    {
      /// <summary>
      /// Analyze received bit test message for RK robot
      /// </summary>
      /// <param name="incoming_packet">Received packet</param>
      public override void Analyze_incoming_bit_message(byte[] incoming_packet)
      {
        // The header fields are read before the state check, so even a progress packet must be
        // long enough to contain all of them.
        byte test_id = incoming_packet[GlobalVariables.API_MSG_TEST_ID_OFFSET];
        byte test_state = incoming_packet[GlobalVariables.API_MSG_TEST_STATE_OFFSET];
        byte output_result_state = incoming_packet[GlobalVariables.API_MSG_TEST_OUTPUT_RESULT_STATE_OFFSET];
        ushort user_message_id = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_TEST_USER_MESSAGE_OFFSET); //Message id which is shown in the pop-up message window
        long elapsed_time_value = GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, GlobalVariables.API_MSG_TEST_ELAPSED_TIME_OFFSET); //Get test elapsed time in milliseconds
        long reserved = 0;
        byte output_param_cnt;
        ushort outParam;
        short signed_short_param;
        List<string> output_param_names = new List<string>(); //Output parameter names 
        List<string> output_param_values = new List<string>(); //Output parameter values
  
        // Stored before the state check so the latest elapsed time is kept for progress and result
        // packets alike; every bit packet overwrites slot 0 of the bit-test response.
        Response_info[(int)MessagesType.Bit_test].api_parameters[0].parameter = elapsed_time_value; //Save elapsed time from PC API message

        // For a byte or int constant GetHashCode returns the value itself, so this is a plain
        // comparison of the state byte with the progress state. Progress packets end after this
        // call and leave Last_bit_state untouched.
        if(GlobalVariables.API_BIT_MESSAGE_PROGRESS.GetHashCode() == test_state)
        {        
          // Names and values are passed as null because no outputs are decoded for progress; the
          // last argument is true only when the elapsed time is zero.
          Manager.Test_result_handler(RobotAPI.Bit_test_id, null, null, elapsed_time_value, reserved, false, elapsed_time_value == 0); //Update test progress if global test time is known   
        }
        else
        {
          // The output count is read only for non-progress packets, and the values follow the
          // first output offset as consecutive shorts.
          output_param_cnt = incoming_packet[GlobalVariables.API_MSG_TEST_OUTPUT_CNT_OFFSET];
          
          // Reads at most output_param_cnt signed 16-bit values. It also stops once the next short
          // would run past the end of the packet, so a short packet gives fewer values instead of
          // throwing.
          for (int jj = 0; jj < output_param_cnt && GlobalVariables.API_MSG_TEST_FIRST_OFFSET + ((jj + 1) * GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT) <= incoming_packet.Length; jj++)
          {
            // Value jj starts jj short-widths past the first output offset, so value 0 sits at
            // that offset and value 2 sits two short-widths further on.
            outParam = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_TEST_FIRST_OFFSET + (jj * GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT));          
            signed_short_param = GlobalFunctions.Convert_ushort_to_short(outParam);
            // Values are kept as decimal strings in packet order, so index k here lines up with
            // index k of the names taken from the table.
            output_param_values.Add(signed_short_param.ToString());
          }
          
          // FindAll returns an empty list rather than null when nothing matches; only the first
          // entry for this robot type and test id is used, so later duplicates are ignored.
          List<GlobalVariables.BitTestOutputParam> result_params = GlobalVariables.Bit_output_params_table.FindAll(test => (test.robot_type == (int)GlobalVariables.RobotType.RK_robot) && (test.test_id == test_id)); //Assign parameter names of different robots and tests
          if(result_params != null && result_params.Count > 0) 
          {
            // With no matching entry the names stay as the empty list created above, and results
            // are reported with values only.
            output_param_names = result_params[0].output_param_names; //Assignment of output parameter names
          }
  
          // Fault and warning states, and any value not listed, report nothing here; they only
          // reach the Last_bit_state update below.
          switch (output_result_state)
          {
            case GlobalVariables.API_BIT_MESSAGE_FAULT:
              break;
              
            case GlobalVariables.API_BIT_MESSAGE_WARNING:
              break;
              
            case GlobalVariables.API_BIT_MESSAGE_MESSAGE: //Popup message
              
              // The popup opens only on entry into the message state: after the first message
              // packet, further ones are ignored until some other result state has been seen.
              if(Last_bit_state != GlobalVariables.API_BIT_MESSAGE_MESSAGE)
              {
                // The text is looked up by robot type, test id and the user message id from the
                // header; if no entry matches, no popup is shown.
                GlobalVariables.BitMessagesType result_message = GlobalVariables.Bit_messages.Find(message => (message.Robot_type == GlobalVariables.RobotType.RK_robot) && (message.Test_id == test_id) && (message.Message_id == user_message_id)); 
                if(result_message != null)
                  Manager.Test_update_message(result_message.Message, result_message.Image_path, GlobalVariables.DialogsUserButton.Ok, GlobalVariables.DialogsUserButton.Cancel);
              }
              break;
            
            case GlobalVariables.API_BIT_MESSAGE_PASSED: //Passed
              
              // Passed and failed make the same call and differ only in the last flag, true here
              // and false for failed.
              Manager.Test_result_handler(RobotAPI.Bit_test_id, output_param_names, output_param_values, elapsed_time_value, reserved, true, true);
              break;
            
            case GlobalVariables.API_BIT_MESSAGE_FAILED: //Failed
  
              Manager.Test_result_handler(RobotAPI.Bit_test_id, output_param_names, output_param_values, elapsed_time_value, reserved, true, false);
              break;
          }
          // Updated after the switch, so the message check above compares against the state of the
          // previous non-progress packet.
          Last_bit_state = output_result_state;
        }
      }
      
      /// <summary>
      /// Analyze received read eeprom string commands for RK robot
      /// </summary>
      /// <param name="incoming_packet">Received packet</param>
      public override void Analyze_incoming_eeprom_string_get_message(byte[] incoming_packet)
      {
        // The base decoder must run first, since the three strings below are read from the
        // Response_info slots it fills.
        base.Analyze_incoming_eeprom_string_get_message(incoming_packet);
        // Each EEPROM string id indexes its own parameter slot, and the strings are copied into
        // Manager.Robot_info as they stand.
        Manager.Robot_info.Robot_serial_number = Response_info[(int)RobotAPI.MessagesType.Read_robot_eeprom_string].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER].parameter_string;
        Manager.Robot_info.Mainboard_serial_number = Response_info[(int)RobotAPI.MessagesType.Read_robot_eeprom_string].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_MAINBOARD_SERIAL_NUMBER].parameter_string;
        Manager.Robot_info.Mainboard_version_name = Response_info[(int)RobotAPI.MessagesType.Read_robot_eeprom_string].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_MAINBOARD_VERSION_NAME].parameter_string;
      }
  
      /// <summary>
      /// New API Miscellaneous state diagram incoming packet analyse
      /// </summary>
      /// <param name="incoming_packet">RK specific miscellaneous packet</param>
      public override void Analyze_incoming_miscellaneous_message(byte[] incoming_packet)
      {
        // The id is a 16-bit value cast straight to the enum; an id with no case below leaves only
        // slot 0 set, and every other slot keeps what an earlier reply wrote.
        MiscellaneousType type = (MiscellaneousType)GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_MISC_ID_OFFSET); //Miscellaneous id
        
        // Slot 0 is written first so callers can tell which reply arrived; the bit dump case
        // rereads the same id, while robot_state replaces it with the robot state byte.
        Response_info[(int)MessagesType.Miscellaneous].api_parameters[0].parameter = (int)type; //Save miscellaneous message ID in API parameters, to detect which type of packet was received

        switch(type)
        {
          case MiscellaneousType.eeprom_param_id_number:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET); //Current validity flag (either 0x0000 for invalid or 0x0001 for valid) 
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_SECOND_DATA_OFFSET); //Checksum computed during EEPROM partition update
            break;
          case MiscellaneousType.mainboard_current_consumption:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET); //Mainborad current consumption
            break;
          case MiscellaneousType.bluetooth_mainboard_serial_number:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET]; //Command status
            break;
          case MiscellaneousType.bluetooth_device_name:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET]; // Command status
            break;
          case MiscellaneousType.bluetooth_test:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET]; //OK - 0, NOK - 1
            // Cleared before the loop because each character is appended with +=, so text from an
            // earlier reply would otherwise stay in front.
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter_string = string.Empty; //Restore value to NULL
            // The status byte is followed directly by a fixed count of characters, one per byte,
            // starting one byte after the first data offset; Convert.ToChar on a byte gives the
            // character with that code.
            for(int kk = 0; kk < GlobalVariables.available_phone_numbers_string_length; kk++)
            {
              Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter_string += Convert.ToChar(incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 1 + kk]).ToString();
            }
            break;
          case MiscellaneousType.drive_configuration:
            // Both gains and the max speed are reinterpreted as signed shorts; the max speed short
            // starts one byte after the drive mode byte at the parameters offset.
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET)); //Integral proportional gain value (2.F signed short integer)
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_SECOND_DATA_OFFSET)); //Encoder deviation stop value (2.F signed short integer)
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[3].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_PARAMETERS_OFFSET]; //Drive mode
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_PARAMETERS_OFFSET + 1)); //Drive Max speed
            break;
          case MiscellaneousType.bluetooth_final_test:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET]; //Command status
            break;
          case MiscellaneousType.bluetooth_robot_mac_address:
            // The MAC text goes into the string of slot 0, so the numeric parameter of slot 0
            // still holds the miscellaneous id.
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[0].parameter_string = string.Empty; //Restore value to NULL
            for(int kk = 0; kk < GlobalVariables.mac_address_string_length; kk++) //Assign Mac_address message
            {
              // Characters start one short-width after the id offset, right behind the id field,
              // so the address takes a fixed count of bytes with no status byte before it.
              Response_info[(int)MessagesType.Miscellaneous].api_parameters[0].parameter_string += Convert.ToChar(incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_MISC_ID_OFFSET + GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT + kk]).ToString();
            }
            break;
          case MiscellaneousType.eeprom_params_check_default:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET);
            break;
          case MiscellaneousType.rom_memory_partition_crc:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET);
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_SECOND_DATA_OFFSET);
            break;
          case MiscellaneousType.send_free_text:
            // The text length is the length byte minus 10, and the loop takes one more character
            // than that: a length byte of 25 gives data_length 15 and up to 16 characters, while a
            // length byte of 9 or less gives an empty string.
            int data_length = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_MSG_LENGHT_OFFSET] - 10;
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[0].parameter_string = string.Empty; //Restore value to NULL 
            // Reading also stops at the end of the packet, so a length byte larger than the packet
            // only shortens the text.
            for(int kk = 0; kk < data_length + 1 && GlobalVariables.API_MSG_MISCELLANEOUS_MISC_ID_OFFSET + GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT + kk < incoming_packet.Length; kk++) //Assign free text message
            {
              Response_info[(int)MessagesType.Miscellaneous].api_parameters[0].parameter_string += Convert.ToChar(incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_MISC_ID_OFFSET + GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT + kk]).ToString();
            }
            break;
            
          case MiscellaneousType.get_wire_history_frequencies_table:
            // The table is decoded only when this length byte exceeds that constant; otherwise the
            // frequency slots keep their previous values.
            if(incoming_packet[GlobalVariables.API_MSG_MSG_LENGHT_OFFSET] > API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AMPLITUDE)
            {
              // kk is a byte offset stepped by 2 and jj the slot index, so value jj lands in slot
              // jj + 1. A length byte of 19 gives frequency_length 10, kk runs 0, 2, ..., 10 and
              // up to six values fill slots 1 to 6, fewer if the slot array or the packet ends
              // first.
              int frequency_length = incoming_packet[GlobalVariables.API_MSG_MSG_LENGHT_OFFSET] - 9;
              for(int kk = 0, jj = 0; kk < frequency_length + 1 && jj + 1 < Response_info[(int)MessagesType.Miscellaneous].api_parameters.Count() && GlobalVariables.API_MSG_MISCELLANEOUS_MISC_ID_OFFSET + GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT + kk + GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT <= incoming_packet.Length; kk+=2, jj++) //Assign wire history frequencies
              {
                Response_info[(int)MessagesType.Miscellaneous].api_parameters[jj + 1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_MISC_ID_OFFSET + GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT + kk));
              }
            }
            break;
          case MiscellaneousType.coprocessor_get_wire_settings:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET]; //Command status
            // After the status byte the fields follow at offsets +1, +3, +5, +7 and +9, two bytes
            // apart; amplitudes stay unsigned while the three gains are reinterpreted as signed.
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 1); //Max amplitude
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[3].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 3); //Min amplitude
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 5)); //Low P
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[5].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 7)); // Low I
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[6].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 9)); //Low D
            break;
          case MiscellaneousType.coprocessor_get_wire_version:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET); //Wire SW version
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[2].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_SECOND_DATA_OFFSET]; //Wire history status
            break;
          case MiscellaneousType.bit_dump_output_array:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[0].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_MISC_ID_OFFSET); //Data id
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET]; //Data array size
            // A count byte is followed by signed shorts starting one byte later and written to
            // slot 2 onward. For a count of 3 the shorts at one byte, one byte plus one
            // short-width and one byte plus two short-widths past the first data offset fill slots
            // 2, 3 and 4. Reading stops early at the end of the slot array or the packet, and
            // slots past the last one read keep older values.
            byte array_size = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET];
            for(int kk = 0; kk < array_size && kk + 2 < Response_info[(int)MessagesType.Miscellaneous].api_parameters.Count() && GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 1 + ((kk + 1) * GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT) <= incoming_packet.Length; kk++)
            {
              Response_info[(int)MessagesType.Miscellaneous].api_parameters[kk + 2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 1 + (kk * GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT))); //Data array
            }
            break;
          case MiscellaneousType.gsm_uart_test:
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET]; //Data array size
            // Same layout as the bit dump case, but slot 0 keeps the id set at the top instead of
            // rereading it.
            byte array_size2 = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET];
            for(int kk = 0; kk < array_size2 && kk + 2 < Response_info[(int)MessagesType.Miscellaneous].api_parameters.Count() && GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 1 + ((kk + 1) * GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT) <= incoming_packet.Length; kk++)
            {
              Response_info[(int)MessagesType.Miscellaneous].api_parameters[kk + 2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 1 + (kk * GlobalVariables.NUMBER_OF_BYTES_IN_API_SHORT))); //Data array
            }
            break;
          case MiscellaneousType.robot_state:
            // Slot 0 gets the robot state byte here, so for this reply the miscellaneous id is no
            // longer in slot 0.
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[0].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET]; //Robot state ID
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[1].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_FIRST_DATA_OFFSET + 1]; //Cleaning module state
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[2].parameter = incoming_packet[GlobalVariables.API_MSG_MISCELLANEOUS_SECOND_DATA_OFFSET]; //Wire history state
            // The battery and charger shorts start one and three bytes after the second data
            // offset, right after the wire history byte, and are reinterpreted as signed.
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[3].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_SECOND_DATA_OFFSET + 1)); //Battery level in volts
            Response_info[(int)MessagesType.Miscellaneous].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, GlobalVariables.API_MSG_MISCELLANEOUS_SECOND_DATA_OFFSET + 3)); //Charger current in mA
            break;
        }
      } 
    }
  } 
