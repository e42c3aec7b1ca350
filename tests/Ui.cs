using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LCD_Image_Converter.Tests
{
    /// <summary>
    /// Drives a real, shown frmMDI on one UI thread, the way a user's actions reach it: menu items
    /// and buttons are clicked, tool buttons and the grid get their own events, and modal dialogs
    /// are answered from a timer. Private state is read by reflection.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        static Thread thread;
        static Control invoker;
        static Exception uiError;
        protected readonly frmMDI Form;

        protected Ui()
        {
            if (thread == null || !thread.IsAlive)
            {
                var ready = new ManualResetEvent(false);
                thread = new Thread(() => { Application.ThreadException += (s, e) => uiError = e.Exception; invoker = new Control(); invoker.CreateControl(); ready.Set(); Application.Run(); });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            Form = Run(() => { var f = new frmMDI(); f.Show(); return f; });
        }

        public void Dispose()
        {
            if (thread.IsAlive) Run(() => { if (!Form.IsDisposed) Form.Close(); });
        }

        protected static void Run(Action a)
        {
            Exception error = null;
            invoker.Invoke((Action)(() => { try { a(); } catch (Exception e) { error = e; } }));
            error = error ?? uiError; uiError = null;
            if (error != null) throw new Exception("On the UI thread: " + error.Message, error);
        }

        protected static T Run<T>(Func<T> f)
        {
            T r = default(T);
            Run(() => { r = f(); });
            return r;
        }

        protected static bool UiEnded(int ms) { return thread.Join(ms); }

        // --- the form's own members ---
        protected T Get<T>(string name)
        {
            return Run(() => (T)typeof(frmMDI).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form));
        }

        protected void Set(string name, object value)
        {
            Run(() => typeof(frmMDI).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(Form, value));
        }

        protected void Click(string item)
        {
            object c = Get<object>(item);
            Run(() => { if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick(); });
        }

        protected static void Raise(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        /// <summary>Pushes toolBar1's button at this index, as toolBar1_ButtonClick reads it.</summary>
        protected void Tool(int index)
        {
            var bar = Get<ToolBar>("toolBar1");
            Run(() => Raise(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons[index])));
        }

        /// <summary>Mouse events on a control, in its own pixels (for pan1: grid cell * Mass).</summary>
        protected void Mouse(string control, string evnt, MouseButtons b, int x, int y)
        {
            var c = Get<Control>(control);
            Run(() => Raise(c, "OnMouse" + evnt, new MouseEventArgs(b, 1, x, y, 0)));
        }

        /// <summary>Press, drag and release on pan1 from cell (x1,y1) to cell (x2,y2).</summary>
        protected void Drag(int x1, int y1, int x2, int y2, MouseButtons b = MouseButtons.Left)
        {
            int m = Get<byte>("Mass");
            Mouse("pan1", "Down", b, x1 * m + 1, y1 * m + 1);
            Mouse("pan1", "Move", b, x2 * m + 1, y2 * m + 1);
            Mouse("pan1", "Up", b, x2 * m + 1, y2 * m + 1);
        }

        /// <summary>A click on one grid cell.</summary>
        protected void Cell(int x, int y, MouseButtons b = MouseButtons.Left) { Drag(x, y, x, y, b); }

        protected Bitmap Canvas { get { return Run(() => new Bitmap(Get<Bitmap>("TrueSize"))); } }

        /// <summary>True for a set (non-empty) cell colour: neither transparent nor white.</summary>
        protected static bool IsInk(Color c) { return c.A != 0 && c.ToArgb() != Color.White.ToArgb(); }

        protected bool IsInk(int x, int y) { return IsInk(Run(() => Get<Bitmap>("TrueSize").GetPixel(x, y))); }

        // --- modal dialogs, answered from a timer while they run ---
        /// <summary>Arms a timer that answers the next modal dialog; call it before the click.</summary>
        protected static void OnDialog(Action<Form> answer)
        {
            Run(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                timer.Tick += (s, e) =>
                {
                    var dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (dlg == null) return;
                    timer.Stop(); timer.Dispose();
                    answer(dlg);
                };
                timer.Start();
            });
        }

        protected static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                var t = c as T;
                if (t != null && (match == null || match(t))) return t;
                var inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>File > New: types the width and height into the size dialog, ticks anchor 1..9 if given, and clicks OK.</summary>
        protected void New(object w, object h, int anchor = -1, Action<Form> next = null)
        {
            OnDialog(dlg =>
            {
                var boxes = dlg.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = w.ToString(); boxes[1].Text = h.ToString();
                if (anchor >= 0) Find<RadioButton>(dlg, r => r.Name == "radioButton" + anchor).Checked = true;
                if (next != null) OnDialog(next);
                Ok(dlg);
            });
            Click("btnNew");
        }

        /// <summary>Types a path into a file dialog's name box and clicks its Open/Save button.</summary>
        protected static Action<Form> FileName(string path)
        {
            return dlg =>
            {
                Find<ComboBox>(dlg, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(dlg, b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
            };
        }

        /// <summary>Clicks a dialog's OK button.</summary>
        protected static readonly Action<Form> Ok = dlg => Find<Button>(dlg, b => b.Text.Replace("&", "") == "OK").PerformClick();

        /// <summary>Answers a message box, keeping its text.</summary>
        protected static Action<Form> Message(Action<string> text)
        {
            return dlg =>
            {
                var f = dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                text(f != null ? (string)f.GetValue(dlg) : dlg.Text);
                dlg.Close();
            };
        }

        /// <summary>The Intel HEX records before the end record, as bytes; each count, running address and checksum checked.</summary>
        protected static byte[][] HexRecords(string text)
        {
            var lines = text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(":00000001FF", lines.Last());
            int address = 0;
            return lines.Take(lines.Length - 1).Select(l =>
            {
                var b = Enumerable.Range(0, l.Length / 2).Select(i => Convert.ToByte(l.Substring(1 + 2 * i, 2), 16)).ToArray();
                Assert.Equal(b[0] + 5, b.Length);
                Assert.Equal(address, b[1] * 256 + b[2]);
                Assert.Equal(0, b.Sum(x => x) % 256);
                address += b[0];
                return b;
            }).ToArray();
        }

        protected static string TempFile(string ext)
        {
            return System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }
    }
}
