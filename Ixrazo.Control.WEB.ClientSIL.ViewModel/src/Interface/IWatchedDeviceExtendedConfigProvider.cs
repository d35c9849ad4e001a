using System;
using Ixrazo.Control.Interface.MILAVIK;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{

  /// <summary>
  /// Cung cap cau hinh loai device cho hien thi
  /// </summary>
  public interface IWatchedDeviceExtendedConfigProvider 
  {
    /// <summary>
    /// Looks up settings already held in the cache for the given device id; implementations decide
    /// what is returned for an unknown id.
    /// </summary>
    WatchedDeviceExtendedConfig GetDeviceExtendedConfigFromCache(Guid extDeviceId);


    /// <summary>
    /// Raised with the updated settings so views can refresh their display.
    /// </summary>
    event Action<WatchedDeviceExtendedConfig> OnWatchedDeviceExtendedConfigChanged;


  } //interface  IWatchedDeviceExtendedConfigProvider
} //namespace
