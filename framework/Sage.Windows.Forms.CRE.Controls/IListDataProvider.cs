using System;
using System.Data;

namespace Sage.Windows.Forms.CRE.Controls
{
    /// <summary>
    /// The list a combo box drops down: its rows, the column whose value the box takes, and the column it shows.
    /// </summary>
    public interface IListDataProvider
    {
        DataTable GridDataSource { get; }

        string ValueMember { get; }

        string DisplayMember { get; }

        event EventHandler DataSourceRequeried;

        /// <summary>
        /// Reads the list again.
        /// </summary>
        void Requery();
    }
}
