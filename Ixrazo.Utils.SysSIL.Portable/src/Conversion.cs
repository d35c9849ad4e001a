/*
 * Converts values counted in ms and St, where one St equals 3,600,000 ms, and MsToRad treats one
 * St as one degree. It also handles degree-minute-second text, CAN fuel-tank levels, hex strings
 * and imperial units. MsToDegMinSecString chains MsToSt, StToMs, MsToMin, MinToMs and MsToSec to
 * peel off one component at a time. ConversionInstantiable forwards four of the St/ms methods to
 * this static class through an instance.
 */
using System;
using System.Globalization;
using Ixrazo.Utils.SysSIL.Portable.Interface;

namespace Ixrazo.Utils.SysSIL.Portable
{
    public static class Conversion
    {
        /// <summary>
        /// 648,000,000 is 180 × 3,600,000, i.e. 180 St; LON_ALL_EARTH_MS is twice that and
        /// LAT_HALF_EARTH_MS half of it.
        /// </summary>
        public const int LON_HALF_EARTH_MS = 648000000;
        public const int LON_ALL_EARTH_MS = 1296000000;
        public const int LAT_HALF_EARTH_MS = 324000000;

        public static double MsToStDecimal(this int extMS)
        {
            return extMS / ((double)1000 * 3600);
        }
             
        public static int StToMs(int extSt)
        {
            return extSt * 3600000;
        }

        public static int StToMs(double extSt)
        {            
            // 1.5 gives 5,400,000; fractions of a ms are cut toward zero by the cast, unlike
            // MinToMs, which rounds.
            return (int)(extSt * 1000* 3600);
        }

        public static int StDecimalToMs(double extSt)
        {
            return (int)(extSt * 1000 * 3600);
        }

        public static int MinToMs(this float extMin)
        {
            return (int)Math.Round((extMin * 60000));
        }

        public static double DegToRad(double extAngleDeg)
        {
            return Math.PI * extAngleDeg / 180;
        }

        public static double RadToDeg(double extAngleRad)
        {
            return (extAngleRad * 180) / Math.PI;
        }

        public static float MsToSec(int extMS)
        {
            return extMS / 1000f;
        }

        public static int MsToSt(int extMS)
        {
            return extMS / (1000 * 3600);
        }
        public static int MsToMin(int extMS)
        {
            return extMS / (60000);
        }

        public static double MsToRad(int extAngleMs)
        {
            return Math.PI * (extAngleMs / (1000d* 3600.0)) / 180;
        }

        public static string MsToDegMinSecString(int extMS)
        {
            Boolean negative = extMS < 0;
            // The sign is split off first so the integer divisions below work on a positive value;
            // int.MinValue has no positive counterpart and makes Math.Abs throw OverflowException.
            // Example: -3,723,500 gives st 1, leaving 123,500, then min 2, leaving 3,500, then sec
            // 3.5, printed as -1° 2' 3.50''.
            extMS = Math.Abs(extMS);
            int st = MsToSt(extMS);

            extMS -= StToMs(st);

            int min = MsToMin(extMS);

            // min is an int passed to the float extension MinToMs, which is exact for whole
            // minutes.
            extMS -= MinToMs(min);

            float sec = MsToSec(extMS);

            CultureInfo cultureInfo = new CultureInfo("en-US"); // cultureInfo used because of - sign issue when using OS local settings which uses comma as a decimal delimiter.
            if (negative)
            {
                return String.Format(cultureInfo, "-{0:D1}° {1:D1}' {2:F2}''", st, min, sec);
            }
            
            return String.Format(cultureInfo, "{0:D1}° {1:D1}' {2:F2}''", st, min, sec);
        }

        public static byte CAN_VW_FuelTankLevelToL(byte extCAN_VW_FuelTankLevel)
        {
            BYTE inBYTE = new BYTE(extCAN_VW_FuelTankLevel);
            // Clearing bit 7 keeps the low seven bits as the result, so 0x85 gives 5.
            inBYTE[7] = false;
            return inBYTE;
        }

