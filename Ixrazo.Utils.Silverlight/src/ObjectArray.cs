/*
 * Holds a replaceable list of arbitrary objects and serves as the parameter that
 * EnumValueToObjectArrayItemConverter indexes by enum value; the constructor creates an empty
 * ObservableCollection, so Items is null only if set to null.
 */
using System;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Resources;
using System.Collections.ObjectModel;

namespace Ixrazo.Utils.Silverlight
{
    public class ObjectArray
    {
        public ObjectArray()
        {
            _items = new ObservableCollection<Object>();
        }

        private ObservableCollection<Object> _items;
        public virtual ObservableCollection<Object> Items
        {
            get
            {
                return _items;
            }

            set
            {
                _items = value;
            }
        }
    }
}
