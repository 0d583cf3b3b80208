// Stand-in for the maker's attachments component (Sage.Attachments.AttachmentsManagedUI): a plain dialog that edits a
// record's notes and file links.
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace Sage.Attachments
{
    /// <summary>
    /// The notes and file links of a record: a dialog to edit them, modal to the given window.
    /// </summary>
    public class AttachmentsManagedUI
    {
        public string Notes { get; set; }

        /// <summary>
        /// The file links (strings).
        /// </summary>
        public ArrayList Links { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Whether the last dialog changed the notes or links.
        /// </summary>
        public bool HasNotesOrFileLinksChanged { get; private set; }

        public void LaunchAttachmentsDialog(IntPtr owner, string title)
        {
            HasNotesOrFileLinksChanged = false;
            string links = string.Join(Environment.NewLine, (Links ?? new ArrayList()).Cast<object>());
            using (var form = new Form { Text = title, Width = 400, Height = 300, StartPosition = FormStartPosition.CenterParent })
            {
                var notes = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = Notes ?? "", ReadOnly = ReadOnly };
                var files = new TextBox { Multiline = true, Dock = DockStyle.Bottom, Height = 80, Text = links, ReadOnly = ReadOnly };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(notes);
                form.Controls.Add(files);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(owner == IntPtr.Zero ? null : new Owner(owner)) != DialogResult.OK || ReadOnly)
                    return;
                HasNotesOrFileLinksChanged = notes.Text != (Notes ?? "") || files.Text != links;
                Notes = notes.Text;
                Links = new ArrayList(files.Lines.Where(l => l.Length > 0).ToArray());
            }
        }

        private class Owner : IWin32Window
        {
            public Owner(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
