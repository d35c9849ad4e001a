using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The engine counter calibration window for devices with five engine counter inputs.
    /// </summary>
    public interface IEditDeviceEngineCounterCalibration_5ECInputsView : ISilverlightChildWindowView
    {
    }
}
