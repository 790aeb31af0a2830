/*
 * Static program state and helpers over the shared Npgsql connection cn, which is inherited from
 * PELDERIX.Global.Public. CreateConnetion opens that connection from the "Sobctdhdh" connection
 * string, and CreatePublic reads the language, the culture and the report folder. Query and Texts
 * run parameterised SQL (@p0, @p1...) through Sql.SQLRetrieve. Message, Options and Security read
 * through them, so the connection must be open before InitMessage, a login or an option lookup.
 * Message caches one system's texts, while Options queries again on every call. Security fills
 * Session, which AddStb then shows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Npgsql;

namespace FA.Global
{
    public class Public : PELDERIX.Global.Public
    {
        /// <summary>
        /// Set only by CreatePublic. FAForm checks it before setting captions.
        /// </summary>
        public static bool isRun;
        public static string M_LAN, SysID, Rpts_Path;
        public static CultureInfo ci;

        public static void CreateConnetion()
        {
            cn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Sobctdhdh"].ConnectionString);
            cn.Open();
        }

        public static void CreatePublic()
        {
            isRun = true;
            M_LAN = ConfigurationManager.AppSettings["M_LAN"];
            ci = new CultureInfo(ConfigurationManager.AppSettings["Culture"]);
            // Ends with a separator, so a file name can be appended directly, as in Rpts_Path +
            // "x.rpt".
            Rpts_Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports") + Path.DirectorySeparatorChar;
        }

        public static void CloseConnection()
        {
            cn.Close();
        }

        public static void PrintError(Exception error)
        {
            MessageBox.Show(error.Message, SysID, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static int Get_Int(object value)
        {
            // Null, DBNull and "" all give 0. Any other value goes to Convert.ToInt32, which
            // throws on text that is not a number.
            return Get_String(value) == "" ? 0 : Convert.ToInt32(value);
        }

        // Adds a status bar showing the user; returns its content panel.
        public static StatusBarPanel AddStb(System.Windows.Forms.Form form)
        {
            StatusBar bar = new StatusBar { ShowPanels = true };
            // Panel 0 takes Session.UserName at the time of the call, so the login must come
            // first. The returned panel springs to fill the rest of the bar.
            bar.Panels.Add(new StatusBarPanel { Text = Session.UserName, AutoSize = StatusBarPanelAutoSize.Contents });
            StatusBarPanel content = new StatusBarPanel { AutoSize = StatusBarPanelAutoSize.Spring };
            bar.Panels.Add(content);
            form.Controls.Add(bar);
            return content;
        }

        internal static DataTable Query(string sql, params object[] values)
        {
            DataSet ds = new DataSet();
            PELDERIX.Global.Sql.SQLRetrieve(cn, sql, "Table", ref ds, values);
            // Returns only the first table, the one that SQLRetrieve filled as "Table".
            return ds.Tables[0];
        }

        // The first column of each row, with its text in the user's language.
        internal static Dictionary<string, string> Texts(string sql, params object[] values)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>();
            // The M_LAN value "V" reads column text, and any other value reads text2. A later row
            // with the same key overwrites an earlier one.
            foreach (DataRow row in Query(sql, values).Rows)
                texts[Get_String(row[0])] = Get_String(row[M_LAN == "V" ? "text" : "text2"]);
            return texts;
        }
    }

    public class Session
    {
        public static string UserName, DfUnit;
    }

    public class Message
    {
        static Dictionary<string, string> texts;

        public static void InitMessage(string sysID)
        {
            // Loaded once into the cache that Str reads, so this must run after the connection
            // opens and before any Str or caption lookup.
            texts = Load(sysID);
        }

        // The messages of sysID by id, in the user's language.
        internal static Dictionary<string, string> Load(string sysID)
        {
            return Public.Texts("SELECT id, text, text2 FROM messages WHERE sysid = @p0", sysID);
        }

        public static string Str(string id)
        {
            // An unknown id throws KeyNotFoundException.
            return texts[id];
        }
    }

    public class Options
    {
        public static string Str(string name)
        {
            // Queries the database on every call, without a cache. A name with no row throws
            // KeyNotFoundException.
            return Public.Texts("SELECT name, text, text2 FROM options WHERE name = @p0", name)[name];
        }
    }

    public class Security
    {
        // Asks for a user and password until they match a row of users; false on Cancel.
        public static bool isLogin()
        {
            TextBox user = new TextBox { Location = new Point(100, 10), Width = 150 };
            TextBox password = new TextBox { Location = new Point(100, 38), Width = 150, UseSystemPasswordChar = true };
            Button ok = new Button { Text = "OK", Location = new Point(90, 68), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Location = new Point(175, 68), DialogResult = DialogResult.Cancel };
            using (System.Windows.Forms.Form login = new System.Windows.Forms.Form
            {
                Name = "frmLogin", Text = "Login", ClientSize = new Size(260, 100), AcceptButton = ok, CancelButton = cancel,
                FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen
            })
            {
                login.Controls.AddRange(new Control[] { new Label { Text = "User", Location = new Point(10, 13), Width = 85 }, user,
                                                        new Label { Text = "Password", Location = new Point(10, 41), Width = 85 }, password, ok, cancel });
                // After a failed match the dialog shows again with the typed text kept. Only OK
                // (or Enter) runs the query, and the typed password is hashed with md5 by the
                // server before the comparison.
                while (login.ShowDialog() == DialogResult.OK)
                {
                    DataTable found = Public.Query("SELECT user_name, df_unit FROM users WHERE user_name = @p0 AND password = md5(@p1)",
                                                   user.Text, password.Text);
                    if (found.Rows.Count > 0)
                    {
                        // The first matching row fills Session, taking the user name as stored
                        // rather than as typed.
                        Session.UserName = Public.Get_String(found.Rows[0]["user_name"]);
                        Session.DfUnit = Public.Get_String(found.Rows[0]["df_unit"]);
                        return true;
                    }
                    MessageBox.Show(login, Options.Str("m_login"), login.Text);
                }
                return false;
            }
        }
    }
}
