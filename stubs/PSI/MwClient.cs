// Stand-in for the storage driver's middleware service, which a real machine runs and which cannot be
// had here. It reads the machine from a system description file (system.xml beside the program, or a
// given path) and executes requests against that description in memory; a restart is only counted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PSI
{
    public class MwClient
    {
        private readonly string _systemFile;

        /// <summary>
        /// Volume id to the id of the disk that holds it.
        /// </summary>
        private Dictionary<uint, uint> _volumes;

        public List<MwDisk> Disks { get; private set; }

        /// <summary>
        /// The OptaneSupportFlag names that the machine supports, comma separated.
        /// </summary>
        public string OptaneSupport { get; private set; }

        public bool IsOptaneEnabled { get; private set; }

        public int RebootCount { get; private set; }

        public MwClient() : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "system.xml"))
        {
        }

        public MwClient(string systemFile)
        {
            _systemFile = systemFile;
        }

        /// <summary>
        /// Reads the system file; without one there is no data provider, and reason says why.
        /// </summary>
        public bool Connect(out string reason)
        {
            reason = null;
            if (!File.Exists(_systemFile))
            {
                reason = "no system description at " + _systemFile;
                return false;
            }
            var system = XElement.Load(_systemFile);
            Disks = system.Elements("disk").Select(d => new MwDisk((uint)d.Attribute("id"), (bool)d.Attribute("system"),
                (bool)d.Attribute("optane"), (string)d.Attribute("status"))).ToList();
            _volumes = system.Elements("volume").ToDictionary(v => (uint)v.Attribute("id"), v => (uint)v.Attribute("disk"));
            OptaneSupport = (string)system.Element("optane").Attribute("support");
            IsOptaneEnabled = (bool)system.Element("optane").Attribute("enabled");
            return true;
        }

        /// <summary>
        /// Runs one request ("name" and its parameters); an empty list means it was done.
        /// </summary>
        public List<MwError> Execute(Dictionary<string, object> request)
        {
            var error = Disks == null ? new MwError(1, "NotConnected", "The middleware is not started.") : Run(request);
            return error == null ? new List<MwError>() : new List<MwError> { error };
        }

        public void Reboot()
        {
            RebootCount++;
        }

        private MwError Run(Dictionary<string, object> request)
        {
            request.TryGetValue("name", out var name);
            switch (name as string)
            {
                case "VOLUME_REBUILD":
                    var volume = Convert.ToUInt32(Parameter(request, "volume"));
                    var target = FindDisk(request, "disk");
                    if (!_volumes.ContainsKey(volume)) return UnknownId("volume", request);
                    if (target == null) return UnknownId("disk", request);
                    if (target.IsOptane) return InvalidState("Disk " + target.Id + " is an Optane module and cannot hold a volume.");
                    _volumes[volume] = target.Id;
                    return null;
                case "NGSA_ENABLE":
                    var module = FindDisk(request, "module");
                    var data = FindDisk(request, "disk");
                    if (module == null) return UnknownId("module", request);
                    if (data == null) return UnknownId("disk", request);
                    if (!module.IsOptane || data.IsOptane) return InvalidState("Disk " + module.Id + " cannot accelerate disk " + data.Id + ".");
                    if (IsOptaneEnabled) return InvalidState("Optane memory is already on.");
                    IsOptaneEnabled = true;
                    return null;
                case "NGSA_DISABLE":
                    if (!IsOptaneEnabled) return InvalidState("Optane memory is already off.");
                    IsOptaneEnabled = false;
                    return null;
                default:
                    return new MwError(2, "UnknownRequest", "Unknown request: " + name);
            }
        }

        private static object Parameter(Dictionary<string, object> request, string key)
        {
            request.TryGetValue(key, out var value);
            return value;
        }

        private MwDisk FindDisk(Dictionary<string, object> request, string key)
        {
            return Disks.FirstOrDefault(d => d.Id == Convert.ToUInt32(Parameter(request, key)));
        }

        private static MwError UnknownId(string key, Dictionary<string, object> request)
        {
            return new MwError(3, "UnknownId", "Unknown " + key + ": " + Parameter(request, key));
        }

        private static MwError InvalidState(string message)
        {
            return new MwError(4, "InvalidState", message);
        }
    }
}
