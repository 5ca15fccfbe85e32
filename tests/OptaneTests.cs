/*
 * Drives OptaneModel end to end against temporary system description files that the middleware
 * client reads. Each test builds its own MiddlewareManager and checker, but all share
 * SystemDataManager.Instance, so each Initialize clears and refills the same collections. The
 * Singletons collection stops these tests from running in parallel with other tests in that
 * collection. The tests check the sequence of status events, the error shown on the Optane tab and
 * the enabled flag the middleware reports back after a request.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using OptaneUI.Balloons;
using OptaneUI.Optane.Checker.Enums;
using OptaneUI.Optane.Checker.Models;
using OptaneUI.Optane.Checker.Models.Interfaces;
using OptaneUI.Optane.Checker.ViewModels;
using OptaneUI.Optane.Models;
using OptaneUI.Optane.ViewModels;
using PSI;
using StorageManager;
using Utils.Enums;
using Utils.EventArgs;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The slow-drive check reads OptaneModel.Instance, so every model here shares SystemDataManager.Instance.
    /// </summary>
    [Collection("Singletons")]
    public class OptaneTests
    {
        /// <summary>
        /// All four flag names, comma separated, in the form Enum.Parse reads.
        /// </summary>
        private const string AllFlags = "PreOS, CPU, OS, PCH";

        private static OptaneModel Model(string systemFile)
        {
            var systemData = SystemDataManager.Instance;
            var middleware = new MiddlewareManager(new MwClient(systemFile), systemData);
            // Five checks in a fixed order: the four support flags, then the slow drive check.
            // MissingSupportFlagShowsItsCheck depends on this order.
            var checker = new CheckerModel(new List<ICheckModel>
            {
                new PreOsCheckModel(middleware, systemData), new CpuCheckModel(middleware, systemData),
                new OsCheckModel(middleware, systemData), new PchCheckModel(middleware, systemData),
                new SlowDriveCheckModel(middleware, systemData)
            });
            return new OptaneModel(middleware, systemData, checker);
        }

        /// <summary>
        /// A system file with disk 1 (the system disk unless systemDiskStatus is null) and Optane module 2.
        /// </summary>
        private static string SystemFile(string support = AllFlags, string systemDiskStatus = "NORMAL", bool enabled = false)
        {
            // GetTempFileName creates an empty file, which Save then overwrites.
            var path = Path.GetTempFileName();
            // A null systemDiskStatus leaves disk 1 without the system flag and writes its status
            // as NORMAL.
            new XElement("system",
                Disk(1, systemDiskStatus != null, false, systemDiskStatus ?? "NORMAL"),
                Disk(2, false, true, "TOO_FAST"),
                new XElement("optane", new XAttribute("support", support), new XAttribute("enabled", enabled))).Save(path);
            return path;
        }

        private static XElement Disk(uint id, bool system, bool optane, string status)
        {
            return new XElement("disk", new XAttribute("id", id), new XAttribute("system", system),
                new XAttribute("optane", optane), new XAttribute("status", status));
        }

        [Fact]
        public async Task CheckPassesOnASupportedMachine()
        {
            var model = Model(SystemFile());
            await model.CheckerValidation();

            Assert.Equal(CheckStatus.Passed, model.CheckerModel.Status);
            Assert.Equal(OptaneStatusEnum.Disabled, model.Status);
        }

        [Fact]
        public async Task MissingSupportFlagShowsItsCheck()
        {
            var model = Model(SystemFile(support: "PreOS, OS, PCH"));
            var checks = new CheckerOptaneViewModel(model).CheckViewModels.ToList();
            await model.CheckerValidation();

            Assert.Equal(OptaneStatusEnum.NotSupported, model.Status);
            // Only the second check, CPU, is visible, since that flag is left out of the support
            // string.
            Assert.Equal(new[] { false, true, false, false, false }, checks.Select(check => check.IsCheckVisible));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("TOO_FAST")]
        public async Task SlowDriveCheckFailsWithoutASlowSystemDisk(string systemDiskStatus)
        {
            // Null gives no system disk, and TOO_FAST gives a system disk that is too fast; the
            // slow drive check is expected to fail in both cases.
            var model = Model(SystemFile(systemDiskStatus: systemDiskStatus));
            await model.CheckerValidation();

            Assert.Equal(CheckStatus.Failed, model.CheckerModel.CheckModels.OfType<SlowDriveCheckModel>().Single().Status);
            Assert.Equal(OptaneStatusEnum.NotSupported, model.Status);
        }

        [Fact]
        public async Task EnableOptaneAsksForARestart()
        {
            var model = Model(SystemFile());
            await model.CheckerValidation();
            // Disk 1 is the system disk and disk 2 the only Optane module, so there is exactly one
            // pair.
            var pair = model.FilteredDiskPairsWithSystemDisk().Single();
            var changes = new List<OptaneStatusChangedEventArgs>();
            // Subscribed after CheckerValidation, so only the events from EnableOptane are
            // recorded.
            model.StatusChanged += (sender, e) => changes.Add(e);

            await model.EnableOptane(pair.OptaneDisk.Id, pair.DataDisk.Id);

            // Traced through Send: Progress = 0 repeats Disabled, Status = Enabling, Progress =
            // 100 repeats Enabling, then Status = EnablingRestartNeeded.
            Assert.Equal(new[] { OptaneStatusEnum.Disabled, OptaneStatusEnum.Enabling, OptaneStatusEnum.Enabling, OptaneStatusEnum.EnablingRestartNeeded },
                changes.Select(change => change.NewStatus).ToArray());
            // The second event carries progress 0 and so counts as indeterminate; the third
            // carries 100.
            Assert.True(changes[1].IsProcessIndeterminate);
            Assert.False(changes[2].IsProcessIndeterminate);
            Assert.Equal(100u, model.Progress);
            // Reads the SystemData that Execute refilled after the request.
            Assert.True(SystemDataManager.Instance.SystemData.OptanesStatus.Single().IsEnabled);
        }

        [Fact]
        public async Task DisableOptaneAsksForARestart()
        {
            var model = Model(SystemFile(enabled: true));
            await model.CheckerValidation();
            Assert.Equal(OptaneStatusEnum.Enabled, model.Status);

            await model.DisableOptane();

            Assert.Equal(OptaneStatusEnum.DisablingRestartNeeded, model.Status);
            Assert.False(SystemDataManager.Instance.SystemData.OptanesStatus.Single().IsEnabled);
        }

        [Fact]
        public async Task RefusedRequestFailsWithTheMiddlewaresMessage()
        {
            var model = Model(SystemFile());
            var tab = new MainOptaneViewModel(model);
            await model.CheckerValidation();

            // No disk has id 9, so the middleware answers with one error, "Unknown module: 9",
            // which becomes the tab's message.
            await model.EnableOptane(9, 1);

            Assert.Equal(OptaneStatusEnum.Failed, model.Status);
            Assert.Equal(ErrorType.MiddlewareRequestFailed, model.ErrorType);
            Assert.Equal("Unknown module: 9", tab.ErrorMessage);
            Assert.False(SystemDataManager.Instance.SystemData.OptanesStatus.Single().IsEnabled);
        }

        [Fact]
        public void BalloonRestartReachesTheMiddleware()
        {
            // Uses the program-wide manager. The count is read first because other tests may also
            // have restarted through it.
            var restarts = MiddlewareManager.Instance.Middleware.RebootCount;

            new BalloonViewModel().RebootCommand.Execute(null);

            Assert.Equal(restarts + 1, MiddlewareManager.Instance.Middleware.RebootCount);
        }

        [Fact]
        public async Task StartWithoutMiddlewareShowsTheErrorOnTheOptaneTab()
        {
            // No file exists at this path, so Connect fails and Initialize throws with the path in
            // its reason.
            var model = Model(Path.Combine(Path.GetTempPath(), "missing.xml"));
            var tab = new MainOptaneViewModel(model);

            await model.CheckerValidation();

            Assert.Equal(OptaneStatusEnum.NotRunningWithErrors, model.Status);
            Assert.Equal(ErrorType.DataProviderNotFound, model.ErrorType);
            // The reason names the file, so the file name appears in the tab's message.
            Assert.Contains("missing.xml", tab.ErrorMessage);
            Assert.True(tab.ShowErrorMessage);
        }
    }
}
