using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MapInfoConverter.Tests
{
    // The tests that open Form1 or its dialogs run one at a time.
    [CollectionDefinition("UI", DisableParallelization = true)]
    public class UiCollection
    {
    }

    // Until disposed, answers every dialog that opens on this thread: the load dialog and the
    // about box through answer, then their OK button; a message box is closed and its text kept.
    sealed class Dialogs : IDisposable
    {
        readonly Timer timer = new Timer();
        public readonly List<string> Messages = new List<string>();

        public Dialogs(Action<Form> answer = null)
        {
            timer.Interval = 20;
            timer.Tick += delegate
            {
                foreach (Form open in new List<Form>(Ui.Open()))
                {
                    if (!open.Visible) continue;
                    if (open is Form3 || open is Form2)
                    {
                        answer?.Invoke(open);
                        Ui.Find<Button>(open, "buttonOk").PerformClick();
                    }
                    else if (open.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                        open.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    static class Ui
    {
        public const string Header = "Version 300\r\nDelimiter \",\"\r\nColumns 3\r\n  Name Char(50)\r\n  Type Char(30)\r\n  Num Integer\r\nData\r\n\r\n";

        // Writes a mif (and its mid, unless mid is null) in code page 1251 and gives the mif's path.
        public static string WriteMap(string mif, string mid)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "map.mif");
            File.WriteAllText(path, mif, Encoding.GetEncoding(1251));
            if (mid != null) File.WriteAllText(Path.ChangeExtension(path, "mid"), mid, Encoding.GetEncoding(1251));
            return path;
        }

        public static Form1 ShowForm1()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        // Runs LoadMap as the menu does, the dialogs answered as Dialogs does; gives back the
        // texts of the message boxes shown.
        public static List<string> Load(Form1 form, string path, Action<Form> answer = null)
        {
            using (Dialogs dialogs = new Dialogs(answer))
            {
                form.LoadMap(path);
                return dialogs.Messages;
            }
        }

        public static IEnumerable<Form> Open()
        {
            foreach (Form open in Application.OpenForms) yield return open;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }
    }
}
