/*
 * Supplies grid foreground brushes for three payment-card states, building each brush once in the
 * constructor and returning that same instance on every call.
 */
using System.Windows;
using System.Windows.Media;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class PaymentCardStateBrushFactory : IPaymentCardStateBrushFactory
    {
        private SolidColorBrush deletedCardBrush;
        private SolidColorBrush unassignedCardBrush;
        private SolidColorBrush commonCardBrush;

        public PaymentCardStateBrushFactory()
        {
            this.deletedCardBrush = new SolidColorBrush(Colors.LightGray);
            this.unassignedCardBrush = new SolidColorBrush(Colors.Red);
            // The system window-text colour is copied once here, so this brush keeps that colour
            // for the factory's lifetime.
            this.commonCardBrush = new SolidColorBrush(SystemColors.WindowTextColor);
        }

        /// <summary>
        /// Typed as object, so callers must cast the result to use it as a brush.
        /// </summary>
        public object GridForeground_DeletedCard()
        {
            return this.deletedCardBrush;
        }

        public object GridForeground_UnassignedCard()
        {
            return this.unassignedCardBrush;
        }

        public object GridForeground_CommonCard()
        {
            return this.commonCardBrush;
        }
    }
}
