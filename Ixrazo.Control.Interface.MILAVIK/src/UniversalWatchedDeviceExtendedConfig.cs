namespace Ixrazo.Control.Interface.MILAVIK
{
    using Ixrazo.Control.InterfaceSIL;

    /// <summary>
    /// Універсальна конфігурація спостережуваного пристою, що дозволяє змінювати тип пристрою на "льоту".
    /// Використовується для тестових цілей та для випадків, коли немає програмно встановленої конфігурації пристрою.
    /// </summary>
    public class UniversalWatchedDeviceExtendedConfig : WatchedDeviceExtendedConfig
    {
        /// <summary>
        /// Тип пристрою, що ініціалізується в конструкторі.
        /// </summary>
        private WatchedDeviceType _deviceType;

        /// <summary>
        /// Класичний конструктор.
        /// </summary>
        public UniversalWatchedDeviceExtendedConfig()
            : base(System.Guid.Empty)
        { }

        /// <summary>
        /// Конструктор, що дозволяє задавати ID пристрою та його тип.
        /// </summary>
        /// <param name="extDeviceID">ID пристрою.</param>
        /// <param name="extDeviceType">Тип пристрою.</param>
        public UniversalWatchedDeviceExtendedConfig(System.Guid extDeviceID, WatchedDeviceType extDeviceType)
            : base(extDeviceID)
        {
            // Sets the type through the virtual setter, so an override of LocalDeviceType in a
            // subclass runs here before that subclass's constructor body.
            this.LocalDeviceType = extDeviceType;
        }

        /// <summary>
        /// Тип пристрою.
        /// </summary>
		public override WatchedDeviceType DeviceType
        {
            get
            {
                // Read-only view of the same field that LocalDeviceType writes, so a value
                // assigned after construction shows up here too.
                return _deviceType;
            }
        }

        /// <summary>
        /// Тип пристрою, створюваного при створенні екземпляру.
        /// </summary>
        public virtual WatchedDeviceType LocalDeviceType
        {
            get
            {
                return _deviceType;
            }
            // Setting is allowed at any time, not only in the constructor; the parameterless
            // constructor leaves the field at the enum's default value until this is called.
            set 
            { 
                _deviceType = value;
            }
        }
    }
}
