// Stand-in for the DllExport attribute of the UnmanagedExports build package: no unmanaged export is produced.
using System;
using System.Runtime.InteropServices;

namespace RGiesecke.DllExport
{
    public class DllExportAttribute : Attribute
    {
        /// <summary>
        /// exportName is dropped here, while the real attribute exports under it.
        /// </summary>
        public DllExportAttribute(string exportName)
        {
        }

        public CallingConvention CallingConvention { get; set; }
    }
}
