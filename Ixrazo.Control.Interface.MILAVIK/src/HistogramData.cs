/*
 * Holds a histogram as an optional measure time plus a list of HistogramValue entries, and
 * converts it to and from a flat byte array. GetBinaryData writes 8 bytes for the measure time
 * followed by 24 bytes per entry, and UpdateFromBinaryData reads the same layout back, replacing
 * the current contents. Both run under syncObj from VersionedBusinessObjectBase; the property
 * calls inside take that lock again, which lock allows on the same thread. Values are encoded with
 * BitConverter, so the byte order is that of the machine running the code.
 */
using System;
using System.Collections.Generic;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Data of a histogram (like speed histogram, temperature histogram, motor rpm histogram) - for values of an ICytedorWatchedDeviceState-
    /// </summary>
    public class HistogramData : VersionedBusinessObjectBase
    {
        private TimeSpan? _measureTime;
        private IList<HistogramValue> _values;

        public HistogramData ()
        {
        }

        /// <summary>
        /// optional data: time to reach measurement period: only initially after activation of device
        /// </summary>
        public virtual TimeSpan? MeasureTime
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _measureTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _measureTime = value;
                }
            }
        }

        public virtual IList<HistogramValue> Values
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    if (_values == null)
                    {
                        _values = new List<HistogramValue>();
                    }

                    return _values;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    if (value != null)
                    {
                        _values = value;
                    }
                    else
                    {
                        _values = new List<HistogramValue>();
                    }
                }
            }
        }

        public virtual byte [] GetBinaryData()
        {
            lock (syncObj)
            {
                // Size example: three entries give 8 + 3 * 24 = 80 bytes.
                Byte[] fBData = new Byte[8 + Values.Count * 3 * 8]; // measure_time+ 3 * 8 Byte per histogram value

                if (MeasureTime != null)
                {
                    // Stores the tick count of MeasureTime as an Int64; a negative TimeSpan is
                    // written as negative ticks, which UpdateFromBinaryData reads back as null.
                    Array.Copy(BitConverter.GetBytes(MeasureTime.Value.Ticks), 0, fBData, 0, 8);
                }
                else
                {
                    Array.Copy(BitConverter.GetBytes(-1L), 0, fBData, 0, 8); // negative value -> no measure time
                }

                // Write position after the 8-byte measure-time header; each entry then fills three
                // 8-byte slots holding the value, the lower limit and the upper limit.
                var pPos = 8;
                for (var i = 0; i < Values.Count; i++)
                {
                    if (Values[i] != null)
                    {
                        Array.Copy(BitConverter.GetBytes(Values[i].Value), 0, fBData, pPos, 8);
                        pPos += 8;

                        if (Values[i].IntervalLowerLimit != null)
                        {
                            Array.Copy(BitConverter.GetBytes(Values[i].IntervalLowerLimit.Value), 0, fBData, pPos, 8);
                        }
                        else
                        {
                            // Writing NaN for a null limit lets UpdateFromBinaryData turn it back
                            // into null.
                            Array.Copy(BitConverter.GetBytes(double.NaN), 0, fBData, pPos, 8); // NaN  = undefined / uninitialized
                        }

                        pPos += 8;

                        if (Values[i].IntervalUpperLimit != null)
                        {
                            Array.Copy(BitConverter.GetBytes(Values[i].IntervalUpperLimit.Value), 0, fBData, pPos, 8);
                        }
                        else
                        {
                            Array.Copy(BitConverter.GetBytes(double.NaN), 0, fBData, pPos, 8); // NaN  = undefined / uninitialized
                        }

                        // Every entry advances exactly 24 bytes, including the null branch below,
                        // keeping the buffer size allocated at the top of this method correct.
                        pPos += 8;
                    }
                    else
                    {
                        // add dummy - that should not occur as all  values in histrogram should be valid
                        Array.Copy(BitConverter.GetBytes(0.0d), 0, fBData, pPos, 8);
                        // A null entry is written as 0, NaN, NaN and is read back as a non-null
                        // HistogramValue with value 0 and no limits.
                        pPos += 8;
                        Array.Copy(BitConverter.GetBytes(double.NaN), 0, fBData, pPos, 8);
                        pPos += 8;
                        Array.Copy(BitConverter.GetBytes(double.NaN), 0, fBData, pPos, 8);
                        pPos += 8;
                    }
                }

                return fBData;
            }
        }

        public virtual void UpdateFromBinaryData(byte [] extBinaryData)
        {
            lock (syncObj)
            {
                // A null array, or one shorter than the 8-byte header, clears both MeasureTime and
                // Values.
                if (extBinaryData != null && extBinaryData.Length >= 8)
                {
                    // measure time

                    var l = BitConverter.ToInt64(extBinaryData, 0);
                    // Any negative tick count becomes null, not only -1; for example, ticks of
                    // 36,000,000,000 give a MeasureTime of one hour.
                    MeasureTime = l < 0 ? (TimeSpan?) null : new TimeSpan(l);

                    // Clears the existing list object, which may be a list the caller supplied
                    // through the Values setter.
                    Values.Clear();
                    // Reads only whole 24-byte entries: a 42-byte array holds the header, one
                    // entry at offset 8, and 10 leftover bytes that are ignored.
                    for (int p = 8; p + 3 * 8 <= extBinaryData.Length; p += 3 * 8)
                    {
                        double v = BitConverter.ToDouble(extBinaryData, p);
                        double? iLL = BitConverter.ToDouble(extBinaryData, p + ( 1 * 8 ));
                        double? iUL = BitConverter.ToDouble(extBinaryData, p + ( 2 * 8 ));

                        // A NaN limit becomes null, while a NaN in the value slot is kept as NaN.
                        Values.Add(new HistogramValue(v, double.IsNaN(iLL.Value) ? (double?) null : iLL, double.IsNaN(iUL.Value) ? ((double?) null) : iUL));
                    }
                }
                else
                {
                    MeasureTime = null;
                    Values.Clear();
                }
            }
        }
    }
}