        public static float CAN_FMS_0_4_PERCENT_FuelTankLevelToL(byte extCAN_FuelTankLevel, int extFuelTankVolumeML)
        {
            // Each raw step counts as 0.4 percent, and the volume divided by 100,000 gives the
            // litres per percent; level 250 with 60,000 gives 100 × 0.6 = 60.
            return (float)(extCAN_FuelTankLevel * 0.4 * (extFuelTankVolumeML / (1000f * 100)));
        }

        public static double CAN_FMS_0_4_PERCENT_FuelTankLevelToL_double(byte extCAN_FuelTankLevel, int extFuelTankVolumeML)
        {
            return extCAN_FuelTankLevel * 0.4 * (extFuelTankVolumeML / (1000.0 * 100));
        }

        public static float CAN_PERCENT_FuelTankLevelToL(byte extCAN_FuelTankLevel, int extFuelTankVolumeML)
        {
            // Computes the same product as the double version, level/100 × volume/1000, in another
            // order; level 50 with 80,000 gives 800 × 0.05 = 40.
            return (float)(extFuelTankVolumeML / 100.0 * (extCAN_FuelTankLevel/ 1000.0));
        }

        public static double CAN_PERCENT_FuelTankLevelToL_double(byte extCAN_FuelTankLevel, int extFuelTankVolumeML)
        {
            return extCAN_FuelTankLevel / 100.0 * (extFuelTankVolumeML / 1000.0);
        }

        public static byte[] HexStringToByteArray(String extHexString)
        {
            // Null returns null and an empty string returns an empty array. An odd length throws
            // ArgumentException, and a pair that is not hex makes Convert.ToByte throw
            // FormatException. "0AFF" gives {0x0A, 0xFF}.
            if (extHexString != null)
            {
                if (extHexString.Length > 0)
                {
                    if (extHexString.Length % 2 == 0)
                    {
                        byte[] retVal = new byte[extHexString.Length / 2];
                        for (int i = 0; i < extHexString.Length; i += 2)
                        {
                            retVal[i / 2] = Convert.ToByte(extHexString.Substring(i, 2), 16);
                        }
                        return retVal;
                    }
                    throw new ArgumentException("Input string lenght isn't even");
                }
                return new byte[0]; // Empty
            }
            return null; // Null
        }

        public static double LitresToImperialGallons(this double extLitres)
        {
            return extLitres/4.54609;
        }

        public static double ImperialGallonsToLitres(this double extGallons)
        {
            return extGallons*4.54609;
        }

        public static double KmToImperialMiles(this double extKm)
        {
            return extKm/1.609344;
        }

        public static double ImperialMilesToKm(double extMiles)
        {
            return extMiles * 1.609344;
        }

        public static double ConsumptionL100kmToImperialMpG(double extConsumptionL100km)
        {
            // Zero consumption returns 0 instead of dividing by zero; 5 gives 282.48 / 5 = 56.496.
            if (extConsumptionL100km != 0) 
                return 282.48 / extConsumptionL100km;
            return 0;
        }

        public static double SpeedKmHToMpH(double extSpeedKmH)
        {
            return extSpeedKmH/1.609344;
        }

        public static double MetersToFeets(double extLengthMeters)
        {
            return extLengthMeters / 0.3048;
        }

    }


    /// <summary>
    /// Instance class implementing IConversion; each method forwards its argument unchanged to the
    /// static Conversion method of the same name.
    /// </summary>
    public class ConversionInstantiable : IConversion
    {
        public double MsToStDecimal(int extMS)
        {
            return Conversion.MsToStDecimal(extMS);

        }

        public int StToMs(int extSt)
        {
            return Conversion.StToMs(extSt);

        }

        public int StToMs(double extSt)
        {
            return Conversion.StToMs(extSt);

        }

        public int StDecimalToMs(double extSt)
        {
            return Conversion.StDecimalToMs(extSt);
        }
    }
}
