using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace OptaneUI.About.Copyright
{
    public class CopyrightNotice
    {
        public string ComponentName { get; }

        public string Version { get; }

        public string Owner { get; }

        public uint Year { get; }

        public License License { get; }

        public string FullName => $"{ComponentName} {Version}";

        public string CopyrightString => $"Copyright © {Year} {Owner}";

        /// <summary>
        /// Uses only the values given; with no assembly name, nothing is loaded.
        /// </summary>
        public CopyrightNotice(string component, string owner, string version, uint year, License license) : this(null, component, owner, version, year, license)
        {
        }

        public CopyrightNotice(string assemblyName, uint year, License license) : this(assemblyName, null, null, null, year, license)
        {
        }

        public CopyrightNotice(string assemblyName, string version, uint year, License license) : this(assemblyName, null, null, version, year, license)
        {
        }


        private CopyrightNotice(string assemblyName, string componentName, string owner, string version, uint year, License license)
        {

            ComponentName = componentName;
            Version = version;
            Owner = owner;
            Year = year;
            License = license;

            // Without an assembly name the explicit values stand as given, even when they are
            // null.
            if (string.IsNullOrEmpty(assemblyName)) return;

            // The assembly is loaded during construction, so a name that cannot be resolved makes
            // the constructor throw.
            var location = Assembly.Load(assemblyName).Location;

            if (location == null) return;

            var info = FileVersionInfo.GetVersionInfo(location);

            if (string.IsNullOrEmpty(componentName))
            {
                ComponentName = string.IsNullOrWhiteSpace(info.ProductName)
                    ? Path.GetFileNameWithoutExtension(location)
                    : info.ProductName;
            }

            // This must run after the component name is settled, since the owner falls back to
            // that name when the company field is blank.
            if (string.IsNullOrEmpty(owner))
            {
                Owner = string.IsNullOrWhiteSpace(info.CompanyName) ? $"{ComponentName}" : info.CompanyName;
            }

            if (string.IsNullOrEmpty(version))
            {
                // The product version wins; the file version is used only when the product version
                // is blank or whitespace.
                Version = string.IsNullOrWhiteSpace(info.ProductVersion) ? info.FileVersion : info.ProductVersion;
            }
        }
    }

    public class License
    {
        public static readonly License Apache = new License("Apache License 2.0");
        public static readonly License BSD3 = new License("BSD 3-Clause Licence");
        public static readonly License CPOL = new License("The Code Project Open License (CPOL) 1.02");
        public static readonly License MIT = new License("MIT License");

        public string Name { get; }

        public License(string name)
        {
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
