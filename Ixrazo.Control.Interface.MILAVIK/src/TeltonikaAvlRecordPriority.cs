namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Priorita v Teltonika AVL zprave
	/// </summary>
	public enum TeltonikaAvlRecordPriority : byte
	{
		/// <summary>
		/// Nízká
		/// </summary>
		LOW = 0,
		/// <summary>
		/// Vysoká
		/// </summary>
		HIGH = 1,
		/// <summary>
		/// Poplašná
		/// </summary>
		PANIC = 2,
		/// <summary>
		/// Security priority, value 3, follows PANIC in the AVL record priority byte.
		/// </summary>
		SECURITY = 3,
	}
}
