using System;

namespace System.Drawing
{
    [AttributeUsage(AttributeTargets.Assembly)]
    internal class BitmapSuffixInSatelliteAssemblyAttribute : Attribute
    {
        public BitmapSuffixInSatelliteAssemblyAttribute()
        {
        }
    }
}
