/*
 * Drives FindWin32FontNamesRegistration as the host would, then checks that the registry serves
 * the FindWin32FontNames singleton, that its names are read once and kept, and that ShutDown drops
 * both.
 */
using Braveren.AppFramework;
using Braveren.NGStudio.ElromexTools;
using Xunit;

namespace ElromexTools.Tests
{
    /// <summary>
    /// The registry and the finder are shared, so the tests that use them stand in this class.
    /// </summary>
    public class FindWin32FontNamesTests
    {
        [Fact]
        public void RegistrationPublishesTheSharedFinderAndRevokesItAtShutDown()
        {
            ExtenderRegistration registration = new FindWin32FontNamesRegistration();
            string[] depending, publishing;

            Assert.Equal(Error.OK, registration.GetDependencies(out depending, out publishing));
            Assert.Empty(depending);
            Assert.Equal(new[] { "IFindWin32FontNames" }, publishing);
            Assert.Equal(Error.OK, registration.Init());
            Assert.Equal(Error.OK, registration.PostInit());
            Assert.Same(FindWin32FontNames.Instance, PublicInterface.Get<IFindWin32FontNames>());

            Assert.Equal(Error.OK, registration.ShutDown());
            Assert.Null(PublicInterface.Get<IFindWin32FontNames>());
        }

        [Fact]
        public void PublishedFinderListsAnInstalledFontAndReadsAfreshAfterShutDown()
        {
            ExtenderRegistration registration = new FindWin32FontNamesRegistration();
            registration.Init();
            string[] names = PublicInterface.Get<IFindWin32FontNames>().GetFontNames();

            // Passes only on a machine where this family is installed, since the names are read
            // from the fonts there.
            Assert.Contains("DejaVu Sans", names);
            // The array is kept after the first read, so the singleton hands back the very same
            // reference.
            Assert.Same(names, FindWin32FontNames.Instance.GetFontNames());

            registration.ShutDown();
            // Shutdown clears the kept array, so this call reads the fonts again into a new array.
            Assert.NotSame(names, FindWin32FontNames.Instance.GetFontNames());
        }
    }
}
