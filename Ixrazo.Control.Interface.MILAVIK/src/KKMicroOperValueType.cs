/*
 * Short-backed codes for KKM operating values; the codes are sparse, so any new member needs an
 * explicit number.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    public enum KKMicroOperValueType : short
    {
        UNDEFINED = 0,

        ENGINE_RPM = 1,

        ENGINE_TIME_COUNTER_H = 6,

        COOLANT_TEMPERATURE_CDG = 12,

        ENGINE_OIL_PRESSURE_KPA = 20,

        ON_BOARD_VOLTAGE_V = 21,

        TANK_PRESSURE_KPA = 22
    }
}
