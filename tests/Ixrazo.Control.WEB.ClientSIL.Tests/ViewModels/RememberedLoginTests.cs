using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.ViewModels
{
    /// <summary>Tests that move the local storage of the stand-in to a folder of their own run alone.</summary>
    [CollectionDefinition("Local storage", DisableParallelization = true)]
    public class LocalStorageCollection { }

    /// <summary>Job L2: the remembered login is kept in local storage, encrypted, and read back at the next start.</summary>
    [Collection("Local storage")]
    public class RememberedLoginTests
    {
        private static LocalStorageSettingsProvider NewProvider()
        {
            var storage = Fake<IIsolatedStorageFile>.Create((m, a) => m.Name == "get_ApplicationSettings" ? IsolatedStorageSettings.ApplicationSettings : null);
            return new LocalStorageSettingsProvider(new AesCryptoProvider(), storage, Fake<ISilViewModelGuiServices>.Create());
        }

        [Fact]
        public void TheLoginIsStoredEncryptedAndReadBackAfterARestart()
        {
            const string password = "Tajné heslo 42";
            string previous = IsolatedStorageSettings.StorageFolder;
            string folder = Path.Combine(Path.GetTempPath(), "ixrazo-l2-" + Guid.NewGuid().ToString("N"));
            IsolatedStorageSettings.StorageFolder = folder;
            try
            {
                var first = NewProvider();
                first.RememberUserLogin = true;
                first.UserName = "novak";
                first.UserPassword = password;

                string stored = (string)IsolatedStorageSettings.ApplicationSettings[LocalStorageSettingsProvider.USER_PASSWORD];
                Assert.DoesNotContain("heslo", stored);
                Assert.Equal(0, Convert.FromBase64String(stored).Length % 16);   // AES blocks

                // The next start of the client reads the stores afresh from their files.
                IsolatedStorageSettings.StorageFolder = folder;
                var next = NewProvider();
                Assert.True(next.RememberUserLogin);
                Assert.Equal("novak", next.UserName);
                Assert.Equal(password, next.UserPassword);

                // Forgetting the password removes it; a stored value that does not decrypt reads as none.
                next.UserPassword = "";
                Assert.False(IsolatedStorageSettings.ApplicationSettings.Contains(LocalStorageSettingsProvider.USER_PASSWORD));
                IsolatedStorageSettings.ApplicationSettings[LocalStorageSettingsProvider.USER_NAME] = "bm90IGVuY3J5cHRlZA==";
                Assert.Equal("", next.UserName);
            }
            finally
            {
                IsolatedStorageSettings.StorageFolder = previous;
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void TheCryptoProviderTakesOnly128BitKeysAndNeedsTheSameKeyBack()
        {
            var aes = new AesCryptoProvider();
            byte[] key = new byte[16], otherKey = new byte[16], iv = new byte[16];
            for (int i = 0; i < 16; i++) { key[i] = (byte)(i + 1); otherKey[i] = (byte)(0xA0 + i); iv[i] = (byte)(0x30 + i); }

            byte[] secret = aes.EncryptText("novak", key, iv);
            Assert.Equal("novak", aes.DecryptText(secret, key, iv));
            Assert.ThrowsAny<CryptographicException>(() => aes.DecryptText(secret, otherKey, iv));
            Assert.Throws<ArgumentException>(() => aes.EncryptText("novak", new byte[32], iv));
        }
    }
}
