using System;
using System.Threading;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.CRE.Controls
{
    /// <summary>
    /// What a worker gets: the parameters given to <see cref="WaitProgress"/>.
    /// </summary>
    public class WorkerEventArgs : EventArgs
    {
        public WorkerEventArgs(object parameters)
        {
            Parameters = parameters;
        }

        public object Parameters { get; private set; }
    }

    public delegate void WorkerDelegate(object sender, WorkerEventArgs args);

    /// <summary>
    /// Runs a piece of work while the user waits (the wait cursor shows; the message names the work).
    /// </summary>
    public static class WaitProgress
    {
        public static void ShowDialog(WorkerDelegate worker, string message)
        {
            ShowDialog(worker, null, message, ApartmentState.STA);
        }

        public static void ShowDialog(WorkerDelegate worker, string message, ApartmentState apartmentState)
        {
            ShowDialog(worker, null, message, apartmentState);
        }

        public static void ShowDialog(WorkerDelegate worker, object parameters, string message, ApartmentState apartmentState)
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                worker(message, new WorkerEventArgs(parameters));
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }
    }

    /// <summary>
    /// Text cells whose column style gives a mask ("###-##-####"); the value is kept as typed.
    /// </summary>
    public class FormattedTextBoxGridCellModel : GridTextBoxCellModel
    {
        public FormattedTextBoxGridCellModel(GridModel grid)
            : base(grid)
        {
        }
    }
}
