using System;
using System.Linq;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// Tells whether the code runs inside a unit test host. The constructors that exist only for
    /// mocking in unit tests throw when this is false, so production code cannot use them; it
    /// never makes the running program skip any work.
    /// </summary>
    public static class MSTestDetector
    {
        /// <summary>
        /// Names of the unit test framework assemblies: MSTest (old and new) and the xunit that
        /// this repository's tests use.
        /// </summary>
        private static readonly String[] testFrameworkAssemblies = new String[]
        {
            "Microsoft.VisualStudio.QualityTools.UnitTestFramework",
            "Microsoft.VisualStudio.TestPlatform.TestFramework",
            "xunit.core",
        };

        private static readonly Lazy<Boolean> isRunningUnderMSTest = new Lazy<Boolean>(Detect);

        /// <summary>
        /// True when a unit test framework is loaded in the process; false in the running
        /// program. Decided once, at the first read.
        /// </summary>
        public static Boolean IsRunningUnderMSTest
        {
            get { return isRunningUnderMSTest.Value; }
        }

        private static Boolean Detect()
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                            .Any(a => testFrameworkAssemblies.Contains(a.GetName().Name, StringComparer.OrdinalIgnoreCase));
        }
    }
}
