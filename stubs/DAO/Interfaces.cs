// Stand-in for the DAO type library's interfaces (Microsoft DAO engine, COM), which no package
// serves: only the interfaces that TableDefClass, UserClass and RelationClass name, with only
// the members those classes implement. The COM objects themselves are not available here.
namespace DAO
{
    using System.Runtime.InteropServices;

    public interface _Collection
    {
    }

    public interface _DynaCollection : _Collection
    {
    }

    public interface Recordset
    {
    }

    public interface Field
    {
    }

    public interface Index
    {
    }

    public interface Property
    {
    }

    public interface Group
    {
    }

    public interface _TableDef
    {
        Recordset OpenRecordset([In, Optional] object Type, [In, Optional] object Options);
        void RefreshLink();
        Field CreateField([In, Optional] object Name, [In, Optional] object Type, [In, Optional] object Size);
        Index CreateIndex([In, Optional] object Name);
        Property CreateProperty([In, Optional] object Name, [In, Optional] object Type, [In, Optional] object Value, [In, Optional] object DDL);
    }

    public interface TableDef : _TableDef
    {
    }

    public interface _User
    {
        void NewPassword(string bstrOld, string bstrNew);
        Group CreateGroup([In, Optional] object Name, [In, Optional] object PID);
    }

    public interface User : _User
    {
    }

    public interface _Relation
    {
        Field CreateField([In, Optional] object Name, [In, Optional] object Type, [In, Optional] object Size);
    }

    public interface Relation : _Relation
    {
    }
}
