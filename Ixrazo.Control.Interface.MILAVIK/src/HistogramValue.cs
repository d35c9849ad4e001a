/*
 * One histogram bucket: a measured value with optional lower and upper interval limits, stored
 * without locking or checks.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Value in histogram (like speed histogram, temperature histogram, motor rpm histrogram) - for one value of an ICytedorWatchedDeviceState
    /// </summary>
    public class HistogramValue
    {
        private double _value;
        private double? _intervalLowerLimit;
        private double? _intervalUpperLimit;

        public HistogramValue ()
        {
        }

        public HistogramValue(double extValue, double? extIntervalLowerLimit, double? extIntervalUpperLimit)
        {
            // Fields are set directly, so nothing checks that the lower limit is below the upper
            // one or that the value lies between them.
            _value = extValue;
            _intervalLowerLimit = extIntervalLowerLimit;
            _intervalUpperLimit = extIntervalUpperLimit;
        }

        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Null means no limit; HistogramData writes null as NaN in its byte form and turns NaN
        /// back into null when reading.
        /// </summary>
        public double? IntervalLowerLimit
        {
            get
            {
                return _intervalLowerLimit;
            }
            set
            {
                _intervalLowerLimit = value;
            }
        }

        public double? IntervalUpperLimit
        {
            get
            {
                return _intervalUpperLimit;
            }
            set
            {
                _intervalUpperLimit = value;
            }
        }
    }
}
