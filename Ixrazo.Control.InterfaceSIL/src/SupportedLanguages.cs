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
        // Other names the code uses for the members above.
        Czech = cs,
        English = en,
        German = de,
    }
}
