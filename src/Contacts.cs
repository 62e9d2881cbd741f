/*
 * Gives the name stored for a number, or "" when no row matches or the name is NULL, since as
 * string turns both null and DBNull into null.
 */
using Mono.Data.Sqlite;

namespace VALSATEC
{
    /// <summary>
    /// 联系人：号码对应的姓名，存于 cydavia.db 的 contacts 表
    /// </summary>
    public class Contacts
    {
        /// <summary>
        /// 号码对应的姓名，没有时为 ""
        /// </summary>
        public string lookup(string number)
        {
            using (SqliteConnection conn = CallLog.OpenDb())
            using (SqliteCommand cmd = new SqliteCommand("SELECT name FROM contacts WHERE number = @number", conn))
            {
                cmd.Parameters.AddWithValue("@number", number);
                return cmd.ExecuteScalar() as string ?? "";
            }
        }
    }
}
