/*
 * Holds the values shown on a vehicle's card on the map as bindable properties. Each property is
 * backed by a private field and raises a change notification through CallPropertyChanged only when
 * its value actually changes. Every setter is private except those for the three output
 * visibilities, which are public, so the values can otherwise only be written from inside this
 * class. HeightFt, SpeedMpH and OutputsVisible have no fields and are recomputed on each read, so
 * the setters they depend on raise their names as well. The close command and the route state are
 * each created on first read and then reused.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class DeviceDetailInMapViewModelSXM
    {
        /// <summary>
        /// Stays null until ViewCloseRequestCommand is first read; after that the same instance is
        /// kept for the life of the object.
        /// </summary>
        private RelayCommand _viewCloseRequestCommand;
        /// <summary>
        /// Guards the lazy creation in the ViewCloseRequestCommand getter, so two threads reading
        /// it at the same moment cannot each build their own RelayCommand.
        /// </summary>
        private readonly object syncObj = new object();

        /// <summary>
        /// Backing fields start at their type defaults: null for strings and nullable numbers, and
        /// false for flags. A first assignment of that same default is therefore treated as no
        /// change and raises nothing.
        /// </summary>
        private string _regNo;
        private string _description;

        /// <summary>
        /// Latitude and longitude are stored and exposed as given. Unlike height and speed, no
        /// converted form of them is offered in this class.
        /// </summary>
        private int? _latitudeMs;
        private int? _longitudeMs;
        private int? _heightM;
        /// <summary>
        /// Kilometres per hour is the only stored speed; the miles-per-hour value is derived from
        /// it on every read.
        /// </summary>
        private short? _speedKmPerH;
        private bool _positionFromDevice;
        private bool _gpsAccess;
        private DateTime? _gpsTime;
        /// <summary>
        /// This field is not nullable, so until it is set it holds default(DateTime), which is
        /// DateTime.MinValue. Assigning DateTime.MinValue before any other value is therefore
        /// silent.
        /// </summary>
        private DateTime _lastEventTime;
        private bool _in1Active;
        private string _input1Description;
        private bool _in2Active;
        private string _input2Description;
        private bool _in3Active;
        private string _input3Description;
        private bool _in4Active;
        private string _input4Description;
        private bool _in5Active;
        private string _input5Description;
        private bool _in6Active;
        private string _input6Description;
        private bool _in7Active;
        private string _input7Description;
        private bool _in8Active;
        private string _input8Description;
        /// <summary>
        /// There are three output flags with their descriptions, against eight inputs, and
        /// OutputsVisible combines only these three rows.
        /// </summary>
        private bool _outputs_Out1On;
        private string _output1Description;
        private bool _outputs_Out2On;
        private string _output2Description;
        private bool _outputs_Out3On;
        private string _output3Description;
        private string _driverName;
        private string _lastDriverName;
        /// <summary>
        /// Typed as object, so the setter's != compares references rather than image contents.
        /// </summary>
        private object _vehicleImage;
        /// <summary>
        /// May hold null; the PlaceName getter replaces a null with an empty string when it is
        /// read.
        /// </summary>
        private string _placeName;
        private SupportedUnits _units;
        /// <summary>
        /// Visibility fields default to Visibility.Visible, the enum's zero value, so every input
        /// and output row shows until a setter collapses it.
        /// </summary>
        private System.Windows.Visibility _input1Visible;
        private System.Windows.Visibility _input2Visible;
        private System.Windows.Visibility _input3Visible;
        private System.Windows.Visibility _input4Visible;
        private System.Windows.Visibility _input5Visible;
        private System.Windows.Visibility _input6Visible;
        private System.Windows.Visibility _input7Visible;
        private System.Windows.Visibility _input8Visible;
        private System.Windows.Visibility _output1Visible;
        private System.Windows.Visibility _output2Visible;
        private System.Windows.Visibility _output3Visible;
        /// <summary>
        /// Null until RouteState is first read.
        /// </summary>
        private DeviceDetailInMapRoutesState _routeState;




        /// <summary>
        ///     Закрыть карточку
        /// </summary>        
        public RelayCommand ViewCloseRequestCommand
        {
            get
            {
                // The lock makes sure only one command instance is created even when the getter is
                // called from more than one thread, so every binding shares the same command.
                lock (syncObj)
                {
                    if (_viewCloseRequestCommand == null)
                    {
                        // Executing the command calls ViewCloseRequest, and anything asking
                        // whether it can run gets the answer from CanViewCloseRequest.
                        _viewCloseRequestCommand = new RelayCommand(ViewCloseRequest, CanViewCloseRequest);
                    }

                    // The return happens inside the lock, and the lock is released as the block
                    // exits. Every later read skips creation and returns this same instance.
                    return _viewCloseRequestCommand;
                }
            }
        }

        /// <summary>
        /// The parameter handed over by the command is not used; whether anything happens depends
        /// only on whether the event has subscribers.
        /// </summary>
        private void ViewCloseRequest(object extParam)
        {
            // The handler is copied to a local variable and checked for null before the event is
            // raised, so a card with no subscribers closes quietly without throwing.
            Action notify = OnViewCloseRequested;

            if (notify != null)
            {
                OnViewCloseRequested();
            }
        }

        private bool CanViewCloseRequest(object extParam)
        {
            // Closing the card is always allowed, so the command never needs to refresh its
            // can-execute state.
            return true;
        }

        /// <summary>
        ///     Регистрационный номер ТС
        /// </summary>
        public string RegNo
        {
            get
            {
                return _regNo;
            }

            // Private, so the registration number can only be changed from inside this class.
            private set
            {
                // All setters in this class follow the same rule: they store the value and raise
                // the change notification only when the new value differs from the stored one.
                if (value != _regNo)
                {
                    _regNo = value;
                    CallPropertyChanged("RegNo");
                }
            }
        }

        /// <summary>
        ///     Описание ТС
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }

            private set
            {
                // String != compares text, not references, so assigning an equal string built
                // elsewhere raises no notification. Null and the empty string count as different
                // values here.
                if (value != _description)
                {
                    _description = value;
                    CallPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        ///     Широта
        /// </summary>
        public int? LatitudeMs
        {
            get
            {
                return _latitudeMs;
            }

            // The latitude and longitude values are nullable, so a device that has not reported a
            // position leaves them null rather than zero.
            private set
            {
                // The comparison is lifted over int?. Going from null to null is no change, while
                // null to 0 or 0 to null is a change and notifies.
                if (value != _latitudeMs)
                {
                    _latitudeMs = value;
                    CallPropertyChanged("LatitudeMs");
                }
            }
        }

        /// <summary>
        ///     Долгота
        /// </summary>
        public int? LongitudeMs
        {
            get
            {
                return _longitudeMs;
            }

            private set
            {
                // Latitude and longitude notify separately, so an update that changes both raises
                // one notification for each.
                if (value != _longitudeMs)
                {
                    _longitudeMs = value;
                    CallPropertyChanged("LongitudeMs");

                }
            }
        }

        /// <summary>
        ///     Высота, YМ
        /// </summary>
        public int? HeightM
        {
            get
            {
                return _heightM;
            }

            private set
            {
                // Setting the same height again, or null over null, raises neither HeightM nor
                // HeightFt.
                if (value != _heightM)
                {
                    _heightM = value;
                    CallPropertyChanged("HeightM");
                    // HeightFt has no field of its own and is calculated from HeightM, so it must
                    // be notified together with HeightM or bindings to the feet value will go
                    // stale.
                    CallPropertyChanged("HeightFt");
                }
            }
        }

        /// <summary>
        ///     Высота, Feets
        /// </summary>
        public virtual int? HeightFt
        {
            get
            {
                // Computed on every read and never cached, so the only thing keeping it current is
                // the HeightFt notification raised by the HeightM setter.
                var res = HeightM;

                // A null height gives a null value in feet, and otherwise the result is rounded to
                // a whole number of feet.
                if (res.HasValue)
                {
                    // Math.Round without a mode rounds a midpoint to the even neighbour, so a
                    // converted 2.5 becomes 2 and 3.5 becomes 4 before the cast to int.
                    return (int)System.Math.Round(Ixrazo.Utils.SysSIL.Portable.Conversion.MetersToFeets(res.Value));
                }

                return null;
            }
        }

        /// <summary>
        ///     Скорость, км/ч
        /// </summary>
        public short? SpeedKmPerH
        {
            get
            {
                return _speedKmPerH;
            }

            private set
            {
                // Both names are raised only when the kilometre value really changes. Assigning
                // the same speed twice leaves SpeedMpH bindings untouched.
                if (value != _speedKmPerH)
                {
                    _speedKmPerH = value;
                    CallPropertyChanged("SpeedKmPerH");
                    // SpeedMpH has no field of its own and is calculated from SpeedKmPerH, so its
                    // change is raised here together with the kilometre value.
                    CallPropertyChanged("SpeedMpH");
                }
            }
        }

        /// <summary>
        ///     Скорость, миль/ч
        /// </summary>
        public virtual short? SpeedMpH
        {
            get
            {
                // A null speed returns null rather than zero, so an unknown speed stays distinct
                // from a vehicle standing still.
                var res = SpeedKmPerH;

                // The same midpoint rule applies here: a converted 12.5 rounds to 12 and 13.5 to
                // 14 before the cast to short.
                if (res.HasValue)
                {
                    // The miles-per-hour value is rounded and then cast back to short, so the
                    // speed stays a whole number.
                    return (short)System.Math.Round(Ixrazo.Utils.SysSIL.Portable.Conversion.SpeedKmHToMpH(res.Value));
                }

                return null;
            }
        }

        /// <summary>
        ///     Координаты получены извне от устройства
        /// </summary>
        public bool PositionFromDevice
        {
            get
            {
                return _positionFromDevice;
            }

            private set
            {
                // The flag starts false, so only a switch to true, or back, raises a notification.
                if (value != _positionFromDevice)
                {
                    _positionFromDevice = value;
                    CallPropertyChanged("PositionFromDevice");
                }
            }
        }

        /// <summary>
        ///     Получен сигнал спутника
        /// </summary>
        public bool GPSAccess
        {
            get
            {
                return _gpsAccess;
            }

            private set
            {
                // Kept apart from GPSTime. Changing one of them neither stores into nor notifies
                // the other.
                if (value != _gpsAccess)
                {
                    _gpsAccess = value;
                    CallPropertyChanged("GPSAccess");
                }
            }
        }

        /// <summary>
        ///     Время получения данных спут навигации
        /// </summary>
        public DateTime? GPSTime
        {
            get
            {
                return _gpsTime;
            }

            private set
            {
                // The lifted comparison uses DateTime equality, which compares ticks and ignores
                // Kind. Two equal timestamps, or null followed by null, raise nothing.
                if (value != _gpsTime)
                {
                    _gpsTime = value;
                    CallPropertyChanged("GPSTime");
                }
            }
        }

        /// <summary>
        ///     Время получения последнего сообщения от устройства
        /// </summary>
        public DateTime LastEventTime
        {
            get
            {
                return _lastEventTime;
            }

            private set
            {
                // A value equal in ticks to the stored one but with a different Kind counts as
                // unchanged and is not stored, so the old Kind is kept.
                if (value != _lastEventTime)
                {
                    _lastEventTime = value;
                    CallPropertyChanged("LastEventTime");
                }
            }
        }

        /// <summary>
        /// Each of the eight inputs has a flag, a description and, further down, a visibility.
        /// These three are set independently and none of them notifies the others.
        /// </summary>
        public bool In1Active
        {
            get
            {
                return _in1Active;
            }

            private set
            {
                if (value != _in1Active)
                {
                    _in1Active = value;
                    CallPropertyChanged("In1Active");
                }
            }
        }

        /// <summary>
        /// Null and empty descriptions are distinct here, so switching between them notifies.
        /// PlaceName behaves differently because its getter turns null into an empty string.
        /// </summary>
        public string Input1Description
        {
            get
            {
                return _input1Description;
            }

            private set
            {
                if (value != _input1Description)
                {
                    _input1Description = value;
                    CallPropertyChanged("Input1Description");
                }
            }
        }

        public bool In2Active
        {
            get
            {
                return _in2Active;
            }

            private set
            {
                if (value != _in2Active)
                {
                    _in2Active = value;
                    CallPropertyChanged("In2Active");
                }
            }
        }

        public string Input2Description
        {
            get
            {
                return _input2Description;
            }

            private set
            {
                if (value != _input2Description)
                {
                    _input2Description = value;
                    CallPropertyChanged("Input2Description");
                }
            }
        }

        /// <summary>
        /// Like the other input flags, this one starts false, so the first notification for it
        /// comes only when it first becomes true.
        /// </summary>
        public bool In3Active
        {
            get
            {
                return _in3Active;
            }

            private set
            {
                if (value != _in3Active)
                {
                    _in3Active = value;
                    CallPropertyChanged("In3Active");
                }
            }
        }

        /// <summary>
        /// Stored as given with no null replacement, so a binding may receive null for this
        /// description.
        /// </summary>
        public string Input3Description
        {
            get
            {
                return _input3Description;
            }

            private set
            {
                if (value != _input3Description)
                {
                    _input3Description = value;
                    CallPropertyChanged("Input3Description");
                }
            }
        }

        public bool In4Active
        {
            get
            {
                return _in4Active;
            }

            private set
            {
                if (value != _in4Active)
                {
                    _in4Active = value;
                    CallPropertyChanged("In4Active");
                }
            }
        }

        public string Input4Description
        {
            get
            {
                return _input4Description;
            }

            private set
            {
                if (value != _input4Description)
                {
                    _input4Description = value;
                    CallPropertyChanged("Input4Description");
                }
            }
        }

        /// <summary>
        /// Input flags are plain bools with no unknown state. An input that was never set reads the
        /// same as one reported inactive.
        /// </summary>
        public bool In5Active
        {
            get
            {
                return _in5Active;
            }

            private set
            {
                if (value != _in5Active)
                {
                    _in5Active = value;
                    CallPropertyChanged("In5Active");
                }
            }
        }

        public string Input5Description
        {
            get
            {
                return _input5Description;
            }

            private set
            {
                if (value != _input5Description)
                {
                    _input5Description = value;
                    CallPropertyChanged("Input5Description");
                }
            }
        }

        public bool In6Active
        {
            get
            {
                return _in6Active;
            }

            private set
            {
                if (value != _in6Active)
                {
                    _in6Active = value;
                    CallPropertyChanged("In6Active");
                }
            }
        }

        public string Input6Description
        {
            get
            {
                return _input6Description;
            }

            private set
            {
                if (value != _input6Description)
                {
                    _input6Description = value;
                    CallPropertyChanged("Input6Description");
                }
            }
        }

        public bool In7Active
        {
            get
            {
                return _in7Active;
            }

            private set
            {
                if (value != _in7Active)
                {
                    _in7Active = value;
                    CallPropertyChanged("In7Active");
                }
            }
        }

        public string Input7Description
        {
            get
            {
                return _input7Description;
            }

            private set
            {
                if (value != _input7Description)
                {
                    _input7Description = value;
                    CallPropertyChanged("Input7Description");
                }
            }
        }

        /// <summary>
        /// The last of the eight inputs; there is no ninth flag, description or visibility.
        /// </summary>
        public bool In8Active
        {
            get
            {
                return _in8Active;
            }

            private set
            {
                if (value != _in8Active)
                {
                    _in8Active = value;
                    CallPropertyChanged("In8Active");
                }
            }
        }

        /// <summary>
        /// Follows the same change-only rule as the other descriptions; reassigning the same text
        /// raises nothing.
        /// </summary>
        public string Input8Description
        {
            get
            {
                return _input8Description;
            }

            private set
            {
                if (value != _input8Description)
                {
                    _input8Description = value;
                    CallPropertyChanged("Input8Description");
                }
            }
        }

        /// <summary>
        /// Output flags keep the Outputs_ prefix of their names. Like the inputs, each one has a
        /// description and a visibility row further down.
        /// </summary>
        public bool Outputs_Out1On
        {
            get
            {
                return _outputs_Out1On;
            }

            private set
            {
                if (value != _outputs_Out1On)
                {
                    _outputs_Out1On = value;
                    CallPropertyChanged("Outputs_Out1On");
                }
            }
        }

        /// <summary>
        /// Independent of Output1Visible, so a description can be set for a row that is currently
        /// collapsed.
        /// </summary>
        public string Output1Description
        {
            get
            {
                return _output1Description;
            }

            private set
            {
                if (value != _output1Description)
                {
                    _output1Description = value;
                    CallPropertyChanged("Output1Description");
                }
            }
        }

        public bool Outputs_Out2On
        {
            get
            {
                return _outputs_Out2On;
            }

            private set
            {
                if (value != _outputs_Out2On)
                {
                    _outputs_Out2On = value;
                    CallPropertyChanged("Outputs_Out2On");
                }
            }
        }

        public string Output2Description
        {
            get
            {
                return _output2Description;
            }

            private set
            {
                if (value != _output2Description)
                {
                    _output2Description = value;
                    CallPropertyChanged("Output2Description");
                }
            }
        }

        /// <summary>
        /// Changing an output flag raises only its own name. OutputsVisible depends on the
        /// visibility rows, not on these flags.
        /// </summary>
        public bool Outputs_Out3On
        {
            get
            {
                return _outputs_Out3On;
            }

            private set
            {
                if (value != _outputs_Out3On)
                {
                    _outputs_Out3On = value;
                    CallPropertyChanged("Outputs_Out3On");
                }
            }
        }

        public string Output3Description
        {
            get
            {
                return _output3Description;
            }

            private set
            {
                if (value != _output3Description)
                {
                    _output3Description = value;
                    CallPropertyChanged("Output3Description");
                }
            }
        }

        /// <summary>
        ///     Водитель за рулём
        /// </summary>
        public string DriverName
        {
            // Stored independently of LastDriverName. Setting one never updates or notifies the
            // other, so both can hold names at the same time.
            get
            {
                return _driverName;
            }

            private set
            {
                if (value != _driverName)
                {
                    _driverName = value;
                    CallPropertyChanged("DriverName");
                }
            }
        }

        /// <summary>
        /// Follows the same change-only rule; a null name is stored and passed to bindings as null.
        /// </summary>
        public string LastDriverName
        {
            get
            {
                return _lastDriverName;
            }

            private set
            {
                if (value != _lastDriverName)
                {
                    _lastDriverName = value;
                    CallPropertyChanged("LastDriverName");
                }
            }
        }

        /// <summary>
        ///     Изображение машины
        /// </summary>
        public object VehicleImage
        {
            get
            {
                return _vehicleImage;
            }

            private set
            {
                // The image is compared by reference, so a bitmap rebuilt from the same bytes
                // still counts as a change and raises a notification.
                if (value != _vehicleImage)
                {
                    _vehicleImage = value;
                    CallPropertyChanged("VehicleImage");
                }
            }
        }
        
        public string PlaceName
        {
            get
            {
                // The getter never returns null, even when the device sends no place name; it
                // returns an empty string instead, without raising a notification.
                if (_placeName == null)
                {
                    // Writing the empty string back into the field has two effects. A later
                    // assignment of an empty string finds no change and stays silent, while a
                    // later assignment of null is stored and notifies, then is replaced again on
                    // the next read.
                    _placeName = string.Empty;
                }

                return _placeName;
            }

            private set
            {
                // This compares against the raw field, not the getter. Before the first read the
                // field can still be null, so assigning an empty string then counts as a change
                // and notifies.
                if (value != _placeName)
                {
                    _placeName = value;
                    CallPropertyChanged("PlaceName");
                }
            }
        }

        /// <summary>
        ///     Единицы измерения
        /// </summary>
        public virtual SupportedUnits Units
        {
            get
            {
                return _units;
            }

            private set
            {
                // The unit setting is stored with the other fields, and views are expected to
                // choose between metric values and the converted HeightFt and SpeedMpH according
                // to it.
                if (value != _units)
                {
                    // Only Units is raised here. HeightFt and SpeedMpH do not depend on this
                    // value, so they are not announced again.
                    _units = value;
                    CallPropertyChanged("Units");
                }
            }
        }

        //VISIBLE/COLLAPSED FIELDS
        public virtual System.Windows.Visibility Input1Visible
        {
            get
            {
                return _input1Visible;
            }

            // Private, so only code inside this class can collapse or show an input row. No
            // combined input visibility is maintained.
            private set
            {
                if (value != _input1Visible)
                {
                    _input1Visible = value;
                    CallPropertyChanged("Input1Visible");
                }
            }
        }

        public virtual System.Windows.Visibility Input2Visible
        {
            get
            {
                return _input2Visible;
            }

            private set
            {
                if (value != _input2Visible)
                {
                    _input2Visible = value;
                    CallPropertyChanged("Input2Visible");
                }
            }
        }

        public virtual System.Windows.Visibility Input3Visible
        {
            get
            {
                return _input3Visible;
            }

            private set
            {
                if (value != _input3Visible)
                {
                    _input3Visible = value;
                    CallPropertyChanged("Input3Visible");
                }
            }
        }

        public virtual System.Windows.Visibility Input4Visible
        {
            get
            {
                return _input4Visible;
            }

            private set
            {
                if (value != _input4Visible)
                {
                    _input4Visible = value;
                    CallPropertyChanged("Input4Visible");
                }
            }
        }

        public virtual System.Windows.Visibility Input5Visible
        {
            get
            {
                return _input5Visible;
            }

            private set
            {
                if (value != _input5Visible)
                {
                    _input5Visible = value;
                    CallPropertyChanged("Input5Visible");
                }
            }
        }

        public virtual System.Windows.Visibility Input6Visible
        {
            get
            {
                return _input6Visible;
            }

            private set
            {
                if (value != _input6Visible)
                {
                    _input6Visible = value;
                    CallPropertyChanged("Input6Visible");
                }
            }
        }

        public virtual System.Windows.Visibility Input7Visible
        {
            get
            {
                return _input7Visible;
            }

            private set
            {
                if (value != _input7Visible)
                {
                    _input7Visible = value;
                    CallPropertyChanged("Input7Visible");
                }
            }
        }

        public virtual System.Windows.Visibility Input8Visible
        {
            get
            {
                return _input8Visible;
            }

            private set
            {
                if (value != _input8Visible)
                {
                    _input8Visible = value;
                    CallPropertyChanged("Input8Visible");
                }
            }
        }

        public virtual System.Windows.Visibility OutputsVisible
        {
            get
            {
                // The outputs section shows as long as at least one output row is visible, and it
                // has no field of its own, so each output setter raises its change.
                if (Output1Visible == System.Windows.Visibility.Visible || Output2Visible == System.Windows.Visibility.Visible || Output3Visible == System.Windows.Visibility.Visible)
                {
                    // With the default field values this returns Visible. It turns Collapsed only
                    // after all three output rows have been collapsed.
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Collapsed;
                }
            }
        }

        public virtual System.Windows.Visibility Output1Visible
        {
            get
            {
                return _output1Visible;
            }
            // Unlike the input visibilities, the output visibility setters are public, so code
            // outside the class can also change them and will still update OutputsVisible.
            set
            {
                if (value != _output1Visible)
                {
                    _output1Visible = value;
                    CallPropertyChanged("Output1Visible");
                    // OutputsVisible is raised on every change to this row, even when the combined
                    // value stays the same. For example, collapsing row 1 while row 2 is still
                    // visible still notifies, and bindings then reread OutputsVisible and get
                    // Visible again.
                    CallPropertyChanged("OutputsVisible");
                }
            }
        }

        public virtual System.Windows.Visibility Output2Visible
        {
            get
            {
                return _output2Visible;
            }
            // Raises the same pair of notifications as Output1Visible, in the same order: the
            // row's own name first, then OutputsVisible.
            set
            {
                if (value != _output2Visible)
                {
                    _output2Visible = value;
                    CallPropertyChanged("Output2Visible");
                    CallPropertyChanged("OutputsVisible");
                }
            }
        }

        public virtual System.Windows.Visibility Output3Visible
        {
            get
            {
                return _output3Visible;
            }
            set
            {
                // Setting the row to the value it already has raises nothing, including no
                // OutputsVisible notification.
                if (value != _output3Visible)
                {
                    _output3Visible = value;
                    CallPropertyChanged("Output3Visible");
                    CallPropertyChanged("OutputsVisible");
                }
            }
        }

        //Routes POIInfo Section
        public virtual DeviceDetailInMapRoutesState RouteState
        {
            get
            {
                // The route state is created on first read with this card's UI dispatcher, so
                // UpdateByDevice never finds it null.
                if (_routeState == null)
                {
                    // Unlike the close command, this creation is not done under syncObj. The
                    // instance is never rebuilt, so it keeps whatever dispatcher it received on
                    // first read.
                    _routeState = new DeviceDetailInMapRoutesState(UIDispatcher);
                }

                // There is no setter, so the instance cannot be replaced; the same object is
                // returned on every read after the first.
                return _routeState;
            }
        }
    }
}
