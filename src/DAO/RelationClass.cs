/*
 * Wraps the COM relation coclass, creating it from its Guid and forwarding CreateField to the
 * native object through the Relation interface.
 */
namespace DAO
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember("Fields") makes late-bound default access on a relation resolve to its Fields
    /// collection.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("00000019-0000-0010-8000-00AA006D2EA4"), DefaultMember("Fields"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
    public class RelationClass : _Relation, Relation
    {
        /// <summary>
        /// All three arguments are optional VARIANTs; omitting any of them passes Missing to the
        /// COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Field CreateField([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Size);
    }
}
