/*
 * Marks VER_0011 as the highest SXMModemVersion value known here.
 */
namespace Ixrazo.Control.InterfaceSIL
{
	public abstract class SXMModemVersionConstant
	{
		public const SXMModemVersion MAX_KNOWN_MODEM_VERSION = SXMModemVersion.VER_0011;
	}
}
