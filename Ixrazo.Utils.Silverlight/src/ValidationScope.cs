/*
 * Collects binding validation errors of an element and its descendants into a list attached to
 * that element. Assigning the Errors attached property hooks the element's BindingValidationError
 * event. Each Added notification appends the error to the list, and each other notification
 * removes it, so the list follows currently failing bindings. The list must be supplied by the
 * caller and be writable, since the code only reads it back and calls Add and Remove.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Ixrazo.Utils.Silverlight
{
    public class ValidationScope
    {
        /// <summary>
        /// Default is null, so the handler is attached only once a list is assigned and the change
        /// callback runs.
        /// </summary>
        public static readonly DependencyProperty ErrorsProperty =
            DependencyProperty.RegisterAttached("Errors", typeof(IList<ValidationError>),
                typeof(ValidationScope), new PropertyMetadata(null, new PropertyChangedCallback(ErrorsChanged)));

        public static IList<ValidationError> GetErrors(DependencyObject obj)
        {
            return (IList<ValidationError>)obj.GetValue(ErrorsProperty);
        }

        public static void SetErrors(DependencyObject obj, IList<ValidationError> value)
        {
            obj.SetValue(ErrorsProperty, value);
        }

        /// <summary>
        /// obj must be a FrameworkElement. Errors from descendants arrive because
        /// BindingValidationError bubbles, and only from bindings with
        /// NotifyOnValidationError=True. A single handler is kept attached across changes of the property.
        /// </summary>
        public static void ErrorsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            FrameworkElement fe = (FrameworkElement)obj;

            fe.BindingValidationError -= OnBindingValidationError;
            fe.BindingValidationError += OnBindingValidationError;
        }

        private static void OnBindingValidationError(object sender, ValidationErrorEventArgs e)
        {
            DependencyObject obj = (DependencyObject)sender;
            if (e.Action == ValidationErrorEventAction.Added)
            {
                GetErrors(obj).Add(e.Error);
            }
            else
            {
                GetErrors(obj).Remove(e.Error);
            }
        }
    }
}
