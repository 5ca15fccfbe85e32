/*
 * xUnit tests that drive the shared middleware manager and a fresh one. A volume rebuild succeeds
 * with both ids, is refused without a disk id, and surfaces the middleware's single error for an
 * unknown volume. Initialization fails with the missing data file's name, and its initialized
 * event fires while the disk list is still empty.
 */
using System.IO;
using System.Linq;
using PelveTec.Actions;
using PelveTec.Exceptions;
using PSI;
using StorageCommon;
using StorageManager;
using StorageModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in this collection run one after another, so the shared manager instance is never
    /// touched in parallel.
    /// </summary>
    [Collection("Singletons")]
    public class StorageTests
    {
        [Fact]
        public void VolumeRebuildIsSentToTheMiddleware()
        {
            MiddlewareManager.Instance.Initialize();
            new VolumeRebuildAction { VolumeId = 1, DiskId = 1 }.Execute();

            var refused = Assert.Throws<MwActionValidationException>(() => new VolumeRebuildAction { VolumeId = 1 }.Execute());
            Assert.Equal(UpdateReasonDomain.VOLUME_REBUILD, refused.ActionName);

            var failed = Assert.Throws<MwActionException>(() => new VolumeRebuildAction { VolumeId = 9, DiskId = 1 }.Execute());
            Assert.Equal("Error code: 3. Error type: UnknownId. Error message: Unknown volume: 9", failed.ErrorList.Single());
        }

        [Fact]
        public void MiddlewareStartFillsSystemDataAfterInitialized()
        {
            var missing = new MiddlewareManager(new MwClient(Path.Combine(Path.GetTempPath(), "missing.xml")), new SystemDataManager());
            var notFound = Assert.Throws<DataProviderNotFoundException>(() => missing.Initialize());
            Assert.Contains("missing.xml", notFound.Message);

            var systemDataManager = new SystemDataManager();
            var manager = new MiddlewareManager(new MwClient(), systemDataManager);
            // A value of -1 tells apart a handler that never ran from one that saw zero disks.
            var disksWhenInitialized = -1;
            manager.MiddlewareInitialized += (sender, e) => disksWhenInitialized = systemDataManager.SystemData.Disks.Count;
            manager.Initialize();

            Assert.Equal(0, disksWhenInitialized);
            // Disks appear only after Initialize returns, so the event fired before they were
            // filled.
            Assert.Equal(new uint[] { 1, 2 }, systemDataManager.SystemData.Disks.Select(d => d.Id));
            Assert.False(systemDataManager.SystemData.OptanesStatus.Single().IsEnabled);
        }
    }
}
