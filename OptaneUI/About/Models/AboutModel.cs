using System;
using System.Collections.Generic;
using OptaneUI.About.Copyright;
using Utils;
using Utils.Interfaces;

namespace OptaneUI.About.Models
{
    public class AboutModel
    {
        private const int OFFICIAL_REVISION_NUMBER = 1000;

        private readonly IAssemblyHelper _assemblyHelper;

        public string Name => _assemblyHelper.AssemblyProduct;

        public string Copyright => _assemblyHelper.AssemblyCopyright;

        public string Company => _assemblyHelper.AssemblyCompany;

        public string Version => _assemblyHelper.AssemblyVersion;

        public bool IsDebug
        {
            get
            {
#if DEBUG
                return true;
#else
                return false;
#endif
            }
        }

        public bool IsUnofficial
        {
            get
            {
                // If debug then unofficial
                if (IsDebug) return true;

                if (!System.Version.TryParse(Version, out System.Version version))
                {
                    return true;
                }

                // If release, but revision is outside the official range then unofficial
                return !(version.Revision / OFFICIAL_REVISION_NUMBER == 1);
            }
        }

        public List<CopyrightNotice> CopyrightNotices =>
            new List<CopyrightNotice>
            {
                new CopyrightNotice("Hardcodet.Wpf.TaskbarNotification", "1.0.8", 2016, License.BSD3),
                new CopyrightNotice("log4net", 2015, License.Apache),
                new CopyrightNotice("NDesk.Options", 2008, License.MIT)
            };

        public AboutModel(IAssemblyHelper assemblyHelper)
        {
            _assemblyHelper = assemblyHelper;
        }

        public AboutModel() : this(AssemblyHelper.Instance)
        {
        }
    }
}
