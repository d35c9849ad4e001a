using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The engine counter calibration window for devices with four engine counter inputs.
    /// </summary>
    public interface IEditDeviceEngineCounterCalibration_4ECInputsView : ISilverlightChildWindowView
    {
    }
}
