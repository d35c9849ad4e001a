using System;

namespace Ixrazo.Utils.SysSIL.Portable.Interface
{
    /// <summary>
    /// Time conversions between milliseconds and seconds. The seconds are returned as double or
    /// accepted as whole or fractional values.
    /// </summary>
    public interface IConversion
    {
        /// <summary>
        /// Converts milliseconds to decimal seconds.
        /// </summary>
        /// <param name="extMS">Time in milliseconds.</param>
        /// <returns>Time in decimal portion of seconds.</returns>
        double MsToStDecimal(int extMS);

        /// <summary>
        /// Converts whole seconds to milliseconds.
        /// </summary>
        /// <param name="extSt">Time in whole seconds.</param>
        /// <returns>Time in milliseconds.</returns>
        int StToMs(int extSt);

        /// <summary>
        /// Converts seconds to milliseconds.
        /// </summary>
        /// <param name="extSt">Time in seconds.</param>
        /// <returns>Time in milliseconds.</returns>
        int StToMs(double extSt);

        /// <summary>
        /// Converts decimal seconds to milliseconds.
        /// </summary>
        /// <param name="extSt">Decimal seconds.</param>
        /// <returns>Milliseconds.</returns>
        int StDecimalToMs(double extSt);
    }
}
