/*
 * Builds an Access MDB file holding one wide results table through ADOX, and runs single SQL
 * statements against an existing MDB through OLE DB or ODBC. HZ_DSCreatAccess drives creation. It
 * makes the file only when none exists and opens a connection on it. CreateAccessTable then adds
 * the auto-increment Fid column and its primary key, HZ_DSExportAccess adds the remaining columns,
 * and only after that is the table appended to the catalog. Every method logs its exceptions
 * through LogFile; the two update methods and the two HZ_ methods report failure as false, while
 * the two column helpers return nothing.
 */
using System;
using System.Data.Odbc;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Common
{
    /// <summary>
    /// Access数据库操作类
    /// </summary>
    public static class AccessDbHelper
    {
        /// <summary>
        /// 创建Access创建表
        /// </summary>
        /// <param name="catalog">catalog</param>
        /// <param name="table">表</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="tableName">表名</param>
        public static void CreateAccessTable(ADOX.Catalog catalog, ADOX.Table table, string filePath, string tableName)
        {
            // Any exception from here on is logged and swallowed, so the caller cannot tell
            // whether Fid and its key were added.
            try
            {
                // The name is set before any column work, so it stays on the table even when a
                // later step throws.
                table.Name = tableName;
                
                //添加表中的列
                ADOX.Column column = new ADOX.Column();
                // ADOX needs ParentCatalog set before provider-specific properties such as
                // AutoIncrement can be read or written through Properties.
                column.ParentCatalog = catalog;    //设置该列所属数据库
                column.Type = ADOX.DataTypeEnum.adInteger;
                column.Name = "Fid";
                column.Properties["Jet OLEDB:Allow Zero Length"].Value = false;
                // With AutoIncrement on, Jet fills Fid itself, so INSERT statements run through
                // Access_Mdb_Update can leave it out. The primary key appended below is named
                // PrimaryKey and covers Fid alone.
                column.Properties["AutoIncrement"].Value = true;                 //自动增加

                //将列添加到表
                table.Columns.Append(column, ADOX.DataTypeEnum.adInteger, 0);
                //将主键添加到table中的keys集合中
                table.Keys.Append("PrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, "Fid", "", "");  //要将该字段设置为主键，必要步骤
            }
            catch (Exception ex)
            {
                LogFile.LogErr("创建Access数据库MDB文件失败:" + ex.ToString());
            }
        }

        /// <summary>
        /// 更新Access数据表
        /// </summary>
        /// <param name="catalog">catalog对象</param>
        /// <param name="table">表对象</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="colums">列对象集合</param>
        public static void UpdateAccessTable(ADOX.Catalog catalog, ADOX.Table table, string filePath,
            params ADOX.Column[] colums)
        {
            // Columns are appended in array order. An exception on one leaves the loop, so the
            // columns after it in the same array are not added, and the error is only logged.
            try
            {
                //添加表中的列
                foreach (var colum in colums)
                {
                    table.Columns.Append(colum, ADOX.DataTypeEnum.adVarWChar, 0);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("添加Access数据表列字段失败:" + ex.ToString());
            }
        }

        /// <summary>
        /// 更新mdb数据库
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="filePath"></param>
        public static bool Access_Mdb_Update(string sql, string filePath)
        {
            // A new Jet OLE DB connection is opened for every call and disposed by the using
            // block. filePath is placed as the Data Source, so it has to name an existing MDB
            // file; otherwise Open throws and the method returns false.
            try
            {

                //SQL更新语句
                using (OleDbConnection oncon =
                    new OleDbConnection("Provider = Microsoft.Jet.OLEDB.4.0; Data Source = " + filePath + ";"))
                {
                    oncon.Open();
                    OleDbCommand oleDbCommand = new OleDbCommand(sql, oncon);
                    // The affected-row count is discarded, so an UPDATE or DELETE that matches no
                    // rows still returns true. False means an exception, such as a SQL syntax
                    // error or a locked file.
                    oleDbCommand.ExecuteNonQuery();
                    oleDbCommand.Dispose();
                    oncon.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("更新Access数据表失败:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 更新mdb数据库
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="filePath"></param>
        public static bool Access_Mdb_Update_Odbc(string sql, string filePath)
        {
            // Same flow and result rules as Access_Mdb_Update, but through the ODBC Access driver,
            // with the file passed as DBQ in the connection string.
            try
            {

                //SQL更新语句
                using (OdbcConnection oncon = new OdbcConnection(@"Driver={Microsoft Access Driver (*.mdb)};DBQ=" + filePath + ";"))
                {
                    oncon.Open();
                    OdbcCommand oleDbCommand = new OdbcCommand(sql, oncon);
                    oleDbCommand.ExecuteNonQuery();
                    oleDbCommand.Dispose();
                    oncon.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("更新Access数据表失败:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 数据导出为Access格式文件(MDB)
        /// </summary>
        /// <param name="MDBPath">MDB文件路径</param>
        /// <param name="acctblname">表名</param>
        public static bool HZ_DSCreatAccess(string MDBPath, string acctblname)
        {
            try
            {
                // An existing file makes the method return true at once, without checking that the
                // file holds the table or its columns.
                if (!File.Exists(MDBPath))
                {
                    ADOX.Catalog catalog = new ADOX.Catalog();
                    // A creation failure is only logged and the method goes on to open the file,
                    // so a resulting error shows up at the Open call and ends in the outer catch
                    // with false.
                    try
                    {
                        //创建文件
                        catalog.Create(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + MDBPath +
                                       ";Jet OLEDB:Engine Type=5");
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr("创建Access数据库MDB文件失败:" + ex.ToString());
                    }

                    //打开数据库
                    ADODB.Connection cnn =
                        (ADODB.Connection)
                        Activator.CreateInstance(
                            Marshal.GetTypeFromCLSID(new Guid("00000514-0000-0010-8000-00AA006D2EA4")));
                    // The connection object is made from a COM class id and cast to
                    // ADODB.Connection, then opened on the same MDBPath so the catalog below works
                    // against this file.
                    cnn.Open(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + MDBPath, null, null, -1);

                    //将数据库关联到catalog对象上，这时才真正创建数据库
                    catalog.ActiveConnection = cnn;

                    //创建表对象
                    ADOX.Table table = new ADOX.Table();

                    //创建库文件
                    CreateAccessTable(catalog, table, MDBPath, acctblname);

                    // The Fid column, its key and all other columns are put on the table object
                    // before it is appended to the catalog below. HZ_DSExportAccess returns false
                    // only when its own code throws, because UpdateAccessTable swallows append
                    // errors. On false this method returns before the append, so the new file has
                    // no table.
                    if (!HZ_DSExportAccess(catalog, table, MDBPath, acctblname))
                    {
                        LogFile.LogErr("创建Access数据表失败！");
                        return false;
                    }

                    //将表关联到catalog对象上
                    catalog.Tables.Append(table);
                    Thread.Sleep(500);
                    cnn.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                // Errors from opening the connection, appending the table or closing end here, are
                // logged under the method name, and return false.
                LogFile.LogErr("HZ_DSCreatAccess()" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 数据导出为Access格式文件(MDB)
        /// </summary>
        /// <param name="catalog"></param>
        /// <param name="table"></param>
        /// <param name="MDBPath"></param>
        /// <param name="acctblname"></param>
        public static bool HZ_DSExportAccess(ADOX.Catalog catalog, ADOX.Table table, string MDBPath, string acctblname)
        {
            // Column groups are added in a fixed order: 12 main fields, 50 step fields, 10
            // test-data fields and 8 others, 80 definitions in all after Fid. Each group goes
            // through UpdateAccessTable, which logs and swallows its own append errors, so this
            // catch does not see them.
            try
            {

                //主表字段

                ADOX.Column[] hzFidCols = new ADOX.Column[]
                {
                    new ADOX.Column()
                    {
                        Name = "Barcode",
                        Type = ADOX.DataTypeEnum.adVarWChar    //字符串
                    }
                    , new ADOX.Column()
                    {
                        Name = "ProcessName",
                        Type = ADOX.DataTypeEnum.adVarWChar,    //字符串
                    }, new ADOX.Column()
                    {
                        Name = "Capacity",
                        Type = ADOX.DataTypeEnum.adDouble,    //小数
                    }, new ADOX.Column()
                    {
                        Name = "Energy",
                        Type = ADOX.DataTypeEnum.adDouble,    //小数
                    }, new ADOX.Column()
                    {
                        Name = "Result",
                        Type = ADOX.DataTypeEnum.adInteger,    //整数
                    }, new ADOX.Column()
                    {
                        Name = "ErrorCode",
                        Type = ADOX.DataTypeEnum.adVarWChar,   //字符串
                    }, new ADOX.Column()
                    {
                        Name = "Starttime",
                        Type = ADOX.DataTypeEnum.adDate,    //日期时间
                    }, new ADOX.Column()
                    {
                        Name = "Endtime",
                        Type = ADOX.DataTypeEnum.adDate,    //日期时间
                    }, new ADOX.Column()
                    {
                        Name = "FDate",
                        Type = ADOX.DataTypeEnum.adDate,    //日期时间
                    }, new ADOX.Column()
                    {
                        Name = "Channel",
                        Type = ADOX.DataTypeEnum.adVarWChar, //字符串
                    }, new ADOX.Column()
                    {
                        Name = "HostName",
                        Type = ADOX.DataTypeEnum.adVarWChar   //字符串
                    }, new ADOX.Column()
                    {
                        Name = "flag",
                        Type = ADOX.DataTypeEnum.adInteger    //整数
                    }
                };
                LogFile.LogHit(string.Format("添加Access数据表主表列字段"));
                UpdateAccessTable(catalog, table, MDBPath, hzFidCols);

                LogFile.LogHit(string.Format("添加Access数据表工步列字段"));
               

                //工步表字段
                for (uint i = 1; i <= 10; i++)
                {
                    //工步表字段
                    ADOX.Column[] hzCols = new ADOX.Column[]
                    {
                        new ADOX.Column()
                        {
                            // For i = 1 the names are Step1_STV, Step1_SPV, Step1_STI, Step1_SPI
                            // and Step1_SPT, and so on through Step10_SPT at i = 10; all 50 are
                            // strings.
                            Name = $"Step{i}_STV",
                            Type = ADOX.DataTypeEnum.adVarWChar   //字符串
                        },
                        new ADOX.Column()
                        {
                            Name = $"Step{i}_SPV",
                            Type = ADOX.DataTypeEnum.adVarWChar    //字符串
                        },
                        new ADOX.Column()
                        {
                            Name = $"Step{i}_STI",
                            Type = ADOX.DataTypeEnum.adVarWChar    //字符串
                        },
                        new ADOX.Column()
                        {
                            Name = $"Step{i}_SPI",
                            Type = ADOX.DataTypeEnum.adVarWChar   //字符串
                        },
                       new ADOX.Column()
                        {
                            Name = $"Step{i}_SPT",
                            Type = ADOX.DataTypeEnum.adVarWChar    //字符串
                        }
                    };

                    // Each step's five columns are appended as a separate batch, so a failure
                    // within one step skips only the remaining columns of that step.
                    UpdateAccessTable(catalog, table, MDBPath, hzCols);
                }

                //测试数据字段
                ADOX.Column[] dCols = new ADOX.Column[]
                {
                    new ADOX.Column()
                    {
                        Name = "Vmax",
                        Type = ADOX.DataTypeEnum.adDouble   //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "Vmin",
                        Type = ADOX.DataTypeEnum.adDouble    //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "V_dif_max",
                        Type = ADOX.DataTypeEnum.adDouble    //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "Tmax",
                        Type = ADOX.DataTypeEnum.adDouble   //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "Tmaxmin",
                        Type = ADOX.DataTypeEnum.adDouble    //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "T_dif_max",
                        Type = ADOX.DataTypeEnum.adDouble    //小数
                    }
                     , new ADOX.Column()
                    {
                        Name = "SettingCapacity",
                        Type = ADOX.DataTypeEnum.adDouble   //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "SettingEnergy",
                        Type = ADOX.DataTypeEnum.adDouble    //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "SettingEndVolMin",
                        Type = ADOX.DataTypeEnum.adDouble    //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "SettingEndVolMax",
                        Type = ADOX.DataTypeEnum.adDouble    //小数
                    }

                };
                LogFile.LogHit(string.Format("添加Access数据表测试数据列字段"));
                UpdateAccessTable(catalog, table, MDBPath, dCols);

                //其它数据表字段
                ADOX.Column[] otherCols = new ADOX.Column[]
                {
                    new ADOX.Column()
                    {
                        // IsHand, Over75 and Over85 are doubles, like the CT and DCIR1 values, so
                        // values written to them must be numeric; WorkerNum is the only string in
                        // this group.
                        Name = "IsHand",
                        Type = ADOX.DataTypeEnum.adDouble    //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "Over75",
                        Type = ADOX.DataTypeEnum.adDouble    //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "Over85",
                        Type = ADOX.DataTypeEnum.adDouble   //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "CT1",
                        Type = ADOX.DataTypeEnum.adDouble   //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "CT2",
                        Type = ADOX.DataTypeEnum.adDouble   //小数
                    }
                    , new ADOX.Column()
                    {
                        Name = "CT3",
                        Type = ADOX.DataTypeEnum.adDouble   //小数
                    } ,
                    new ADOX.Column()
                    {
                        Name = "WorkerNum",
                        Type = ADOX.DataTypeEnum.adVarWChar  //字符串
                    },new ADOX.Column()
                    {
                        Name = "DCIR1",
                        Type = ADOX.DataTypeEnum.adDouble   //小数
                    }

                };
                LogFile.LogHit(string.Format("添加Access数据表其他数据列字段"));
                UpdateAccessTable(catalog, table, MDBPath, otherCols);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(@"HZ_DSExportAccess()" + ex.ToString());
                return false;
            }

            // True means every column definition was built and handed to UpdateAccessTable, not
            // that each one reached the table.
            return true;
        }
    }
}
