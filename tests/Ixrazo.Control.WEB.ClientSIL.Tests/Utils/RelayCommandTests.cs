using System.Collections.Generic;
using Ixrazo.Utils.Silverlight;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Utils
{
    /// <summary>The commands behind every button: CanExecute follows the view model's rule.</summary>
    public class RelayCommandTests
    {
        [Fact]
        public void CanExecuteFollowsTheRuleAndExecuteHandsOnTheParameter()
        {
            var done = new List<object>();
            bool allowed = false;
            var command = new RelayCommand(p => done.Add(p), p => allowed && p != null);

            Assert.False(command.CanExecute("x"));
            allowed = true;
            Assert.True(command.CanExecute("x"));
            Assert.False(command.CanExecute(null));
            command.Execute("x");
            Assert.Equal(new object[] { "x" }, done);

            Assert.True(new RelayCommand(p => { }).CanExecute(null)); // no rule: always
        }
    }
}
