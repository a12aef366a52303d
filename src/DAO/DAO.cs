/*
 * Declares the flag and option enums used when calling DAO, plus the COM coclass wrappers for
 * table definitions and users. Each wrapper is a ComImport class with no managed body: the runtime
 * creates the COM object from the class Guid, and every extern method is forwarded to that object
 * through the interface it implements. Enum values cross the COM boundary as plain integers inside
 * the VARIANT-typed object parameters, so an enum value and its raw number are passed the same
 * way.
 */
namespace DAO
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Bit flags that can be combined with bitwise OR, for example dbReadOnly | dbSeeChanges gives
    /// 4 | 0x200 = 0x204. The result is typically passed as the Options argument of OpenRecordset.
    /// </summary>
    public enum RecordsetOptionEnum
    {
        dbDenyWrite = 1,
        dbDenyRead = 2,
        dbReadOnly = 4,
        dbAppendOnly = 8,
        dbInconsistent = 0x10,
        dbConsistent = 0x20,
        dbSQLPassThrough = 0x40,
        dbFailOnError = 0x80,
        dbForwardOnly = 0x100,
        dbSeeChanges = 0x200,
        dbRunAsync = 0x400,
        dbExecDirect = 0x800
    }

    /// <summary>
    /// Each value has its own bit, but it goes in the single Type argument of OpenRecordset,
    /// separate from the option flags above.
    /// </summary>
    public enum RecordsetTypeEnum
    {
        dbOpenTable = 1,
        dbOpenDynaset = 2,
        dbOpenSnapshot = 4,
        dbOpenForwardOnly = 8,
        dbOpenDynamic = 0x10
    }

    /// <summary>
    /// Flags for a relation's attributes. Cascading both ways is dbRelationUpdateCascade |
    /// dbRelationDeleteCascade = 0x100 | 0x1000 = 0x1100.
    /// </summary>
    public enum RelationAttributeEnum
    {
        dbRelationUnique = 1,
        dbRelationDontEnforce = 2,
        dbRelationInherited = 4,
        dbRelationUpdateCascade = 0x100,
        dbRelationDeleteCascade = 0x1000,
        dbRelationLeft = 0x1000000,
        dbRelationRight = 0x2000000
    }

    public enum ReplicaTypeEnum
    {
        dbRepMakeReadOnly = 2,
        dbRepMakePartial = 1
    }

    /// <summary>
    /// These are option identifiers, not flags. The values run almost consecutively (0x39, 0x3a,
    /// 0x3b, 60, 0x3d…), so OR-ing two of them produces a different identifier instead of a
    /// combination.
    /// </summary>
    public enum SetOptionEnum
    {
        dbPageTimeout = 6,
        dbLockRetry = 0x39,
        dbMaxBufferSize = 8,
        dbUserCommitSync = 0x3a,
        dbImplicitCommitSync = 0x3b,
        dbExclusiveAsyncDelay = 60,
        dbSharedAsyncDelay = 0x3d,
        dbMaxLocksPerFile = 0x3e,
        dbLockDelay = 0x3f,
        dbRecycleLVs = 0x41,
        dbFlushTransactionTimeout = 0x42
    }

    public enum SynchronizeTypeEnum
    {
        dbRepExportChanges = 1,
        dbRepImportChanges = 2,
        dbRepImpExpChanges = 4,
        dbRepSyncInternet = 0x10
    }

    public enum TableDefAttributeEnum
    {
        dbAttachExclusive = 0x10000,
        dbAttachSavePWD = 0x20000,
        /// <summary>
        /// Negative, so the sign bit is set. Test it with a bitwise AND against the attributes
        /// rather than with a numeric comparison such as "greater than zero".
        /// </summary>
        dbSystemObject = -2147483646,
        dbAttachedTable = 0x40000000,
        dbAttachedODBC = 0x20000000,
        dbHiddenObject = 1
    }

    /// <summary>
    /// Creating this class with new instantiates the COM coclass identified by the Guid.
    /// DefaultMember("Fields") makes late-bound default access resolve to the Fields collection.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed), DefaultMember("Fields"), Guid("00000013-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None)]
    public class TableDefClass : _TableDef, TableDef
    {
        /// <summary>
        /// Both arguments are marshaled as VARIANTs. If either is omitted from C#, Missing is
        /// passed, so the COM side treats it as not supplied and uses its own default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030012)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Recordset OpenRecordset([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Options);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030013)]
        public virtual extern void RefreshLink();
        /// <summary>
        /// Name, Type and Size are all optional VARIANTs, so a field can be created first and its
        /// properties set later.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030014)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Field CreateField([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Size);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030015)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Index CreateIndex([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030016)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Property CreateProperty([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DDL);
    }

    /// <summary>
    /// Bit flags, so criteria can be combined with OR in the same way as the recordset options.
    /// </summary>
    public enum UpdateCriteriaEnum
    {
        dbCriteriaKey = 1,
        dbCriteriaModValues = 2,
        dbCriteriaAllCols = 4,
        dbCriteriaTimestamp = 8,
        dbCriteriaDeleteInsert = 0x10,
        dbCriteriaUpdate = 0x20
    }

    /// <summary>
    /// dbUpdateBatch is 4 rather than 3 because the values are single bits.
    /// </summary>
    public enum UpdateTypeEnum
    {
        dbUpdateBatch = 4,
        dbUpdateRegular = 1,
        dbUpdateCurrentRecord = 2
    }

    /// <summary>
    /// Default member is Groups, so late-bound default indexing on a user goes to its group
    /// collection.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed), ClassInterface(ClassInterfaceType.None), Guid("00000017-0000-0010-8000-00AA006D2EA4"), DefaultMember("Groups")]
    public class UserClass : _User, User
    {
        /// <summary>
        /// The old password comes first and the new one second. Both are marshaled as BSTRs, and
        /// swapping them changes which password is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        public virtual extern void NewPassword([In, MarshalAs(UnmanagedType.BStr)] string bstrOld, [In, MarshalAs(UnmanagedType.BStr)] string bstrNew);
        /// <summary>
        /// Both arguments are optional VARIANTs; omitting them passes Missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Group CreateGroup([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PID);
    }
}
