using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrontOffice.Tests
{
    /// <summary>
    /// Drives the program as a user would: starts it once against the SQL Server replacement,
    /// clicks menu entries and buttons, and answers the windows they open.
    /// </summary>
    static class Ui
    {
        static frmmdifo main;

        public static frmmdifo Main()
        {
            if (main == null || main.IsDisposed)
            {
                if (global.objmain == null) Program.Start();
                main = new frmmdifo();
                main.Show();
                Application.DoEvents();
            }
            global.ConnectionOpen();
            return main;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Runs the action; each window it opens is handed to answer (which may close it) and
        /// its caption is returned in order. Windows other than main window children left open are closed at the end.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> answer = null)
        {
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            List<string> opened = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            EventHandler sweep = (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!seen.Add(f)) continue;
                    opened.Add(f.Text);
                    if (answer != null) answer(f);
                    else if (f.Modal) f.Close();
                }
            };
            timer.Tick += sweep;
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
                sweep(null, null);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !seen.Contains(f) && !f.IsMdiChild).ToList())
                f.Close();
            return opened;
        }

        public static void Click(Form owner, string item)
        {
            Field<ToolStripMenuItem>(owner, item).PerformClick();
        }

        static SqlCommand Command(string sql, object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, global.conn);
            for (int k = 0; k < values.Length; k++)
                cmd.Parameters.AddWithValue("@p" + k, values[k] ?? DBNull.Value);
            return cmd;
        }

        public static void Sql(string sql, params object[] values)
        {
            Command(sql, values).ExecuteNonQuery();
        }

        public static string Scalar(string sql, params object[] values)
        {
            return Convert.ToString(Command(sql, values).ExecuteScalar());
        }
    }
}
