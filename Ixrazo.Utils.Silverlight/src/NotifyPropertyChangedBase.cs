/*
 * Base class for view models that raise PropertyChanged on the UI thread through an injected
 * dispatcher. CallPropertyChanged checks dispatcher access: off the UI thread it re-posts itself
 * with the same name and returns, so subscribers are called only on the UI thread. A debug-only
 * helper checks that a name matches a public property.
 */
namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using Ixrazo.Utils.Silverlight.Interface;

	#endregion 
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
		#region Properties

        /// <summary>
        /// False unless a derived class overrides the getter; the private setter lets only this
        /// class assign it.
        /// </summary>
        protected virtual bool ThrowOnInvalidPropertyName { get; private set; }
        /// <summary>
        /// Required: the constructor rejects null, and every notification goes through its
        /// CheckAccess.
        /// </summary>
        protected IUIDispatcher UIDispatcher { get; private set; }
		#endregion 

		#region Events

        private event  PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this.propertyChanged += value;
            }
            remove
            {
                this.propertyChanged -= value;
            }
        }
		#endregion 

        // ******************************************************************
        public NotifyPropertyChangedBase(IUIDispatcher extUIDispatcher)
        {
            this.ThrowOnInvalidPropertyName = false;
            if (extUIDispatcher == null)
            {
                throw new ArgumentNullException("extUIDispatcher");
            }
            this.UIDispatcher = extUIDispatcher;
        }

        // ******************************************************************
        protected void CallPropertyChanged(string propertyName)
        {
            // Check
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    // If posting fails, the exception is swallowed and this notification is lost.
                    UIDispatcher.BeginInvoke(new Action<string>(CallPropertyChanged), new object[] {propertyName});
                }
                catch
                {
                }
                return;
            }

            // Raise event
            PropertyChangedEventHandler handler = this.propertyChanged;
            // The handler was copied to a local first, so an unsubscribe between the null check
            // and the call cannot leave it null.
            if (handler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }


		#region Private Methods

        /// <summary>
        /// Throws if this object does not have a public property
        /// with the specified name and ThrowOnInvalidPropertyName
        /// is set. This method does not exist in a Release build.
        /// </summary>
        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        protected void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,  
            // public, instance property on this object.
            if (this.GetType().GetProperties().Where(propInfo => propInfo.Name == propertyName).FirstOrDefault() == null)
            {
                string msg = "Invalid property name: " + propertyName;

                // A missing property only builds the message; it throws only when
                // ThrowOnInvalidPropertyName is true, which it is not by default.
                if (this.ThrowOnInvalidPropertyName)
                    throw new Exception(msg);
            }
        }
		#endregion 
    }
}
