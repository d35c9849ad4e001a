/*
 * Looks up the calibration constant for one engine counter input of a watched device. The device's
 * DeviceType selects the concrete device class to cast to. The input number then selects one
 * property of that device's own configuration object. Any path that yields no configured value
 * returns 1: a null device, a failed cast, an unlisted type or an out-of-range number. Nothing is
 * stored between calls.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.SILBL.Interface;

namespace Ixrazo.Control.Interface.SILBL
{
  /// <summary>
  /// Has no fields, so one instance can be used for any number of devices.
  /// </summary>
  public class EngineCounterCalibrationConstantSelector : IEngineCounterCalibrationConstantSelector
  {
    #region Properties
    #endregion



    #region Methods
    /// <summary>
    /// Inputs are numbered from 2, and each model supports a different top number: SXM up to 6,
    /// Level up to 5, Cytedor up to 3, the Universal family up to 10. Any input outside the
    /// model's range, including 0 and 1, yields 1.
    /// </summary>
    public float GetEngineCounterCalibration
    (
      WatchedDevice extDevice,
      byte extEngineCounterInput
    )
    {
      // A null device gets the fallback 1 rather than an exception.
      if(extDevice != null)
      {
        // The switch tests DeviceType, not the runtime class. The as casts below guard against a
        // device whose class disagrees with its DeviceType.
        switch(extDevice.DeviceType)
        {
          case Control.InterfaceSIL.WatchedDeviceType.SXMxx:
          {
            SXMWatchedDevice sxmDevice = extDevice as SXMWatchedDevice;
            if(sxmDevice != null)
            {
              // The input is a byte, so values 0 to 255 can arrive. For example, 7 on an SXM
              // device falls to default and returns 1, while 6 returns EngineCounter6Calibration.
              switch(extEngineCounterInput)
              {
                case 2:
                  return sxmDevice.SXMConfig.EngineCounter2Calibration;
                case 3:
                  return sxmDevice.SXMConfig.EngineCounter3Calibration;
                case 4:
                  return sxmDevice.SXMConfig.EngineCounter4Calibration;
                case 5:
                  return sxmDevice.SXMConfig.EngineCounter5Calibration;
                case 6:
                  return sxmDevice.SXMConfig.EngineCounter6Calibration;
                default:
                  return 1;
              }// switch
            }
            else
            {
              // Reached when DeviceType says SXMxx but the object is not an SXMWatchedDevice. The
              // result is the same 1 as for an unknown input.
              return 1;
            }// if
          }//
          case Control.InterfaceSIL.WatchedDeviceType.LevelGC_072:
          {
            LevelWatchedDevice levelDevice = extDevice as LevelWatchedDevice;
            if(levelDevice != null)
            {
              switch(extEngineCounterInput)
              {
                case 2:
                  return levelDevice.LevelConfig.EngineCounter2Calibration;
                case 3:
                  return levelDevice.LevelConfig.EngineCounter3Calibration;
                case 4:
                  return levelDevice.LevelConfig.EngineCounter4Calibration;
                case 5:
                  return levelDevice.LevelConfig.EngineCounter5Calibration;
                default:
                  return 1;
              }// switch
            }
            else
            {
              return 1;
            }// if
          }//
          case Control.InterfaceSIL.WatchedDeviceType.Cytedor:
          {
            CytedorWatchedDevice cytedorDevice = extDevice as CytedorWatchedDevice;
            if(cytedorDevice != null)
            {
              switch(extEngineCounterInput)
              {
                case 2:
                  return cytedorDevice.CytedorConfig.EngineCounter2Calibration;
                case 3:
                  return cytedorDevice.CytedorConfig.EngineCounter3Calibration;
                default:
                  return 1;
              }// switch
            }
            else
            {
              return 1;
            }// if
          }//
          // All three types are cast to UniversalWatchedDevice and read UniversalConfig, so they
          // share the same input range.
          case Control.InterfaceSIL.WatchedDeviceType.Universal:
          case Control.InterfaceSIL.WatchedDeviceType.Profit:
          case Control.InterfaceSIL.WatchedDeviceType.ATM1000:
          {
            UniversalWatchedDevice universalDevice = extDevice as UniversalWatchedDevice;
            if(universalDevice != null)
            {
              switch(extEngineCounterInput)
              {
                case 2:
                  return universalDevice.UniversalConfig.EngineCounter2Calibration;
                case 3:
                  return universalDevice.UniversalConfig.EngineCounter3Calibration;
                case 4:
                  return universalDevice.UniversalConfig.EngineCounter4Calibration;
                case 5:
                  return universalDevice.UniversalConfig.EngineCounter5Calibration;
                case 6:
                  return universalDevice.UniversalConfig.EngineCounter6Calibration;
                case 7:
                  return universalDevice.UniversalConfig.EngineCounter7Calibration;
                case 8:
                  return universalDevice.UniversalConfig.EngineCounter8Calibration;
                case 9:
                  return universalDevice.UniversalConfig.EngineCounter9Calibration;
                case 10:
                  return universalDevice.UniversalConfig.EngineCounter10Calibration;
                default:
                  return 1;
              }// switch
            }
            else
            {
              return 1;
            }// if
          }//
          // Any other DeviceType returns 1 without looking at the input number.
          default:
            return 1;
        }// switch
      }
      else
      {
        return 1;
      }// if
    }//GetEngineCounterCalibration
    #endregion
  }
}
