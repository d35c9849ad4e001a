/*
 * Describes calibration for five engine counters, numbered 2 to 6. It repeats the 4ECInputs
 * contract member for member and adds counter 6. The two share no base interface, so a change to
 * the shape of one counter's members has to be made in both.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceEngineCounterCalibration_5ECInputsViewModel
    :
        IDialogViewModel<IEditDeviceEngineCounterCalibration_5ECInputsView, IEditDeviceEngineCounterCalibration_5ECInputsViewModel>,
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
        /// Each counter is a triple of an enabled flag, a description and a float calibration
        /// factor. Counter 1 has no members here.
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

        /// <summary>
        /// Counter 6 is the only counter that the 4ECInputs contract lacks.
        /// </summary>
        bool EngineCounter6Enabled
        {
            get;
            set;
        }
        string EngineCounter6Description
        {
            get;
            set;
        }
        float EngineCounter6Calibration
        {
            get;
            set;
        }
    }
}
