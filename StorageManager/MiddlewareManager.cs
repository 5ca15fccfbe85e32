/*
 * Wraps the middleware client and copies what it reports into the shared SystemData. Initialize
 * connects, throws DataProviderNotFoundException carrying the client's reason when that fails,
 * then raises MiddlewareInitialized and refreshes. Execute sends one request and refreshes
 * afterwards so that SystemData shows its result. Refresh rebuilds both collections from scratch
 * instead of updating entries.
 */
using System;
using System.Collections.Generic;
using PSI;
using StorageCommon;
using StorageModel;
using StorageModel.Data;
using Utils.Enums;

namespace StorageManager
{
    public class MiddlewareManager : IMiddlewareManager
    {
        /// <summary>
        /// Opened on the middleware's default system; nothing is read before Initialize.
        /// </summary>
        public static MiddlewareManager Instance { get; } = new MiddlewareManager(new MwClient(), SystemDataManager.Instance);

        internal MwClient Middleware { get; }
        private readonly ISystemDataManager _systemDataManager;

        public event EventHandler MiddlewareInitialized;

        internal MiddlewareManager(MwClient middleware, ISystemDataManager systemDataManager)
        {
            Middleware = middleware;
            _systemDataManager = systemDataManager;
        }

        public void Initialize()
        {
            // The client's reason becomes the exception message that the Optane tab later shows,
            // for example the missing file's path.
            if (!Middleware.Connect(out var reason))
            {
                throw new DataProviderNotFoundException(reason);
            }
            // Raised before the data is filled, so the listeners see the collections change.
            MiddlewareInitialized?.Invoke(this, EventArgs.Empty);
            Refresh();
        }

        public List<MwError> Execute(Dictionary<string, object> request)
        {
            // Refresh runs even after a refused request, so listeners see the collections refilled
            // either way.
            var errors = Middleware.Execute(request);
            Refresh();
            return errors;
        }

        public void Reboot()
        {
            Middleware.Reboot();
        }

        private void Refresh()
        {
            var systemData = _systemDataManager.SystemData;
            // Each refresh creates new Disk objects, so references kept from an earlier refresh
            // point to objects that are no longer in the collection.
            systemData.Disks.Clear();
            foreach (var disk in Middleware.Disks)
            {
                // SlowStatus must name a NgsaDiskValidStatusDomain member, such as TOO_FAST;
                // Enum.Parse throws on any other text.
                systemData.Disks.Add(new Disk
                {
                    Id = disk.Id,
                    IsSystemDisk = disk.IsSystemDisk,
                    IsOptane = disk.IsOptane,
                    DiskSlowStatus = (NgsaDiskValidStatusDomain)Enum.Parse(typeof(NgsaDiskValidStatusDomain), disk.SlowStatus)
                });
            }
            systemData.OptanesStatus.Clear();
            // Always exactly one entry. The comma-separated names "PreOS, CPU, OS, PCH" parse into
            // the combined flags with value 15.
            systemData.OptanesStatus.Add(new OptaneStatus
            {
                OptaneSupport = (OptaneSupportFlag)Enum.Parse(typeof(OptaneSupportFlag), Middleware.OptaneSupport),
                IsEnabled = Middleware.IsOptaneEnabled
            });
        }
    }
}
