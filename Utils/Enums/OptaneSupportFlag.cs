using System;

namespace Utils.Enums
{
    /// <summary>
    /// Parts of the machine that support Optane memory; all four are needed.
    /// </summary>
    [Flags]
    public enum OptaneSupportFlag
    {
        None = 0,
        PreOS = 1,
        CPU = 2,
        OS = 4,
        PCH = 8
    }
}
