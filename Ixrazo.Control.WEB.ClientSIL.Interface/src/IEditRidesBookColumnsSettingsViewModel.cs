/*
 * Edits rides book column settings. It carries the IRidesBookViewGUISettingsInfo being edited,
 * read-only column headers and three Visibility values for the rides, days and months column
 * groups.
 */
using System;
using System.Windows;

using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditRidesBookColumnsSettingsViewModel
    :
        IDialogViewModel<IEditRidesBookColumnsSettingsView, IEditRidesBookColumnsSettingsViewModel>,
        IDisposable
    {
        IRidesBookViewGUISettingsInfo GuiSettings 
        { 
            get;
            set;
        }

        IRidesBookColumnHeaders ColumnHeaders
        {
            get;
        }

        /// <summary>
        /// Each of the three column groups has its own Visibility, typed as
        /// System.Windows.Visibility so that a view can bind it straight to an element's
        /// Visibility.
        /// </summary>
        Visibility RidesColumnsSettingsVisible
        {
            get;
            set;
        }
        Visibility DaysColumnsSettingsVisible
        {
            get;
            set;
        }
        Visibility MonthsColumnsSettingsVisible
        {
            get;
            set;
        }
    } // interface IEditRidesBookColumnsSettingsViewModel
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
