namespace Ixrazo.Control.InterfaceSIL
{
    public enum SupportedLanguages : byte
    {
        /// <summary>
        /// Implicit values, so cs 0, en 1, de 2; add new languages at the end.
        /// </summary>
        cs = 0,

        en,

        de,
        // Names used by the newer code, numbered after the existing members.
        Czech,
        English,
        German,
    }
}
