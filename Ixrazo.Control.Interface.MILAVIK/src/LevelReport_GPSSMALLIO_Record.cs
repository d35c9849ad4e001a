/*
 * Extends the small GPS record with the state of the inputs.
 */
using Ixrazo.Utils.SysSIL;

using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelReport_GPSSMALLIO_Record : LevelReport_GPSSMALL_Record, ILevelGC072Report_IO_Record
    {
        /// <summary>
        /// Runs after the base constructor has set GPSSMALL, so TypeBinary ends up as GPSIO.
        /// </summary>
        public LevelReport_GPSSMALLIO_Record() { TypeBinary = (byte)LevelReportRecordType.GPSIO;}

        private LevelGC072_Inputs _inputs;
        public virtual LevelGC072_Inputs Inputs {
            get { lock (syncObj) { if (_inputs == null) _inputs = new LevelGC072_Inputs(0); return _inputs; } }
            set { lock (syncObj) { _inputs = value; } } }
}
}
