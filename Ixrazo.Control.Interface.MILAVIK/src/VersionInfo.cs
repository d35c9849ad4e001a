namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Four integer parts with no range checks; defaults are all zero.
    /// </summary>
    public class VersionInfo
    {
        public virtual int Major { get; set; }
        public virtual int Minor { get; set; }
        public virtual int Build { get; set; }
        public virtual int Revision { get; set; }

        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}.{3}", this.Major, this.Minor, this.Build, this.Revision);
        }
    }
}
