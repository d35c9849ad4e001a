/*
 * Lists the modes for a relative source binding: the parent's DataContext or an ancestor.
 */
namespace Ixrazo.Utils.Silverlight.RelativeSourceBinding
{
    public enum RelativeSourceMode
    {
        ParentDataContext,
        FindAncestor,
    }
}
