using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Informace o přijaté zprávě o potvrzeném nastavení výstupů
	/// </summary>
	public class LevelOutputsConfirmedSettings 
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public LevelOutputsConfirmedSettings()
		{
		}
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="extConfirmTime">Čas, kdy byla přijata zpráva o potvrzeném nastavení výstupů</param>
		/// <param name="extOut1On">Informace, že je nastaven výstup 1</param>
		/// <param name="extOut1AlwaysOn">Informace, že je nastaven příznak pro sepnutí výstupu 1 bez ohledu na bezpečnostní prvky h</param>
		/// <param name="extOut1ActivationLimit">Informace, že je nastaven příznak pro deaktivaci výstupu 1 podle limitu rychlosti nebo otá</param>
		/// <param name="extOut2On">Informace, že je nastaven výstup 2</param>
		/// <param name="extOut2AlwaysOn">Informace, že je nastaven příznak pro sepnutí výstupu 2 bez ohledu na bezpečnostní prvky h</param>
		/// <param name="extOut2ActivationLimit">Informace, že je nastaven příznak pro deaktivaci výstupu 2 podle limitu rychlosti nebo otá</param>
		public LevelOutputsConfirmedSettings(System.Nullable< System.DateTime> extConfirmTime, bool extOut1On, bool extOut1AlwaysOn, bool extOut1ActivationLimit, bool extOut2On, bool extOut2AlwaysOn, bool extOut2ActivationLimit)
		{
			// The constructor assigns through the virtual setters, so an override in a derived
			// class runs here before that class's own constructor body has run.
			ConfirmTime = extConfirmTime;
			Out1On = extOut1On;
			Out1AlwaysOn = extOut1AlwaysOn;
			Out1ActivationLimit = extOut1ActivationLimit;
			Out2On = extOut2On;
			Out2AlwaysOn = extOut2AlwaysOn;
			Out2ActivationLimit = extOut2ActivationLimit;
		}
		
	/// <summary>
	/// One lock object per instance guards every field, so each property read or write is atomic on
	/// its own, but reading several properties in a row can still mix values from different writes.
	/// </summary>
	private readonly object syncObj = new object();

		private System.Nullable<System.DateTime>  _confirmTime;
		
		private bool _out1On;
		
		private bool _out1AlwaysOn;
		
		private bool _out1ActivationLimit;
		
		private bool _out2On;
		
		private bool _out2AlwaysOn;
		
		private bool _out2ActivationLimit;
		
		/// <summary>
		/// Čas, kdy byla přijata zpráva o potvrzeném nastavení výstupů
		/// </summary>
		public virtual System.Nullable<System.DateTime> ConfirmTime
		{
			get
			{
			lock (syncObj)
				{
					return _confirmTime;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					// A null time is stored as given; null means no confirmation time was
					// recorded.
					_confirmTime = value;
				}
			}
			
		}
		/// <summary>
		/// Informace, že je nastaven výstup 1
		/// </summary>
		public virtual bool Out1On
		{
			get
			{
			lock (syncObj)
				{
					return _out1On;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_out1On = value;
				}
			}
			
		}
		/// <summary>
		/// Informace, že je nastaven příznak pro sepnutí výstupu 1 bez ohledu na bezpečnostní prvky v systému. Výstup bude sepnut vždy v tom okamžiku, kdy dojde k požadavku na sepnutí výstupu. Před sepnutím probíhá kontrola látky v nádrži.
		/// </summary>
		public virtual bool Out1AlwaysOn
		{
			get
			{
			lock (syncObj)
				{
					return _out1AlwaysOn;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_out1AlwaysOn = value;
				}
			}
			
		}
		/// <summary>
		/// Informace, že je nastaven příznak pro deaktivaci výstupu 1 podle limitu rychlosti nebo otáček.
		/// </summary>
		public virtual bool Out1ActivationLimit
		{
			get
			{
			lock (syncObj)
				{
					return _out1ActivationLimit;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_out1ActivationLimit = value;
				}
			}
			
		}
		/// <summary>
		/// Informace, že je nastaven výstup 2
		/// </summary>
		public virtual bool Out2On
		{
			get
			{
			lock (syncObj)
				{
					return _out2On;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_out2On = value;
				}
			}
			
		}
		/// <summary>
		/// Informace, že je nastaven příznak pro sepnutí výstupu 2 bez ohledu na bezpečnostní prvky v systému. Výstup bude sepnut vždy v tom okamžiku, kdy dojde k požadavku na sepnutí výstupu. Před sepnutím probíhá kontrola látky v nádrži.
		/// </summary>
		public virtual bool Out2AlwaysOn
		{
			get
			{
			lock (syncObj)
				{
					return _out2AlwaysOn;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_out2AlwaysOn = value;
				}
			}
			
		}
		/// <summary>
		/// Informace, že je nastaven příznak pro deaktivaci výstupu 2 podle limitu rychlosti nebo otáček.
		/// </summary>
		public virtual bool Out2ActivationLimit
		{
			get
			{
			lock (syncObj)
				{
					return _out2ActivationLimit;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_out2ActivationLimit = value;
				}
			}
			
		}
		/// <summary>
		/// Informace o přijaté zprávě o potvrzeném nastavení výstupů
		/// </summary>
		public virtual LevelOutputsConfirmedSettings DeepCopy() 
		{
			// DeepCopy reads each property under a separate lock, so a copy taken while another
			// thread is writing can combine old and new values; every field is a value type, so
			// the copy shares no state with the original.
			return new LevelOutputsConfirmedSettings(ConfirmTime, Out1On, Out1AlwaysOn, Out1ActivationLimit, Out2On, Out2AlwaysOn, Out2ActivationLimit);
		}
	}
}
