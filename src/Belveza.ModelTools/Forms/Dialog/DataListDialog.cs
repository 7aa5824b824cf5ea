/*
 * COM-visible dialog contract that extends IDialog with a connection string, SQL text, filter
 * template, ID column, table name and grouping switch. It adds InitDataSource and read-only result
 * members.
 */
using Belveza.Forms.Attributes;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Belveza.Forms.Attributes
{
    [Guid("4CE13A11-A07D-4510-B229-E48A7834398E")]
    [ComVisible(true)]
    public interface IDataListDialog : IDialog
    {
        string ConnectionString { get; set; }
        string SQL { get; set; }
        string FilterTemplate { get; set; }
        string IDColumnName { get; set; }
        bool ShowGroupPanel { get; set; }
        object Result { get; }
        object[] ResultData { get; }
        object[] ResultNames { get; }
        string TableName { get; set; }
        void InitDataSource();
    }
}
