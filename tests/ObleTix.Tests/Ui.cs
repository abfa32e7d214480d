using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ObleTix.Tests
{
    /// <summary>
    /// Drives the forms as a user would: reads their controls, and answers the windows that open
    /// on the way (message boxes, file dialogs, the program's own dialogs) from a timer.
    /// </summary>
    static class Ui
    {
        /// <summary>A control or other private member of a form, by its name.</summary>
        public static T Get<T>(object form, string name)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) return (T)field.GetValue(form);
            }
            throw new ArgumentException(name);
        }

        /// <summary>Types text into a cell of a grid, as into the new row, and leaves the cell.</summary>
        public static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Application.DoEvents();
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>Presses a key in a grid, in the cell being edited when there is one.</summary>
        public static void Press(DataGridView grid, Keys key)
        {
            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid.EditingControl ?? grid, new object[] { key });
            Application.DoEvents();
        }

        /// <summary>Clicks the middle of a cell of a grid with the left button.</summary>
        public static void Click(DataGridView grid, string column, int row)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { mouse });
            Application.DoEvents();
        }

        /// <summary>Right-clicks a cell of a grid.</summary>
        public static void RightClick(DataGridView grid, int column, int row)
        {
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
            typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(column, row, 5, 5, mouse) });
        }

        /// <summary>
        /// Runs action; each step answers the next modal window that opens, in order. A window
        /// that opens after the steps are used up is cancelled and fails the call.
        /// </summary>
        public static void Answer(Action action, params Action<Form>[] steps)
        {
            int next = 0;
            Form answered = null;
            string unexpected = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (top == null || top == answered) return;
                answered = top;
                if (next < steps.Length)
                {
                    // Run outside the tick, so that the timer answers the windows the step opens.
                    Action<Form> step = steps[next++];
                    top.BeginInvoke((MethodInvoker)delegate { step(top); });
                }
                else
                {
                    unexpected = top.Text + " " + MessageText(top);
                    top.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (unexpected != null) throw new Exception("Unexpected window: " + unexpected);
            if (next < steps.Length) throw new Exception("Only " + next + " of " + steps.Length + " windows opened.");
        }

        /// <summary>The text of a message box, "" for other windows.</summary>
        public static string MessageText(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? "" : (string)text.GetValue(form);
        }

        /// <summary>Closes a message box with result and hands its text to seen.</summary>
        public static Action<Form> Message(DialogResult result, Action<string> seen = null)
        {
            return form =>
            {
                if (seen != null) seen(MessageText(form));
                form.DialogResult = result;
            };
        }

        /// <summary>Types fileName into a file dialog and presses its open or save button; null cancels it.</summary>
        public static Action<Form> File(string fileName)
        {
            return form =>
            {
                object dialog = Get<object>(form, "owner");
                if (fileName == null)
                {
                    Get<Button>(dialog, "cancelButton").PerformClick();
                    return;
                }
                Get<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }
    }
}
