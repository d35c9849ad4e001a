/*
 * Declares the lookup of a float calibration factor for a device's engine counter input.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.SILBL.Interface
{
    public interface IEngineCounterCalibrationConstantSelector
    {
        float GetEngineCounterCalibration(WatchedDevice extDevice, byte extEngineCounterInput);

    }
}
