using System.Windows.Controls;

namespace Ixrazo.Utils.Silverlight.NoPartiallyTrustedCallers.DataGrid
{
    /// <summary>
    /// The template column that the views' XAML names; it behaves as a plain DataGridTemplateColumn.
    /// </summary>
    public class DataGridTemplateColumnEx : DataGridTemplateColumn
    {
    }
}
