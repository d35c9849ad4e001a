/*
 * Describes calibration for four engine counters on one device, numbered 2 to 5. Each counter has
 * the same three read-write members: an enabled flag, a description and a float calibration
 * factor. Adding a counter therefore means adding all three members.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceEngineCounterCalibration_4ECInputsViewModel
    :
        IDialogViewModel<IEditDeviceEngineCounterCalibration_4ECInputsView, IEditDeviceEngineCounterCalibration_4ECInputsViewModel>,
        IDisposable
    {
        Guid DeviceID
        {
            get;
            set;
        }
        string Caption
        {
            get;
            set;
        }

        /// <summary>
        /// Counter 1 has no members, so numbering starts at 2. The names match those in the
        /// 5ECInputs contract, which adds counter 6.
        /// </summary>
        bool EngineCounter2Enabled
        {
            get;
            set;
        }
        string EngineCounter2Description
        {
            get;
            set;
        }
        /// <summary>
        /// The calibration is a float, which holds about seven significant digits, so a factor such
        /// as 0.1 is stored only approximately.
        /// </summary>
        float EngineCounter2Calibration
        {
            get;
            set;
        }

        bool EngineCounter3Enabled
        {
            get;
            set;
        }
        string EngineCounter3Description
        {
            get;
            set;
        }
        float EngineCounter3Calibration
        {
            get;
            set;
        }

        bool EngineCounter4Enabled
        {
            get;
            set;
        }
        string EngineCounter4Description
        {
            get;
            set;
        }
        float EngineCounter4Calibration
        {
            get;
            set;
        }

        bool EngineCounter5Enabled
        {
            get;
            set;
        }
        string EngineCounter5Description
        {
            get;
            set;
        }
        float EngineCounter5Calibration
        {
            get;
            set;
        }
    }
}
