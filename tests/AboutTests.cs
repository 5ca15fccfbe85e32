/*
 * Tests the About page model against this program's assembly and against a fake helper that
 * supplies only a version string.
 */
using System.Linq;
using OptaneUI.About.Models;
using OptaneUI.About.ViewModels;
using OptaneUI.Optane.Models;
using Utils;
using Utils.Interfaces;
using Xunit;

namespace Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutShowsTheProgramAndItsNotices()
        {
            var about = new AboutViewModel(new AboutModel(new AssemblyHelper(typeof(OptaneModel).Assembly)));

            Assert.Equal("OptaneUI 1.0.0.0", about.FullName);
            Assert.Equal("Copyright © 2026 OptaneUI developers", about.Copyright);
            Assert.True(about.IsUnofficialBuildStringVisible);
            // Each notice name is cut at the first '+', so any suffix after it is ignored.
            Assert.Equal(new[] { "Hardcodet.Wpf.TaskbarNotification 1.0.8", "Apache log4net 3.6.0", "NDesk.Options 1.0.0" },
                about.CopyrightNotices.Select(notice => notice.FullName.Split('+')[0]));
            Assert.Contains("Optane memory page", about.HelpString);
        }

        [Theory]
        [InlineData("1.0.0.1000", false)]
        [InlineData("1.0.0.2000", true)]
        [InlineData("not a version", true)]
        public void OnlyAReleaseWithAnOfficialRevisionIsOfficial(string version, bool unofficial)
        {
            var model = new AboutModel(new VersionOnly(version));

            // The expected value ORs in IsDebug, so in a debug build every row expects unofficial.
            // The row data decides only in a release build.
            Assert.Equal(unofficial || model.IsDebug, model.IsUnofficial);
        }

        private class VersionOnly : IAssemblyHelper
        {
            public VersionOnly(string version)
            {
                AssemblyVersion = version;
            }

            public string AssemblyProduct => null;
            public string AssemblyCopyright => null;
            public string AssemblyCompany => null;
            public string AssemblyVersion { get; }
        }
    }
}
