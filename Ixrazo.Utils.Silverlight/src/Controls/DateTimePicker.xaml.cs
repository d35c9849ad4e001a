/*
 * Wraps a date picker and a time picker around one nullable DateTime dependency property. The
 * constructor makes the control the DataContext of both child pickers, so bindings inside them
 * resolve against DatePickerValue and TimePickerValue. Each of those properties reads its half out
 * of SelectedDateTime and writes back by merging with the other half. Every change to
 * SelectedDateTime raises PropertyChanged for both halves, so editing one refreshes the other.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
namespace Ixrazo.Utils.Silverlight.Controls
{
    public partial class DateTimePicker : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered in the static constructor as DateTime? but with a DateTime.MinValue default,
        /// so an untouched control reports MinValue, not null.
        /// </summary>
        public static DependencyProperty
            SelectedDateTimeProperty;

        static DateTimePicker()
        {
            PropertyMetadata propMetadata = new PropertyMetadata(DateTime.MinValue, OnSelectedDateTime_ChangedCallback);

            SelectedDateTimeProperty =
                DependencyProperty.Register("SelectedDateTime", typeof(DateTime?), typeof(DateTimePicker), propMetadata);
        }

        public DateTimePicker()
        {
            InitializeComponent();

            _datePicker.DataContext = this;
            _timePicker.DataContext = this;
        }

        private void CallPropertyChanged(string propertyName)
        {
            // Copies the delegate to a local so a handler removed between the null check and the
            // call cannot leave a null to invoke.
            var onPropChanged = PropertyChanged;
            if (onPropChanged != null)
            {
                PropertyChangedEventArgs evArgs = new PropertyChangedEventArgs(propertyName);
                onPropChanged(this, evArgs);
            }
        }

        public DateTime? SelectedDateTime
        {
            get
            {
                return (DateTime?)GetValue(SelectedDateTimeProperty);
            }

            set
            {
                 SetValue(SelectedDateTimeProperty, value);
            }
        }

        /// <summary>
        /// Runs only when SetValue stores a value different from the current one; both halves are
        /// refreshed because any change can move either.
        /// </summary>
        static private void OnSelectedDateTime_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
            DateTimePicker dateTimePicker = (DateTimePicker)extDependencyObject;

            dateTimePicker.CallPropertyChanged("TimePickerValue");
            dateTimePicker.CallPropertyChanged("DatePickerValue");
        }

        public DateTime? TimePickerValue
        {
            get
            {
                // Returns the time of day on DateTime.MinValue's date: 14:30 on any day gives the
                // ticks of 14:30 counted from that minimum date.
                if (SelectedDateTime!= null)
                  return new DateTime(SelectedDateTime.Value.TimeOfDay.Ticks);

                return null;
            }

            set
            {
                if (value != null)
                {
                  // Keeps the current date and replaces only the time: a current value at 14:30
                  // with 09:15 set gives the same day at 09:15; with no current value, today's
                  // date is used.
                  if(SelectedDateTime!=null)
                     SelectedDateTime = SelectedDateTime.Value.Date.Add(value.Value.TimeOfDay);
                  else
                      SelectedDateTime = DateTime.Now.Date.Add(value.Value.TimeOfDay);
                    
                  // Raised here as well because the change callback does not fire when the merged
                  // value equals the stored one.
                  CallPropertyChanged("TimePickerValue");

                  return;
                }
                
                // A null time clears the whole value, date included.
                SelectedDateTime = null;
                CallPropertyChanged("TimePickerValue");
            }
        }

        public DateTime? DatePickerValue
        {
            get
            {
                if (SelectedDateTime!= null)
                   return SelectedDateTime.Value.Date;
                
                return null;
            }

            set
            {
                if (value != null)
                {
                    // Mirrors the time setter: the new date keeps the current time of day, or gets
                    // midnight when there is no current value.
                    if (SelectedDateTime != null)
                        SelectedDateTime = value.Value.Date.Add(SelectedDateTime.Value.TimeOfDay);
                    else
                        SelectedDateTime = value.Value.Date;

                    CallPropertyChanged("DatePickerValue");

                    return;
                }

                SelectedDateTime = null;
                CallPropertyChanged("DatePickerValue");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

    }
}
