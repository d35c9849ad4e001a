/*
 * Exposes one shared Catalog object through the static Resources property and tells listeners to
 * read it again when LanguageChanged is called; RM hands out Catalog's ResourceManager for
 * IResourceManagerProvider.
 */
using System.Resources;
using System.ComponentModel;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class CatalogAccess : INotifyPropertyChanged, IResourceManagerProvider
    {
        static Catalog _res = new Catalog();
        static CatalogAccess _instance = new CatalogAccess();

        public CatalogAccess()
        {
        }

        public static Catalog Resources
        {
            get { return _res; }
        }

        public static void LanguageChanged()
        {
            CallPropertyChanged("Resources");
        }

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Subscriptions made through any instance go to the one static event, so every instance
        /// shares the same listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        private static event PropertyChangedEventHandler propertyChanged;

        protected static void CallPropertyChanged(string propertyName)
        {
            if (propertyChanged != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                // The sender is always the static _instance, not the object a listener subscribed
                // through.
                propertyChanged(_instance, e);
            }
        }

        #endregion

        #region IResourceManagerProvider Members

        public ResourceManager RM
        {
            get { return Catalog.ResourceManager; }
        }

        #endregion
    }
}
