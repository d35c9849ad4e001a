/*
 * Classifies SXM message types as acknowledgements or not, through an extension method on the
 * SXMMsgType enum. Each known member has its own case returning a fixed true or false, and any
 * value without a case throws ArgumentOutOfRangeException instead of getting a default answer.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	public static class SXMMsgTypeExtension
	{
		/// <summary>
		/// The result depends only on the enum value. For example, IsAck(SXMMsgType.CONFIG_ACK)
		/// gives true and IsAck(SXMMsgType.POSITION) gives false.
		/// </summary>
		public static bool IsAck(this SXMMsgType extMsgType)
		{
			// A member added to SXMMsgType needs a case here, or every call with that value falls
			// to the default branch and throws.
			switch (extMsgType)
			{
				// UNDEFINED has an explicit case, so it returns false rather than throwing.
				case SXMMsgType.UNDEFINED:
					return false;
				case SXMMsgType.POSITION:
					return false;
				case SXMMsgType.OUT_ACK:
					return true;
				case SXMMsgType.ALARM_END_ACK:
					return true;
				case SXMMsgType.CONFIG_ACK:
					return true;
				case SXMMsgType.GET_CONFIG:
					return false;
				case SXMMsgType.ALARM_BEGIN:
					return false;
				case SXMMsgType.CHANGE_ROUTE_CONFIG_ACK:
					return true;
				case SXMMsgType.GIVE_STORED_RP_PROP:
					return false;
				case SXMMsgType.STORE_ROUTE_DATA_ACK:
					return true;
				case SXMMsgType.STORE_ROUTE_DATA_FINISH_ACK:
					return true;
				case SXMMsgType.SET_SPEED_LIMIT_CHECK_ACK:
					return true;
				case SXMMsgType.STORE_PS_DATA_ACK:
					return true;
				case SXMMsgType.STORE_PS_DATA_FINISH_ACK:
					return true;
				case SXMMsgType.ENTRY_EXIT_CHECK_POINT:
					return false;
				case SXMMsgType.CHANGE_POINTS_SET_TIME_CORRECTION_ACK:
					return true;
				case SXMMsgType.TEXT_MESSAGE:
					return false;
				case SXMMsgType.CUMULATED_PERIODIC_MESSAGE:
					return false;
				case SXMMsgType.UNAUTHORIZED_ACCESS:
					return false;
				// Every READ_ configuration type returns false.
				case SXMMsgType.READ_DEVICE_CFG:
					return false;				
				case SXMMsgType.READ_BASIC_CFG:
					return false;				
				case SXMMsgType.READ_SER_PORTS_CFG:
					return false;				
				case SXMMsgType.READ_OUTPUTS_CFG:
					return false;				
				case SXMMsgType.READ_BIN_INPUTS_CFG:
					return false;				
				case SXMMsgType.READ_ANALOG_INPUTS_CFG:
					return false;				
				case SXMMsgType.READ_COMM_CENTERs_CFG:
					return false;				
				case SXMMsgType.READ_COMM_CENTERs_FOR_EVENTs_CFG:
					return false;				
				case SXMMsgType.READ_COMM_CHANNELs_CFG:
					return false;				
				case SXMMsgType.READ_COMM_CENTERs_CFG_PART2:
					return false;				
				case SXMMsgType.READ_PRIMARY_BORDERS_CFG:
					return false;				
				case SXMMsgType.READ_SECONDARY_BORDERS_CFG:
					return false;				
				case SXMMsgType.READ_ID_CARD_READER_CFG:
					return false;				
				case SXMMsgType.READ_PGO_CFG:
					return false;				
				case SXMMsgType.READ_EXTENDED_FUNCTIONS_CFG:
					return false;				
				case SXMMsgType.READ_COMM_CENTERs_EXTENDED_CFG:
					return false;
				// Every WRITE_ configuration type returns false, and so does
				// STORE_SYSTEM_CFG_DATA_TO_FLASH in the middle of this group.
				case SXMMsgType.WRITE_DEVICE_CFG:
					return false;
				case SXMMsgType.WRITE_BASIC_CFG:
					return false;
				case SXMMsgType.WRITE_SER_PORTS_CFG:
					return false;
				case SXMMsgType.WRITE_OUTPUTS_CFG:
					return false;
				case SXMMsgType.WRITE_BIN_INPUTS_CFG:
					return false;
				case SXMMsgType.WRITE_ANALOG_INPUTS_CFG:
					return false;
				case SXMMsgType.WRITE_COMM_CENTERs_CFG:
					return false;
				case SXMMsgType.WRITE_COMM_CENTERs_FOR_EVENTs_CFG:
					return false;
				case SXMMsgType.WRITE_COMM_CHANNELs_CFG:
					return false;
				case SXMMsgType.STORE_SYSTEM_CFG_DATA_TO_FLASH:
					return false;
				case SXMMsgType.WRITE_COMM_CENTERs_CFG_PART2:
					return false;
				case SXMMsgType.WRITE_PRIMARY_BORDERS_CFG:
					return false;
				case SXMMsgType.WRITE_SECONDARY_BORDERS_CFG:
					return false;
				case SXMMsgType.WRITE_ID_CARD_READER_CFG:
					return false;
				case SXMMsgType.WRITE_PGO_CFG:
					return false;
				case SXMMsgType.WRITE_EXTENDED_FUNCTIONS_CFG:
					return false;
				case SXMMsgType.WRITE_COMM_CENTERs_EXTENDED_CFG:
					return false;
				// CHANGE_EAM_CFG returns true although its name has no _ACK suffix; it is the only
				// such type counted as an acknowledgement.
				case SXMMsgType.CHANGE_EAM_CFG:
					return true;
				case SXMMsgType.READ_EAM_CFG:
					return false;
				// The SERVIS_ types return false, even though they share base names with OUT_ACK,
				// ALARM_END_ACK and CONFIG_ACK.
				case SXMMsgType.SERVIS_OUT:
					return false;
				case SXMMsgType.SERVIS_ALARM_END:
					return false;
				case SXMMsgType.SERVIS_CONFIG:
					return false;
				default:
					// A value cast from a number with no matching member ends up here, and the
					// message shows that number, for example "unknown SXMMsgType: 999".
					throw new ArgumentOutOfRangeException("unknown SXMMsgType: " + extMsgType);
			}
		}
	}
}
