/*
 * Supplies the fixed brushes that colour device markers on a map, device rows in a list and grid
 * cells, chosen by device state: ignition on or off, an active engine counter, long-term
 * communication failure, alarm, and use state. Every brush is built once when the factory is
 * created. Each method only picks and returns one of these shared instances, typed as object, so
 * every caller asking for the same state gets the very same brush object.
 */
using System.Windows.Media;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Map and list brushes are kept as separate fields even where their colours match, so one view
    /// can be recoloured without touching the other.
    /// </summary>
    public class DeviceStateBrushFactory : IDeviceStateBrushFactory
    {
        /// <summary>
        /// Opacity 1.0 is already the SolidColorBrush default, so the explicit setting leaves map
        /// backgrounds fully opaque.
        /// </summary>
        private SolidColorBrush mapBackgroundBrushIgnitionOn = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0xFF, B = 0x00 }) { Opacity = 1.0 };
        private SolidColorBrush mapBackgroundBrushIgnitionOff = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0x96, B = 0xFF }) { Opacity = 1.0 };
        /// <summary>
        /// Ignition on and off use the same black foreground, so on both the map and the list only
        /// the background tells the two states apart.
        /// </summary>
        private SolidColorBrush mapForegroundBrushIgnitionOn = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 });
        private SolidColorBrush mapForegroundBrushIgnitionOff = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 });
        private SolidColorBrush mapForegroundBrushActiveEngineCounter = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 });
        private SolidColorBrush mapBackgroundBrushActiveEngineCounter = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0xA5, B = 0x00 }) { Opacity = 1.0 };
        /// <summary>
        /// Failure is drawn as white text on a black background, the reverse of the black text used
        /// for every other map state.
        /// </summary>
        private SolidColorBrush mapForegroundBrushLongTermCommunicationFailure = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0xFF, B = 0xFF });
        private SolidColorBrush mapBackgroundBrushLongTermCommunicationFailure = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 }) { Opacity = 1.0 };

        private SolidColorBrush listForegroundBrushIgnitionOn = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 });
        private SolidColorBrush listForegroundBrushIgnitionOff = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 });
        private SolidColorBrush listBackgroundBrushIgnitionOn = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0xFF, B = 0x00 });
        private SolidColorBrush listBackgroundBrushIgnitionOff = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0x96, B = 0xFF });
        private SolidColorBrush listForegroundBrushActiveEngineCounter = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 });
        private SolidColorBrush listBackgroundBrushActiveEngineCounter = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0xA5, B = 0x00 });
        private SolidColorBrush listForegroundBrushLongTermCommunicationFailure = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0xFF, B = 0xFF });
        /// <summary>
        /// This is the only list brush with reduced opacity: at 0.4 the black background shows as a
        /// translucent dark shade over what lies beneath, while the matching map background stays
        /// fully opaque.
        /// </summary>
        private SolidColorBrush listBackgroundBrushLongTermCommunicationFailure = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 }) { Opacity = 0.4 };

        /// <summary>
        /// Alarm colours exist only for the list, with white text on a red background; there is no
        /// map counterpart.
        /// </summary>
        private SolidColorBrush listForegroundBrushAlarm = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0xFF, B = 0xFF });
        private SolidColorBrush listBackgroundBrushAlarm = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0x00, B = 0x00 });

        /// <summary>
        /// A transparent background lets whatever is behind the grid cell show through for active
        /// devices.
        /// </summary>
        private SolidColorBrush gridBackgroundBrushDeviceUseState_Active = new SolidColorBrush(Colors.Transparent);
        private SolidColorBrush gridBackgroundBrushDeviceUseState_Inactive = new SolidColorBrush(new Color { A = 0xFF, R = 0xC0, G = 0xC0, B = 0xC0 });

        /// <summary>
        /// The brush returned is the shared field instance, so changing a property on it changes
        /// every element already painted with it.
        /// </summary>
        public object MapBackgroundBrushByIgnition(bool extIgnitionOn)
        {
            return extIgnitionOn ? mapBackgroundBrushIgnitionOn : mapBackgroundBrushIgnitionOff;
        }

        public object MapForegroundBrushByIgnition(bool extIgnitionOn)
        {
            return extIgnitionOn ? mapForegroundBrushIgnitionOn : mapForegroundBrushIgnitionOff;
        }

        public object MapForegroundBrushActiveEngineCounter()
        {
            return mapForegroundBrushActiveEngineCounter;
        }

        public object MapBackgroundBrushActiveEngineCounter()
        {
            return mapBackgroundBrushActiveEngineCounter;
        }

        public object MapForegroundBrushLongTermCommunicationFailure()
        {
            return mapForegroundBrushLongTermCommunicationFailure;
        }

        public object MapBackgroundBrushLongTermCommunicationFailure()
        {
            return mapBackgroundBrushLongTermCommunicationFailure;
        }

        public object ListForegroundBrushByIgnition(bool extIgnitionOn)
        {
            return extIgnitionOn ? listForegroundBrushIgnitionOn : listForegroundBrushIgnitionOff;
        }

        public object ListBackgroundBrushByIgnition(bool extIgnitionOn)
        {
            return extIgnitionOn ? listBackgroundBrushIgnitionOn : listBackgroundBrushIgnitionOff;
        }

        public object ListForegroundBrushActiveEngineCounter()
        {
            return listForegroundBrushActiveEngineCounter;
        }

        public object ListBackgroundBrushActiveEngineCounter()
        {
            return listBackgroundBrushActiveEngineCounter;
        }

        public object ListForegroundBrushLongTermCommunicationFailure()
        {
            return listForegroundBrushLongTermCommunicationFailure;
        }

        public object ListBackgroundBrushLongTermCommunicationFailure()
        {
            return listBackgroundBrushLongTermCommunicationFailure;
        }

        public object ListForegroundBrushAlarm()
        {
            return listForegroundBrushAlarm;
        }

        public object ListBackgroundBrushAlarm()
        {
            return listBackgroundBrushAlarm;
        }

        /// <summary>
        /// Only DeviceUseState.Active gets the transparent brush. Every other value of the enum
        /// falls to the default branch and gets the light grey (C0C0C0) inactive brush.
        /// </summary>
        public object GridBackgrounBrushByDeviceUseState(DeviceUseState extDeviceUseState)
        {
            switch (extDeviceUseState)
            {
                case DeviceUseState.Active:
                    return gridBackgroundBrushDeviceUseState_Active;

                default:
                    return gridBackgroundBrushDeviceUseState_Inactive;
            }
        }
    }
}
