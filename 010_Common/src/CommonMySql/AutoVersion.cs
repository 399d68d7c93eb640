/*
 * Holds one public compile-time string constant that other code can read as a build label.
 */
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace CommonMySql
{
    /// <summary>
    ///  程序集版本
    /// </summary>
    public class AutoVersion
    {
        public const string BUILD_DATA = "2021.07.02";
    }

}
