/*
 * Supplies the foreground brush for a guarded-route grid row, choosing by whether the current user
 * owns the route. Both brushes are created once in the constructor, and every call returns one of
 * those two shared instances rather than a new brush.
 */
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using System.Windows.Media;
using System.Windows;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Создатель Brush'ей для элементов GuardedRouteDataInfoItem
    /// </summary>
    public class GuardedRouteDataBrushFactory : IGuardedRouteDataBrushFactory
    {
        #region GuardedRouteDataInfoItem Brushes

        /// <summary>
        /// Color для GuardedRouteDataInfoItem.GridForeground - другой пользователь
        /// </summary>
        private SolidColorBrush anotherUserGridForegroundBrush;
        /// <summary>
        /// Color для GuardedRouteDataInfoItem.GridForeground - текущий пользователь
        /// </summary>
        private SolidColorBrush currentUserGridForegroundBrush;

        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public GuardedRouteDataBrushFactory()
            : base()
        {
            // Routes owned by someone else are drawn in light gray.
            anotherUserGridForegroundBrush = new SolidColorBrush(Colors.LightGray);
            // The owner's own routes use the system window text color, read once when the factory
            // is built.
            currentUserGridForegroundBrush = new SolidColorBrush(SystemColors.WindowTextColor);
        }
        #region IGuardedRouteDataBrushFactory Members

        public object Create_GuardedRouteDataInfoItem_GridForegroundBrush(bool extOwnedByCurrentUser)
        {
            // The result is typed as object, so callers get one of the two shared SolidColorBrush
            // instances and must not change it, since every row of the same kind holds the same
            // brush.
            if (extOwnedByCurrentUser)
                return currentUserGridForegroundBrush;
            else
                return anotherUserGridForegroundBrush;
        }

        #endregion
    }
}
