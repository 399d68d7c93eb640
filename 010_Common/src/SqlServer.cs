/*
 * Reads barcode and location pairs for one tray code from a SQL Server table, and inserts result
 * rows into a table. Both go through SqlServerHelper, which each method first hands the server,
 * database and login passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace Common
{
    public class SqlServer
    {
        /// <summary>
        /// One row read back: the barcode comes from the third column and the location from the
        /// second.
        /// </summary>
        public struct BracodeAndLocat {
            public string barcode;

            public int location;
        }

        /// <summary>
        /// One row to insert; a SetupTime left at its default is replaced with the current time
        /// when the parameters are built.
        /// </summary>
        public struct JNUploadData {
            public string trayCode;

            public int index;

            public string batteryCode;

            public double resistance;

            public DateTime SetupTime;

            public int Result;
        }
        public static List<BracodeAndLocat> GetBatteryCode(string strIP,string strDbName,string strUserName,string strPwd,string tarycode, string tableName)
        {
            List<BracodeAndLocat> barcodeAnd = new List<BracodeAndLocat>();
            SqlServerHelper.InitName( strIP, strDbName, strUserName, strPwd);
            // Single quotes in the tray code are doubled so it stays inside the string literal:
            // T'1 becomes 'T''1'. A null tray code matches the empty string.
            SqlServerHelper.SqlState = "select * from " + strDbName + "." + tableName + " where TrayCode = '" + (tarycode ?? string.Empty).Replace("'", "''") + "'";
            DataTable dataTable = SqlServerHelper.DoSelect();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                BracodeAndLocat barcode;
                // Columns are read by position. int.Parse throws on a non-integer or NULL second
                // column, and that exception is not caught here.
                barcode.location = int.Parse(dataTable.Rows[i][1].ToString());
                barcode.barcode = dataTable.Rows[i][2].ToString();
                barcodeAnd.Add(barcode);
            }
            return barcodeAnd;
        }
        public static bool Insetresult(string strIP, string strDbName, string strUserName, string strPwd,string  tableName, List<JNUploadData> UploadData)
        {
            SqlServerHelper.InitName(strIP, strDbName, strUserName, strPwd);
            // Index is bracketed because it is a reserved word in T-SQL. Every row reuses this one
            // statement text.
            string sqlInsert = "insert into " + strDbName + "." + tableName + "([TrayCode],[Index],[BatteryCode],[Resistance],[Result],[SetupTime])" +
                "values(@TrayCode,@Index,@BatteryCode,@Resistance,@Result,@SetupTime)";
            List<SqlParameter[]> list = new List<SqlParameter[]>();
            foreach(var UpData in UploadData)
            {
                SqlParameter[] sqlParameters = new SqlParameter[]
                {
                    new SqlParameter("TrayCode",UpData.trayCode),
                    new SqlParameter("Index", UpData.index),
                    new SqlParameter("BatteryCode", UpData.batteryCode),
                    new SqlParameter("Resistance", UpData.resistance),
                    new SqlParameter("Result", UpData.Result),
                    new SqlParameter("SetupTime", UpData.SetupTime == default(DateTime) ? DateTime.Now : UpData.SetupTime)
                };
                list.Add(sqlParameters);
            }
     
            return SqlServerHelper.doInsert(sqlInsert, list);
        }
    }
}
