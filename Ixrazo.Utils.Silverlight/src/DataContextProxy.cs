/*
 * Exposes its data context, or one property of it, through the DataSource dependency property,
 * binding it once the element has loaded.
 */
namespace Ixrazo.Utils.Silverlight
{
    using System.Windows;
    using System.Windows.Data;

    public class DataContextProxy : FrameworkElement
    {
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof (object), typeof (DataContextProxy), null);

        public DataContextProxy()
        {
            Loaded += DataContextProxy_Loaded;
        }

        /// <summary>
        /// BindingPropertyName and BindingMode are read only here, so they must be set before
        /// Loaded; with no name, the whole data context is bound.
        /// </summary>
        private void DataContextProxy_Loaded(object sender, RoutedEventArgs e)
        {
            var binding = new Binding();

            if (string.IsNullOrEmpty(BindingPropertyName) == false)
            {
                binding.Path = new PropertyPath(BindingPropertyName);
            }

            // The source is the data context object present at load time, so a later DataContext
            // change is not followed.
            binding.Source = this.DataContext;
            binding.Mode = BindingMode;

            SetBinding(DataSourceProperty, binding);
        }


        public object DataSource
        {
            get { return GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public string BindingPropertyName { get; set; }

        public BindingMode BindingMode { get; set; }
    }
}
