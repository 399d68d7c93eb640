using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Common
{
    /// <summary>
    /// MongoDB操作类
    /// </summary>
    public class MongoHelper<T>
    {
        #region 1.属性
        /// <summary>
        /// mongodb操作
        /// </summary>
        private static MongoClient client;

        /// <summary>
        /// 数据库操作
        /// </summary>
        private static IMongoDatabase db;
        #endregion

        #region 2.连接数据库

        /// <summary>
        /// 2.1 格式化MongoDB连接字符串
        /// </summary>
        /// <param name="ip">地址</param>
        /// <param name="port">端口</param>
        /// <param name="user">数据库账号</param>
        /// <param name="pwd">数据库密码</param>
        /// <param name="dbname">数据库名称</param>
        /// <returns>连接字符串</returns>
        public static string FormatConnStr(string ip, string port, string user, string pwd, string dbname)
        {
            if (string.IsNullOrEmpty(user))
            {
                return string.Format("mongodb://{0}:{1}", ip, port);
            }
            return string.Format("mongodb://{0}:{1}@{2}:{3}/{4}", Uri.EscapeDataString(user), Uri.EscapeDataString(pwd ?? ""), ip, port, dbname);
        }

        /// <summary>
        /// 2.2 链接数据库
        /// </summary>
        /// <param name="conn">连接字符串</param>
        /// <param name="dbName">数据库名称</param>
        /// <returns>数据库</returns>
        public static IMongoDatabase GetDb(string conn, string dbName)
        {
            // The static fields are per closed generic type, so MongoHelper<A> and MongoHelper<B>
            // each hold their own client and database. GetDb must run for every T in use before
            // any other member, or db is null and the calls below fail.
            client = new MongoClient(conn);
            // Calling GetDb again replaces the database for every caller using this T, including
            // async operations that have not yet reached GetCollection.
            db = client.GetDatabase(dbName);
            return db;
        }
        #endregion

        #region 3.插入数据库

        /// <summary>
        /// 3.1 插入单个数据
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="uploaddata">对象</param>
        /// <returns>T/F</returns>
        public static bool Insert(string strCollName, T uploaddata)
        {
            try
            {
                // With a unique index on the collection, a duplicate key throws here and the
                // method returns false.
                db.GetCollection<T>(strCollName).InsertOne(uploaddata);
                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged and turned into false; callers must check the result,
                // because nothing is rethrown.
                LogFile.LogHit("单个插入错误：" + ex.Message); //记录写入日志
                return false;
            }

        }

        /// <summary>
        /// 3.2 异步插入单个数据
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="uploaddata">对象</param>
        /// <returns>null</returns>
        public static async Task InsertAsync(string strCollName, T uploaddata)
        {
            try
            {
                // The exception is logged and rethrown, so the returned task faults when the
                // insert fails.
                await db.GetCollection<T>(strCollName).InsertOneAsync(uploaddata);
            }
            catch (Exception ex)
            {
                LogFile.LogHit("异步单个插入错误：" + ex.Message); //记录写入日志
                throw;
            }

        }

        /// <summary>
        /// 3.3 批量插入（默认无序插入）
        /// </summary>
        /// <param name="strCollName"></param>
        /// <param name="uploaddatas"></param>
        /// <returns></returns>
        public static bool Insert(string strCollName, List<T> uploaddatas)
        {
            try
            {
                // Unordered, so the server keeps inserting the remaining documents after one
                // fails. On false, some documents may already be stored; e.g. 10 items with 1
                // duplicate key store 9 and still return false.
                db.GetCollection<T>(strCollName).InsertMany(uploaddatas, new InsertManyOptions() { IsOrdered = false });
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit("批量插入错误：" + ex.Message); //记录写入日志
                return false;
            }

        }

        /// <summary>
        /// 3.4 异步批量插入（默认无序插入）
        /// </summary>
        /// <param name="strCollName">数据库表名</param>
        /// <param name="uploaddatas">对象</param>
        /// <returns></returns>
        public static async Task InsertAsync(string strCollName, List<T> uploaddatas)
        {
            try
            {
                // Same unordered rule as the sync batch insert: a partial insert ends in a log
                // entry and a fault on the task.
                await db.GetCollection<T>(strCollName).InsertManyAsync(uploaddatas, new InsertManyOptions() { IsOrdered = false });
            }
            catch (Exception ex)
            {
                LogFile.LogHit("异步批量插入错误：" + ex.Message); //记录写入日志
                throw;
            }

        }

        #endregion

        #region 4:查询数据库表
        /// <summary>
        /// 4.1 获取全部用户数据
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <returns>用户数据</returns>
        public static IList<T> GetAllUsers(string strCollName)
        {
            // Filter.Empty matches every document, so the whole collection is loaded into memory.
            var filter = Builders<T>.Filter;
            var collection = db.GetCollection<T>(strCollName);
            if (collection == null) { return null; }
            // Unlike the other members, this has no catch, so driver errors reach the caller.
            return collection.Find(filter.Empty).ToList();
        }

        /// <summary>
        /// 4.2 查找数据
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器 Builders<BsonDocument>.Filter.Eq("DeviceNumber",strSite);</param>
        /// <returns></returns>
        public static IList<T> FindUsersByNum(string strCollName, FilterDefinition<T> filter)
        {
            try
            {
                IMongoCollection<T> collection = db.GetCollection<T>(strCollName);
                if (collection == null) { return null; }
                // Returns an empty list when nothing matches, and null only when an error was
                // logged; callers should handle both.
                return collection.Find(filter).ToList();
            }
            catch (Exception ex)
            {
                LogFile.LogHit("查询错误：" + ex.Message); //记录写入日志
                return null;
            }
        }

        /// <summary>
        /// 4.3 查找第一条满足条件的数据
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器 Builders<BsonDocument>.Filter.Eq("DeviceNumber",strSite);</param>
        /// <returns></returns>
        public static T FindSingle(string strCollName, FilterDefinition<T> filter)
        {
            // No catch here either: errors propagate to the caller instead of being logged.
            IMongoCollection<T> collection = db.GetCollection<T>(strCollName);
            // Returns default(T) when nothing matches, which is null for reference types.
            return collection.Find(filter).FirstOrDefault();
        }
        #endregion

        #region 5.更新数据库表

        /// <summary>
        /// 5.1 更新单个文档
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器</param>
        /// <param name="uploaddata">对象</param>
        /// <returns>T/F</returns>
        public static bool Update(string strCollName, FilterDefinition<T> filter, UpdateDefinition<T> uploaddata)
        {
            try
            {
                // Upsert: when no document matches, a new one is inserted from the filter's
                // equality fields plus the update, so true does not mean an existing document
                // changed.
                db.GetCollection<T>(strCollName).UpdateOne(filter, uploaddata, new UpdateOptions() { IsUpsert = true });
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit("更新单个对象错误：" + ex.Message); //记录写入日志
                return false;
            }

        }

        /// <summary>
        /// 5.2 异步单个更新
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器</param>
        /// <param name="uploaddata">对象</param>
        /// <returns>null</returns>
        public static async Task UpdateAsync(string strCollName, FilterDefinition<T> filter, UpdateDefinition<T> uploaddata)
        {
            try
            {

                // Upserts like Update; errors are logged and the task faults.
                await db.GetCollection<T>(strCollName).UpdateOneAsync(filter, uploaddata, new UpdateOptions() { IsUpsert = true });
            }
            catch (Exception ex)
            {
                LogFile.LogHit("异步单个对象更新错误：" + ex.Message); //记录写入日志
                throw;
            }
        }

        /// <summary>
        /// 5.3 批量更新部分字段
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器 Builders<BsonDocument>.Filter.Eq("DeviceNumber",strSite);</param>
        /// <param name="uploaddatas">要修改的对象</param>
        /// <returns>T/F</returns>
        public static bool UpdateMany(string strCollName, FilterDefinition<T> filter, UpdateDefinition<T> uploaddatas)
        {
            try
            {
                // With upsert, when nothing matches exactly one new document is inserted, not one
                // per filter condition.
                db.GetCollection<T>(strCollName).UpdateMany(filter, uploaddatas, new UpdateOptions() { IsUpsert = true });
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit("更新部分字段错误：" + ex.Message); //记录写入日志
                return false;
            }
        }

        /// <summary>
        /// 5.4 异步更新部分字段
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器</param>
        /// <param name="uploaddatas">对象</param>
        /// <returns></returns>
        public static async Task UpdatemanyAsync(string strCollName, FilterDefinition<T> filter, UpdateDefinition<T> uploaddatas)
        {
            try
            {
                // Same upsert rule as UpdateMany; failures are logged and fault the task.
                await db.GetCollection<T>(strCollName).UpdateManyAsync(filter, uploaddatas, new UpdateOptions() { IsUpsert = true });
            }
            catch (Exception ex)
            {
                LogFile.LogHit("异步部分字段更新错误：" + ex.Message); //记录写入日志
                throw;
            }

        }

        #endregion

        #region 6.删除数据库表

        /// <summary>
        /// 6.1 删除单个文档
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器</param>
        /// <returns>T/F</returns>
        public static bool Delete(string strCollName, FilterDefinition<T> filter)
        {
            try
            {
                // Removes only the first matching document. Zero matches is not an error and still
                // returns true.
                db.GetCollection<T>(strCollName).DeleteOne(filter);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit("删除单个对象错误：" + ex.Message); //记录写入日志
                return false;
            }
        }

        /// <summary>
        /// 6.2 异步删除单个文档
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器</param>
        /// <returns>null</returns>
        public static async Task DeleteAsync(string strCollName, FilterDefinition<T> filter)
        {
            try
            {
                // Errors are logged here, and the returned task faults.
                await db.GetCollection<T>(strCollName).DeleteOneAsync(filter);
            }
            catch (Exception ex)
            {
                LogFile.LogHit("异步删除单个对象错误：" + ex.Message); //记录写入日志
                throw;
            }
        }

        /// <summary>
        /// 6.3 删除部分文档
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器</param>
        /// <returns>T/F</returns>
        public static bool DeleteMany(string strCollName, FilterDefinition<T> filter)
        {
            try
            {
                // An empty filter matches and removes every document in the collection.
                db.GetCollection<T>(strCollName).DeleteMany(filter);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit("删除部分对象错误：" + ex.Message); //记录写入日志
                return false;
            }
        }

        /// <summary>
        /// 6.4 异步删除部分文档
        /// </summary>
        /// <param name="strCollName">数据库表</param>
        /// <param name="filter">过滤器</param>
        /// <returns>null</returns>
        public static async Task DeleteManyAsync(string strCollName, FilterDefinition<T> filter)
        {
            try
            {
                // Same empty-filter rule as DeleteMany; failures are logged and fault the task.
                await db.GetCollection<T>(strCollName).DeleteManyAsync(filter);
            }
            catch (Exception ex)
            {
                LogFile.LogHit("异步删除部分对象错误：" + ex.Message); //记录写入日志
                throw;
            }

        }
        #endregion

        #region 7. 数据库索引

        /// <summary>
        /// 7.1 异步创建单个索引
        /// </summary>
        /// <param name="strCollName">表名</param>
        /// <param name="index">索引字段</param>
        /// <returns></returns>
        public async Task CreateIndexAsync(string strCollName, string index)
        {
            try
            {
                var indexkey = Builders<T>.IndexKeys.Ascending(index);
                // Unique: creating it fails if existing documents already share a value.
                // Afterwards, inserts or upserts with a repeated value throw and are logged as
                // failures.
                var indexOption = new CreateIndexOptions { Unique = true };
                var indexModel = new CreateIndexModel<T>(indexkey, indexOption);
                // Creating an index identical to an existing one succeeds without change. A
                // different option on the same key throws and is logged.
                await db.GetCollection<T>(strCollName).Indexes.CreateOneAsync(indexModel);
            }
            catch (Exception ex)
            {
                LogFile.LogHit("异步创建单个索引错误：" + ex.Message); //记录写入日志
                throw;
            }
        }

        /// <summary>
        /// 7.2 创建单个索引
        /// </summary>
        /// <param name="strCollName">表名</param>
        /// <param name="index">索引字段</param>
        /// <returns></returns>
        public static bool CreateIndex(string strCollName, string index)
        {
            try
            {
                var indexkey = Builders<T>.IndexKeys.Ascending(index);
                var indexOption = new CreateIndexOptions { Unique = true };
                var indexModel = new CreateIndexModel<T>(indexkey, indexOption);
                // Blocks until the server has built the index, which can take a while on a large
                // collection.
                db.GetCollection<T>(strCollName).Indexes.CreateOne(indexModel);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit("创建单个索引错误：" + ex.Message); //记录写入日志
                return false;
            }
        }

        /// <summary>
        /// 7.3 异步创建复合索引
        /// </summary>
        /// <param name="strCollName">表名</param>
        /// <param name="index1">主索引</param>
        /// <param name="index2">辅索引</param>
        /// <returns></returns>
        public async Task CreateIndexesAsync(string strCollName, string index1, string index2)
        {
            try
            {
                // Uniqueness applies to the pair, e.g. (1,"a") and (1,"b") may both exist but not
                // (1,"a") twice. Field order matters: queries on index1 alone can use this index,
                // queries on index2 alone cannot.
                var indexkey = Builders<T>.IndexKeys.Ascending(index1).Ascending(index2);
                var indexOption = new CreateIndexOptions { Unique = true };
                var indexModel = new CreateIndexModel<T>(indexkey, indexOption);
                await db.GetCollection<T>(strCollName).Indexes.CreateOneAsync(indexModel);
            }
            catch (Exception ex)
            {
                LogFile.LogHit("异步创建复合索引错误：" + ex.Message); //记录写入日志
            }
        }

        /// <summary>
        /// 7.4 创建复合索引
        /// </summary>
        /// <param name="strCollName">表名</param>
        /// <param name="index1">主索引</param>
        /// <param name="index2">辅索引</param>
        /// <returns></returns>
        public static bool CreateIndexes(string strCollName, string index1, string index2)
        {
            try
            {
                // Same pair-uniqueness and field-order rules as the async compound index.
                var indexkey = Builders<T>.IndexKeys.Ascending(index1).Ascending(index2);
                var indexOption = new CreateIndexOptions { Unique = true };
                var indexModel = new CreateIndexModel<T>(indexkey, indexOption);
                db.GetCollection<T>(strCollName).Indexes.CreateOne(indexModel);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit("创建复合索引错误：" + ex.Message); //记录写入日志
                return false;
            }
        }

        #endregion
    }
}
