/*
 * Tests the login that LocalStorageSettingsProvider remembers, using a real AesCryptoProvider. Two
 * providers built over the same isolated-storage settings stand for two starts of the client. The
 * storage folder is pointed at a new temporary folder for the test and restored in finally.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.ViewModels
{
    /// <summary>The remembered login is kept in local storage, encrypted, and read back at the next start.</summary>
    public class RememberedLoginTests
    {
        private static LocalStorageSettingsProvider NewProvider()
        {
            // Only the ApplicationSettings getter is answered; every other member of the fake
            // returns null or the default value of its type.
            var storage = Fake<IIsolatedStorageFile>.Create((m, a) => m.Name == "get_ApplicationSettings" ? IsolatedStorageSettings.ApplicationSettings : null);
            return new LocalStorageSettingsProvider(new AesCryptoProvider(), storage, Fake<ISilViewModelGuiServices>.Create());
        }

        [Fact]
        public void TheLoginIsStoredEncryptedAndReadBackAfterARestart()
        {
            const string password = "Tajné heslo 42";
            string previous = IsolatedStorageSettings.StorageFolder;
            // A new folder for each run keeps settings stored by other runs out of this test.
            string folder = Path.Combine(Path.GetTempPath(), "ixrazo-l2-" + Guid.NewGuid().ToString("N"));
            IsolatedStorageSettings.StorageFolder = folder;
            try
            {
                var first = NewProvider();
                first.RememberUserLogin = true;
                first.UserName = "novak";
                first.UserPassword = password;

                // The raw stored value is read straight from the settings store rather than
                // through the provider.
                string stored = (string)IsolatedStorageSettings.ApplicationSettings[LocalStorageSettingsProvider.USER_PASSWORD];
                Assert.DoesNotContain("heslo", stored);
                // AES output is a whole number of 16-byte blocks, so the decoded value's length
                // must be a multiple of 16.
                Assert.Equal(0, Convert.FromBase64String(stored).Length % 16);   // AES blocks

                // The next start of the client reads the stores afresh from their files.
                IsolatedStorageSettings.StorageFolder = folder;
                var next = NewProvider();
                Assert.True(next.RememberUserLogin);
                Assert.Equal("novak", next.UserName);
                Assert.Equal(password, next.UserPassword);

                // Forgetting the password removes it; a stored value that does not decrypt reads as none.
                next.UserPassword = "";
                // An empty password is expected to remove the key rather than store an encrypted
                // empty string.
                Assert.False(IsolatedStorageSettings.ApplicationSettings.Contains(LocalStorageSettingsProvider.USER_PASSWORD));
                IsolatedStorageSettings.ApplicationSettings[LocalStorageSettingsProvider.USER_NAME] = "bm90IGVuY3J5cHRlZA==";
                Assert.Equal("", next.UserName);
            }
            finally
            {
                IsolatedStorageSettings.StorageFolder = previous;
                // An IOException during cleanup is swallowed, so a leftover file cannot turn a
                // passing test into a failure.
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
