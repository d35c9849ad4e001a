/*
 * Exposes the application's main content area as a Grid.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixrazo.Utils.Silverlight.Interface
{
    public interface ISilverlightApplication
    {
        Grid MainContent { get; }
    }
}
