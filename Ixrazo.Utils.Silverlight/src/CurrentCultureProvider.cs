/*
 * Creates a culture with the same name as the constructing thread's current culture.
 */
namespace Ixrazo.Utils.Silverlight
{
    using System.Globalization;
    using System.Threading;

    public class CurrentCultureProvider : CultureInfo
    {
        public CurrentCultureProvider() : base(Thread.CurrentThread.CurrentCulture.Name) {}
    }
}
