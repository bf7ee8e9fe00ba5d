/*
 * Tests the library-wide ResourceCustomizer through ResourceProvider. A customized string is
 * returned and formatted until it is reset, and empty text counts as no customization. Each change
 * raises the version count. None of the names used has a resource entry, so every lookup gives
 * null once the customization is gone.
 */
using Lanvitec.Core.Localization;
using Xunit;

namespace Lanvitec.Core.Tests
{
    // The customizer is shared by the whole library, so its tests stay in one class and run one
    // after another.
    public class LocalizationTests
    {
        /// <summary>
        /// Every test changes this same shared customizer.
        /// </summary>
        private static ResourceCustomizer Customizer => ResourceProvider.Customizer;

        [Fact]
        public void CustomizedStringIsReadThroughResourceProviderUntilReset()
        {
            Customizer.SetCustomizedString("Greeting", "Hello {0}");

            Assert.Equal("Hello {0}", ResourceProvider.GetString("Greeting"));
            // The args overload formats the customized text, so {0} becomes World.
            Assert.Equal("Hello World", ResourceProvider.GetString("Greeting", "World"));

            Customizer.ResetCustomizedString("Greeting");

            Assert.Null(Customizer.GetCustomizedString("Greeting"));
            Assert.Null(ResourceProvider.GetString("Greeting"));
            Assert.Null(ResourceProvider.GetString("Greeting", "World"));
            Assert.Null(ResourceProvider.GetObject("Greeting"));
        }

        [Fact]
        public void EmptyTextLeavesTheNameUncustomizedAndEveryChangeBumpsTheVersion()
        {
            // The version is read first because earlier tests in the class may already have
            // changed it.
            int version = Customizer.CustomizedStringsVersion;
            Customizer.SetCustomizedString("Title", "First");
            Customizer.SetCustomizedString("Title", "");

            Assert.Null(ResourceProvider.GetString("Title"));
            // Setting empty text leaves Title uncustomized but still counts as a change: two sets
            // raise the version by 2.
            Assert.Equal(version + 2, Customizer.CustomizedStringsVersion);
        }

        [Fact]
        public void ResetAllClearsEveryCustomization()
        {
            Customizer.SetCustomizedString("One", "1");
            Customizer.SetCustomizedString("Two", "2");

            Customizer.ResetAllCustomizedStrings();

            Assert.Null(ResourceProvider.GetString("One"));
            Assert.Null(ResourceProvider.GetString("Two"));
        }
    }
}
