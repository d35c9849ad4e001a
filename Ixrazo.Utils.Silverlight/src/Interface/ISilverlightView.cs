/*
 * Exposes the parts of a Silverlight view that other code needs: its data context, routed event
 * handlers, mouse movement and load.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight.Interface
{
	public interface ISilverlightView
	{
		object DataContext { get; set; }

		/// <summary>
		/// Passing true for handledEventsToo also delivers events already marked handled.
		/// </summary>
		void AddHandler(System.Windows.RoutedEvent routedEvent, Delegate handler, bool handledEventsToo);
		void RemoveHandler(System.Windows.RoutedEvent routedEvent, Delegate handler);

		event System.Windows.Input.MouseEventHandler MouseMove;
		event System.Windows.RoutedEventHandler Loaded;
	}
}
