namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// oznaceni stavu zamestnance pri tacho kostce
    /// </summary>
    public enum GuiTachographDriverWorkingState : byte
    {
        /// <summary>
        /// Zero is the default, so an unset value reads as RESTING.
        /// </summary>
        RESTING = 0,            // mimo provoz
        DRIVE_WORK = 1,         // rizeni vozidla
        ANOTHER = 2             // jina cinnost
    }
}
