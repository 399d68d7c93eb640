// Stands in for the BtsServer service's settings: the connection to its MySQL database bts63 (--mysql).
namespace BtsServer
{
    public partial class ServerOptions
    {
        /// <summary>
        /// The bts63 database the server keeps its tests' rows in (MySql.Data connection string);
        /// null: the server keeps none.
        /// </summary>
        public string MySqlConnection;
    }
}
