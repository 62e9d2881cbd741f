/*
 * Shows recorded calls in a read-only grid and appends new calls to cydavia.db in the program's
 * base directory. Each operation opens and disposes its own connection through OpenDb. OpenDb
 * first creates the calllog and contacts tables if they are missing, so a fresh install needs no
 * setup. Contacts uses the same helper.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace VALSATEC
{
    /// <summary>
    /// 通话记录窗口；记录与联系人保存在程序目录的 SQLite 文件中
    /// </summary>
    public partial class CallLog : Form
    {
        public CallLog()
        {
            InitializeComponent();
        }

        private void CallLog_Load(object sender, EventArgs e)
        {
            // The list comes out newest first because id is an INTEGER PRIMARY KEY. When an insert
            // omits it, as UpdateSqlite does, SQLite fills it with one more than the largest id.
            using (SqliteConnection conn = OpenDb())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter("SELECT time AS 时间, number AS 号码, direction AS 类型 FROM calllog ORDER BY id DESC", conn))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                dataGridView_log.DataSource = table;
            }
        }

        /// <summary>
        /// 添加一条通话记录
        /// </summary>
        public static void UpdateSqlite(string time, string number, string direction)
        {
            using (SqliteConnection conn = OpenDb())
            using (SqliteCommand cmd = new SqliteCommand("INSERT INTO calllog (time, number, direction) VALUES (@time, @number, @direction)", conn))
            {
                cmd.Parameters.AddWithValue("@time", time);
                cmd.Parameters.AddWithValue("@number", number);
                cmd.Parameters.AddWithValue("@direction", direction);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 打开程序目录的 cydavia.db，缺少的表随之创建
        /// </summary>
        internal static SqliteConnection OpenDb()
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cydavia.db"));
            conn.Open();
            // Both statements run in one command. IF NOT EXISTS makes this a no-op when the tables
            // already exist.
            using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE IF NOT EXISTS calllog (id INTEGER PRIMARY KEY, time TEXT, number TEXT, direction TEXT);"
                + "CREATE TABLE IF NOT EXISTS contacts (number TEXT PRIMARY KEY, name TEXT);", conn))
            {
                cmd.ExecuteNonQuery();
            }
            return conn;
        }
    }
}
