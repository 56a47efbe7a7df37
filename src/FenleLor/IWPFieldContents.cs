using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FenleLor
{
    /// <summary>
    /// The field which OnFieldGetText asks to fill; a handler sets the field's data in StringValue.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("1C7DCE8F-8BF2-48B5-A275-BA20900C1F5F")]
    public interface IWPFieldContents
    {
        [DispId(1)]
        string StringValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
