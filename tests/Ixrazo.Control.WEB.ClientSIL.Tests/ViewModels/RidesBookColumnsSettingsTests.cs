/*
 * Round-trips the rides-book column visibility flags and the days-view sort through
 * RidesBookViewGUISettingsInfoServices. A chosen settings object is written into WebGUISettings,
 * loaded back with Create, and then copied with Copy, and each stage is checked flag by flag. The
 * flags are found by reflection, so any property whose name matches the pattern is covered without
 * editing the test.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.Tests.Utils;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Utils.SysSIL.Portable;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.ViewModels
{
    /// <summary>The columns chosen for the rides, days and months grids are stored for the user and come back.</summary>
    public class RidesBookColumnsSettingsTests
    {
        /// <summary>
        /// Group 1 captures the grid name and group 2 the column number.
        /// </summary>
        private static readonly Regex ColumnFlag = new Regex(@"^RidesBook_(Rides|Days|Months)_Column(\d+)Visible$");

        /// <summary>The choice of the test: every third column hidden, shifted per grid.</summary>
        private static bool Visible(string extFlag)
        {
            Match m = ColumnFlag.Match(extFlag);
            // Adding the length of the grid name shifts the hidden columns from grid to grid. For
            // Rides (5 letters), Column1 gives 6 and is hidden while Column3 gives 8 and is
            // visible. For Days (4 letters), Column2 gives 6 and is hidden.
            return (int.Parse(m.Groups[2].Value) + m.Groups[1].Value.Length) % 3 != 0;
        }

        [Fact]
        public void EveryColumnChoiceAndSortIsStoredAndComesBackOnTheNextLoad()
        {
            var services = new RidesBookViewGUISettingsInfoServices();
            var dispatcher = new QueueUIDispatcher();
            PropertyInfo[] flags = typeof(RidesBookViewGUISettingsInfo).GetProperties().Where(p => ColumnFlag.IsMatch(p.Name)).ToArray();
            // The count is fixed, so adding or removing a flag property fails here until the
            // number is updated.
            Assert.Equal(42 + 39 + 36, flags.Length);

            IRidesBookViewGUISettingsInfo chosen = services.CreateEmpty(dispatcher);
            foreach (PropertyInfo f in flags) f.SetValue(chosen, Visible(f.Name));
            chosen.DaysView_SortMember = "Distance";
            chosen.DaysView_SortDirection = ListSortDirection.Descending;

            var stored = new WebGUISettings();
            services.UpdateGUISettings(chosen, stored);
            foreach (PropertyInfo f in flags)
                Assert.True(Visible(f.Name) == (bool)typeof(WebGUISettings).GetProperty(f.Name).GetValue(stored), f.Name);
            Assert.Equal("Distance", stored.DaysView_SortMember);
            // The stored settings use SortDirection while the view side uses ListSortDirection, so
            // the services must map between the two types.
            Assert.Equal(SortDirection.Descending, stored.DaysView_SortDirection);

            IRidesBookViewGUISettingsInfo loaded = services.Create(dispatcher, stored);
            IRidesBookViewGUISettingsInfo copy = services.CreateEmpty(dispatcher);
            services.Copy(loaded, copy);
            foreach (PropertyInfo f in flags)
            {
                Assert.True(Visible(f.Name) == (bool)f.GetValue(loaded), f.Name);
                Assert.True(Visible(f.Name) == (bool)f.GetValue(copy), f.Name);
            }
            Assert.Equal(ListSortDirection.Descending, copy.DaysView_SortDirection);
            Assert.Equal("Distance", copy.DaysView_SortMember);
        }
    }
}
