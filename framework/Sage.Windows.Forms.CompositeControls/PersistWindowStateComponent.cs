/*
 * Saves a form's normal bounds and window state to a per-user text file when the form closes, and
 * applies them when it next loads, once Form is set and PersistenceEnabled is true. The file holds
 * one line, "x,y,width,height,state", which Save writes and Restore splits back, so both must keep
 * the same field order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Sage.Windows.Forms.CompositeControls
{
    /// <summary>
    /// Keeps a form's place, size and state between runs, in the user's settings folder under <see cref="SettingsFolderName"/>.
    /// </summary>
    public class PersistWindowStateComponent : Component
    {
        private Form _form;

        public PersistWindowStateComponent(IContainer container)
        {
            container.Add(this);
        }

        public bool PersistenceEnabled { get; set; }

        public string SettingsFolderName { get; set; }

        public Form Form
        {
            get { return _form; }
            // Hooks Load to Restore and FormClosing to Save; each set adds another pair of
            // handlers.
            set
            {
                _form = value;
                _form.Load += delegate { Restore(); };
                _form.FormClosing += delegate { Save(); };
            }
        }

        private string SettingsFile
        {
            // A null SettingsFolderName gives an empty segment, so the file sits directly under
            // the Sage folder.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sage", SettingsFolderName ?? "", "WindowState.txt"); }
        }

        private void Restore()
        {
            if (!PersistenceEnabled || !File.Exists(SettingsFile))
            {
                return;
            }
            string[] values = File.ReadAllText(SettingsFile).Split(',');
            Rectangle bounds = new Rectangle(int.Parse(values[0]), int.Parse(values[1]), int.Parse(values[2]), int.Parse(values[3]));
            // Bounds that miss the working area of the nearest screen are skipped, so the form
            // does not open out of sight; the saved state is still applied.
            if (Screen.FromRectangle(bounds).WorkingArea.IntersectsWith(bounds))
            {
                _form.StartPosition = FormStartPosition.Manual;
                _form.Bounds = bounds;
            }
            _form.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), values[4]);
        }

        private void Save()
        {
            if (!PersistenceEnabled)
            {
                return;
            }
            // A maximized or minimized form saves RestoreBounds, its normal-size rectangle.
            // Minimized is saved as Normal, so the form never reopens minimized.
            Rectangle bounds = _form.WindowState == FormWindowState.Normal ? _form.Bounds : _form.RestoreBounds;
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllText(SettingsFile, string.Format("{0},{1},{2},{3},{4}", bounds.X, bounds.Y, bounds.Width, bounds.Height, _form.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : _form.WindowState));
        }
    }
}
