/*
 * Wraps MongoDB driver calls in static methods. The database-facing methods each take a host, a
 * database name and a collection name, build a new MongoClient from a connection string made from
 * the static port and optional credentials, and run one operation. The operations are insert or
 * replace writes, equality-filtered finds with optional sort and limit, counts, index creation and
 * an existence check. Writes pick their mode through GetCmdType, and replace writes take their
 * match filter from the collection's _id_ and unique indexes via GetFilter. Reads and counts use
 * the all-equal filter from GetAndFilter. The static UserName, Pwd and Port are shared by every
 * call, and failures inside the try blocks are logged and returned as false, null or 0.
 */
#pragma warning disable 1591

namespace Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MongoDB.Bson;
    using MongoDB.Driver;

    /// <summary>
    /// db的帮助类
    /// </summary>
    public class MongoDbHelper
    {
        /// <summary>
        /// Write mode parsed from a command string; GetCmdType only ever yields Undefine, Insert or
        /// Replace, and both ExecuteNonQuery overloads treat every value other than Insert as a
        /// replace.
        /// </summary>
        public enum CmdType
        {
            Undefine = 0,
            Insert = 1,
            Replace = 2,
            Ignore = 3
        }

        /// <summary>
        /// 用户名
        /// </summary>
        private static string _userName = string.Empty;

        /// <summary>
        /// 密码
        /// </summary>
        private static string _pwd = string.Empty;

        /// <summary>
        /// DB名称
        /// </summary>
        private static string _dbName = string.Empty;

        /// <summary>
        /// 端口号
        /// </summary>
        private static string _port = "27017";

        /// <summary>
        /// 用户名
        /// </summary>
        public static string UserName
        {
            // Shared by every connection in the process; the two-argument Conn adds credentials
            // only when both UserName and Pwd are non-blank, so setting just one of them connects
            // without authentication.
            get { return _userName; }

            set { _userName = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public static string Pwd
        {
            get { return _pwd; }

            set { _pwd = value; }
        }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public static string DbName
        {
            get { return _dbName; }

            set { _dbName = value; }
        }

        /// <summary>
        /// 端口号
        /// </summary>
        public static string Port
        {
            // The port text is placed verbatim after the colon in every connection string built
            // here, so changing it redirects all later calls.
            get { return _port; }

            set { _port = value; }
        }

        /// <summary>
        /// 获取命令类型
        /// </summary>
        /// <param name="strCmd">命令</param>
        /// <returns>命令类型</returns>
        public static CmdType GetCmdType(string strCmd)
        {
            // Starts as Undefine so that an unrecognised word, or a null command whose Trim throws
            // and is logged, falls through to Undefine.
            CmdType eCmdType = CmdType.Undefine;
            try
            {
                // Case and surrounding spaces are ignored: " INSERT " becomes "insert" and maps to
                // Insert.
                string strCmdNoNull = strCmd.Trim().ToLower();
                if (strCmdNoNull.Equals("insert"))
                {
                    eCmdType = CmdType.Insert;
                }
                else if (strCmdNoNull.Equals("replace"))
                {
                    eCmdType = CmdType.Replace;
                }
                return eCmdType;
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
                return eCmdType;
            }
        }

        /// <summary>
        /// 链接数据库，IP默认端口号27017
        /// </summary>
        /// <param name="strIP">IP地址</param>
        /// <returns>数据库链接</returns>
        private static string Conn(string strIP)
        {
            return "mongodb://" + strIP + ":" + _port;
        }

        /// <summary>
        /// 链接数据库
        /// </summary>
        /// <param name="strIP">IP</param>
        /// <param name="strDb">数据库名称</param>
        /// <returns>数据库链接</returns>
        private static string Conn(string strIP, string strDb)
        {
            // Without credentials the database name is not part of the URI; callers select the
            // database afterwards with GetDatabase.
            string ss = "mongodb://" + strIP + ":" + Port;
            if (!string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Pwd))
            {
                ss = Conn(strIP, Port, UserName, Pwd, strDb);
            }
            return ss;
        }

        /// <summary>
        /// 链接数据库
        /// </summary>
        /// <param name="strIP">IP地址</param>
        /// <param name="strPort">端口号</param>
        /// <param name="strUser">用户名</param>
        /// <param name="strPwd">密码</param>
        /// <param name="strDb">数据库名</param>
        /// <returns>链接数据库所需的字符串</returns>
        private static string Conn(string strIP, string strPort, string strUser, string strPwd, string strDb)
        {
            return ("mongodb://" + strUser + ":" + strPwd + "@" + strIP + ":" + strPort + "/" + strDb).ToString();
        }

        /// <summary>
        /// 获取复合条件的过滤器
        /// </summary>
        /// <typeparam name="T">泛型类</typeparam>
        /// <param name="objData">判断数据</param>
        /// <param name="listKey">索引</param>
        /// <returns>过滤器</returns>
        public static FilterDefinition<T> GetFilter<T>(object objData, List<BsonDocument> listKey)
        {
            try
            {
                // Builds one OR over the indexes: a single-field index present in the data adds an
                // equality, and a compound index adds an AND of equalities for the fields the data
                // holds, so a stored document matches if it agrees with the data on any one index.
                var builder = Builders<T>.Filter;
                // Only key/value collections such as Dictionary<string, object> or an
                // ExpandoObject pass this cast; a plain typed object gives null, which fails the
                // single replace write and skips that item in the bulk write.
                var objDataList = objData as ICollection<KeyValuePair<string, object>>;
                if (objDataList == null)
                {
                    return null;
                }

                Dictionary<string, object> dicObjData = objDataList.ToDictionary(p => p.Key, p => p.Value);
                int nKeyCount = listKey.Count;
                List<FilterDefinition<T>> filterList = new List<FilterDefinition<T>>();
                // Every listed index counts, the default "_id_" too: it gives a condition when the
                // data holds an _id.
                for (int i = 0; i < nKeyCount; i++)
                {
                    // Converting the index description turns its nested key document into a
                    // Dictionary<string, object>, so the indexed field names can be read from it.
                    var keyArrList = listKey[i].ToDictionary();
                    if (keyArrList.ContainsKey("key"))
                    {
                        var keyList = keyArrList["key"] as Dictionary<string, object>;
                        // Fields of a compound index that the data lacks are left out of its AND.
                        // Example: indexes _id_ {_id: 1} and unique {a: 1, b: 1} with data {_id:
                        // 5, a: 1, b: 2} yield Or(Eq(_id, 5), And(Eq(a, 1), Eq(b, 2))).
                        if (keyList.Count > 1)
                        {
                            List<FilterDefinition<T>> subFilterList = new List<FilterDefinition<T>>();
                            foreach (var keyKv in keyList)
                            {
                                if (dicObjData.ContainsKey(keyKv.Key))
                                {
                                    subFilterList.Add(builder.Eq<object>(keyKv.Key, dicObjData[keyKv.Key]));
                                }
                            }

                            filterList.Add(builder.And(subFilterList));
                        }
                        else
                        {
                            // A single-field index adds nothing when the data lacks that field; an
                            // empty key document would throw here, be logged and give a null
                            // filter.
                            var keyKv = keyList.ElementAt(0);
                            if (dicObjData.ContainsKey(keyKv.Key))
                            {
                                filterList.Add(builder.Eq<object>(keyKv.Key, dicObjData[keyKv.Key]));
                            }
                        }
                    }
                }

                // Any exception above, including one from a null listKey, is logged and reported
                // as a null filter, which callers treat as failure.
                return builder.Or(filterList);
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取复合条件的过滤器
        /// </summary>
        /// <typeparam name="T">泛型类</typeparam>
        /// <param name="dicCnd">查询条件</param>
        /// <returns>过滤器</returns>
        public static FilterDefinition<T> GetAndFilter<T>(Dictionary<string, object> dicCnd)
        {
            try
            {
                // Every entry becomes an exact equality and all must hold, e.g. {name: "x", age:
                // 3} gives And(Eq(name, "x"), Eq(age, 3)); a null dictionary throws in the loop
                // and yields null after logging.
                var builder = Builders<T>.Filter;
                List<FilterDefinition<T>> filterList = new List<FilterDefinition<T>>();
                foreach (var kv in dicCnd)
                {
                    filterList.Add(builder.Eq<object>(kv.Key, kv.Value));
                }

                return builder.And(filterList);
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
                return null;
            }
        }

        /// <summary>
        /// 执行mongodb语句
        /// </summary>
        /// <typeparam name="T">泛型类</typeparam>
        /// <param name="strIP">IP</param>
        /// <param name="strDbName">数据库名称</param>
        /// <param name="strTable">表名</param>
        /// <param name="strCmd">mongodb命令</param>
        /// <param name="obj">数据</param>
        /// <returns>执行结果</returns>
        public static bool ExecuteNonQuery<T>(string strIP, string strDbName, string strTable, string strCmd, T obj)
        {
            using (new FuncTime("MongoDbHelper.ExecuteNonQuery"))
            {
                // The client is built outside the try block, here as in the methods below, so an
                // exception from a malformed connection string reaches the caller instead of being
                // logged.
                var database = new MongoClient(Conn(strIP, strDbName))
                    .GetDatabase(strDbName);

                try
                {
                    IMongoCollection<T> collection = database.GetCollection<T>(strTable);
                    // Insert adds the object as a new document; any other command takes the
                    // replace path.
                    if (GetCmdType(strCmd) == CmdType.Insert)
                    {
                        collection.InsertOne(obj);
                    }
                    else
                    {
                        // Only the default _id_ index and unique indexes are used for matching,
                        // since their values pin down a single stored document.
                        var indexList = collection.Indexes.List().ToList().FindAll(a => (a.Contains("name") && a["name"] == "_id_") ||
                            (a.Contains("unique") && a["unique"] == true));

                        var filter = GetFilter<T>(obj, indexList);
                        if (filter == null)
                        {
                            return false;
                        }

                        // Without upsert, a filter that matches nothing leaves the collection
                        // unchanged and the method still returns true; if several documents match,
                        // only one is replaced.
                        collection.ReplaceOne(filter, obj);
                    }

                    return true;
                }
                catch (Exception ee)
                {
                    LogFile.LogErr(string.Format("IP:{0},执行MongoDB语句失败：{1}", strIP, ee.ToString()));
                    return false;
                }
            }
        }

        /// <summary>
        /// 带指索引的查询
        /// </summary>
        /// <typeparam name="T">泛型类</typeparam>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strDbName">数据库名</param>
        /// <param name="strTable">表名</param>
        /// <param name="dicCnd">判断条件</param>
        /// <param name="dicSort">排序条件</param>
        /// <param name="nLimit">限定查询的数量</param>
        /// <returns>查询的结果集</returns>
        public static List<T> Execute<T>(string strIP, string strDbName, string strTable, Dictionary<string, object> dicCnd, Dictionary<string, Tuple<bool, int>> dicSort = null, int nLimit = 0)
        {
            using (new FuncTime("MongoDbHelper.Execute"))
            {
                var database = new MongoClient(Conn(strIP, strDbName))
                       .GetDatabase(strDbName);
                try
                {
                    IMongoCollection<T> collection = database.GetCollection<T>(strTable);
                    // Conditions are joined by AND, each an exact equality on one field.
                    var filter = GetAndFilter<T>(dicCnd);
                    var lstKeyField = new List<string>();
                    IFindFluent<T, T> findAll = null;
                    // The "zh" collation with numericOrdering compares digit runs as numbers, so
                    // "item2" sorts before "item10"; it also governs string comparison in the
                    // equality filter.
                    var findOptions = new FindOptions()
                    {
                        Collation = new Collation("zh", numericOrdering: true)
                    };

                    findAll = collection.Find(filter, findOptions);
                    if (findAll == null)
                    {
                        return null;
                    }

                    if (dicSort != null)
                    {
                        // The keys with a direction of 1 or -1 are combined in order into one sort
                        // specification.
                        var sortList = new List<SortDefinition<T>>();
                        // Dictionary order sets sort precedence, and any direction other than 1 or
                        // -1 is skipped. Example: {age: (_, -1), name: (_, 1), tmp: (_, 0)} sorts
                        // by age descending, then by name ascending, and ignores tmp.
                        foreach (var kv in dicSort)
                        {
                            if (lstKeyField.Contains(kv.Key) || kv.Value.Item2 == 0)
                            {
                                continue;
                            }
                            else
                            {
                                if (1 == kv.Value.Item2)
                                {
                                    sortList.Add(Builders<T>.Sort.Ascending(kv.Key));
                                }
                                else if (-1 == kv.Value.Item2)
                                {
                                    sortList.Add(Builders<T>.Sort.Descending(kv.Key));
                                }
                            }
                        }

                        if (sortList.Count > 0)
                        {
                            findAll = findAll.Sort(Builders<T>.Sort.Combine(sortList));
                        }
                    }

                    // A zero or negative limit means no limit.
                    if (nLimit > 0)
                    {
                        findAll = findAll.Limit(nLimit);
                    }

                    if (findAll == null)
                    {
                        return null;
                    }

                    // The results are materialised here; errors give null, so callers must tell
                    // null (failure) from an empty list (no matches).
                    return findAll.ToList();
                }
                catch (Exception ee)
                {
                    LogFile.LogErr(string.Format("IP:{0},执行MongoDB语句失败：{1}", strIP, ee.ToString()));
                    return null;
                }
            }
        }

        /// <summary>
        /// 查询表SQLId
        /// </summary>
        public static uint Execute_sqlid<T>(string strIP, string strDbName, string strTable, Dictionary<string, object> dicCnd, Dictionary<string, Tuple<bool, int>> dicSort = null, int nLimit = 0)
        {
            using (new FuncTime("MongoDbHelper.Execute"))
            {
                var database = new MongoClient(Conn(strIP, strDbName))
                       .GetDatabase(strDbName);
                try
                {
                    IMongoCollection<T> collection = database.GetCollection<T>(strTable);
                    var filter = GetAndFilter<T>(dicCnd);
                    // Counts documents matching the AND filter; a count above uint.MaxValue makes
                    // Convert throw, which, like any driver error, returns 0, the same value as no
                    // matches.
                    return Convert.ToUInt32(collection.CountDocuments(filter));
                }
                catch (Exception ee)
                {
                    LogFile.LogErr(string.Format("IP:{0},执行MongoDB语句失败：{1}", strIP, ee.ToString()));
                    return 0;
                }
            }
        }

        /// <summary>
        /// 执行mongodb语句
        /// </summary>
        /// <typeparam name="T">泛型类</typeparam>
        /// <param name="strIP">IP</param>
        /// <param name="strDbName">数据库名称</param>
        /// <param name="strTable">表名</param>
        /// <param name="strCmd">mongodb命令</param>
        /// <param name="listObj">数据</param>
        /// <returns>执行结果</returns>
        public static bool ExecuteNonQuery<T>(string strIP, string strDbName, string strTable, string strCmd, List<T> listObj)
        {
            using (new FuncTime("MongoDbHelper.ExecuteNonQuery"))
            {
                var database = new MongoClient(Conn(strIP, strDbName))
                    .GetDatabase(strDbName);

                try
                {
                    IMongoCollection<T> collection = database.GetCollection<T>(strTable);
                    if (GetCmdType(strCmd) == CmdType.Insert)
                    {
                        // Insert adds every item in one call.
                        collection.InsertMany(listObj);
                    }
                    else
                    {
                        int nCount = listObj.Count();
                        List<WriteModel<T>> writeList = new List<WriteModel<T>>();
                        // Indexes are read once and reused for every item's filter.
                        var indexList = collection.Indexes.List().ToList().FindAll(a => (a.Contains("name") && a["name"] == "_id_") ||
                            (a.Contains("unique") && a["unique"] == true));
                        for (int i = 0; i < nCount; i++)
                        {
                            // Items whose filter cannot be built, such as objects that are not
                            // key/value collections, are skipped without changing the returned
                            // value.
                            var filter = GetFilter<T>(listObj[i], indexList);
                            if (filter != null)
                            {
                                var upsertOne = new ReplaceOneModel<T>(filter, listObj[i]);
                                // With upsert, an item that matches no document is inserted rather
                                // than dropped.
                                upsertOne.IsUpsert = true;
                                writeList.Add(upsertOne);
                            }
                        }

                        // If no item produced a filter, nothing is sent and true is still
                        // returned.
                        if (writeList.Count > 0)
                        {
                            // Ordered execution stops at the first failing write; the exception is
                            // logged and false returned, while writes before it stay applied.
                            collection.BulkWrite(writeList, new BulkWriteOptions() { IsOrdered = true });
                        }
                    }

                    return true;
                }
                catch (Exception ee)
                {
                    LogFile.LogErr(string.Format("IP:{0},执行MongoDB语句失败：{1}", strIP, ee.ToString()));
                    return false;
                }
            }
        }

        /// <summary>
        /// 建立复合索引
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="strIP">ip</param>
        /// <param name="strDbName">数据库</param>
        /// <param name="strTable">表</param>
        /// <param name="listKey">key</param>
        /// <returns>创建索引是否成功</returns>
        public static bool CreateIndexes<T>(string strIP, string strDbName, string strTable, List<string> listKey)
        {
            using (new FuncTime("MongoDbHelper.CreateIndexes"))
            {
                var database = new MongoClient(Conn(strIP, strDbName))
                    .GetDatabase(strDbName);
                try
                {
                    // A null or empty key list is rejected before the collection is touched.
                    if (listKey == null || listKey.Count <= 0)
                    {
                        return false;
                    }

                    IMongoCollection<T> collection = database.GetCollection<T>(strTable);
                    var options = new CreateIndexOptions { Unique = true };
                    // Fields are chained in list order, all ascending, into one unique compound
                    // index: ["a", "b"] gives {a: 1, b: 1}, which GetFilter then uses as a unique
                    // index for replace writes.
                    var indexKeys = Builders<T>.IndexKeys.Ascending(listKey[0]);
                    for (int i = 1; i < listKey.Count; i++)
                    {
                        indexKeys = indexKeys.Ascending(listKey[i]);
                    }

                    var model = new CreateIndexModel<T>(indexKeys, options);
                    // If existing documents already repeat a value combination, the server refuses
                    // the unique index; only the exception's message is logged through LogHit and
                    // false is returned.
                    collection.Indexes.CreateOne(model);
                    return true;
                }
                catch (Exception ee)
                {
                    LogFile.LogHit("创建复合索引错误：" + ee.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 建立包含一个字段的索引
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="strIP">IP</param>
        /// <param name="strDbName">数据库名</param>
        /// <param name="strTable">表名</param>
        /// <param name="index">字段</param>
        /// <returns>创建是否成功</returns>
        public static bool CreateOneIndex<T>(string strIP, string strDbName, string strTable, string index)
        {
            using (new FuncTime("MongoDbHelper.CreateIndex"))
            {
                var database = new MongoClient(Conn(strIP, strDbName))
                    .GetDatabase(strDbName);
                try
                {
                    IMongoCollection<T> collection = database.GetCollection<T>(strTable);
                    // A non-unique ascending index on one field, so GetFilter ignores it when
                    // matching replace writes.
                    var indexModel = new CreateIndexModel<T>(Builders<T>.IndexKeys.Ascending(index));
                    collection.Indexes.CreateOne(indexModel);
                    return true;
                }
                catch (Exception ee)
                {
                    LogFile.LogHit("创建单字段索引错误：" + ee.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 获取表数据数量
        /// </summary>
        /// <param name="strIP">mongodb ip</param>
        /// <param name="strDbName">数据库名称</param>
        /// <param name="strTable">表名</param>
        /// <returns>数据量</returns>
        public static long GetTableCount<T>(string strIP, string strDbName, string strTable)
        {
            long lCount = 0;
            using (new FuncTime("MongoDbHelper.GetTableCount"))
            {
                var database = new MongoClient(Conn(strIP, strDbName))
                    .GetDatabase(strDbName);
                try
                {
                    IMongoCollection<T> collection = database.GetCollection<T>(strTable);
                    // The empty filter counts every document; 0 is returned both for an empty
                    // collection and on error.
                    var filter = Builders<T>.Filter.Empty;
                    lCount = collection.CountDocuments(filter);
                    return lCount;
                }
                catch (Exception ee)
                {
                    LogFile.LogHit("查询表数据量异常：" + ee.Message);
                    return lCount;
                }
            }
        }

        /// <summary>
        /// 判断MongDB里面是否存在表
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strTable">表名</param>
        public static bool ExistsTable<T>(string strIP, string strDbName, string strTable)
        {
            using (new FuncTime("MongoDbHelper.ExistsTable"))
            {
                var database = new MongoClient(Conn(strIP, strDbName))
                    .GetDatabase(strDbName);
                try
                {
                    IMongoCollection<T> collection = database.GetCollection<T>(strTable);
                    // An existing collection normally carries at least the _id_ index, so a
                    // non-empty index list is read as the collection existing; a missing
                    // collection ends in false whether the driver returns an empty list or throws.
                    var indexList = collection.Indexes.List().ToList();
                    if (indexList.Count <= 0)
                    {
                        return false;
                    }

                    return true;
                }
                catch (Exception ee)
                {
                    LogFile.LogHit("判断存在MongoDB数据库表异常：" + ee.Message);
                    return false;
                }
            }
        }
    }
}
