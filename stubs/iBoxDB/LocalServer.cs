// Stand-in for iBoxDB.LocalServer, the embedded database the program keeps its reference dictionary
// (db1.box) and the teacher's own data (db2.box) in. Only the members DBHelper and UpdateDirection
// call are here. Each DB is one LiteDB file db<address>.box under the root folder; a table is a
// LiteDB collection whose documents hold a row's key (_id) and its JSON text (row). The program's
// query strings ("from T where F==? & G<? ...") are parsed here and evaluated on the stored rows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LiteDB;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace iBoxDB.LocalServer
{
    public class DB : IDisposable
    {
        private static string root = "";
        private readonly string file;
        private readonly DatabaseConfig config = new DatabaseConfig();
        private LiteDatabase store;

        /// <summary>Sets the folder the DBs created afterwards keep their files in.</summary>
        public static void Root(string path)
        {
            root = path;
        }

        public DB(long address, string name)
        {
            file = Path.Combine(root, "db" + address + ".box");
        }

        public DatabaseConfig GetConfig()
        {
            return config;
        }

        /// <summary>Opens the file on the first call; later calls give a box on the same file.</summary>
        public AutoBox Open()
        {
            if (store == null)
            {
                store = new LiteDatabase(new ConnectionString { Filename = file });
            }
            return new AutoBox(store, config.Keys);
        }

        public void Dispose()
        {
            if (store != null)
            {
                store.Dispose();
                store = null;
            }
        }

        public class AutoBox : LocalServer.AutoBox
        {
            internal AutoBox(LiteDatabase store, Dictionary<string, string> keys) : base(store, keys)
            {
            }
        }
    }

    public class DatabaseConfig
    {
        internal readonly Dictionary<string, string> Keys = new Dictionary<string, string>();

        /// <summary>Declares a table and the field that keys its rows.</summary>
        public void EnsureTable<T>(string table, string keyField)
        {
            Keys[table] = keyField;
        }
    }

    public class AutoBox
    {
        /// <summary>Keeps an empty string as a key, as iBoxDB does (LiteDB's global mapper makes it null).</summary>
        private static readonly BsonMapper Mapper = new BsonMapper { EmptyStringToNull = false };
        private readonly LiteDatabase store;
        private readonly Dictionary<string, string> keys;

        internal AutoBox(LiteDatabase store, Dictionary<string, string> keys)
        {
            this.store = store;
            this.keys = keys;
        }

        /// <summary>The rows of the query's table that meet every condition, the n-th ? taking args[n].</summary>
        public List<T> Select<T>(string ql, params object[] args)
        {
            Match query = Regex.Match(ql, @"^\s*from\s+(\w+)(?:\s+where\s+(.+))?$");
            if (!query.Success)
            {
                throw new ArgumentException("unreadable query: " + ql);
            }
            var conditions = new List<Tuple<string, string, JValue>>();
            if (query.Groups[2].Success)
            {
                foreach (string part in query.Groups[2].Value.Split('&'))
                {
                    Match condition = Regex.Match(part, @"^\s*(\w+)\s*(==|<)\s*\?\s*$");
                    if (!condition.Success)
                    {
                        throw new ArgumentException("unreadable query: " + ql);
                    }
                    conditions.Add(Tuple.Create(condition.Groups[1].Value, condition.Groups[2].Value, new JValue(args[conditions.Count])));
                }
            }
            var list = new List<T>();
            foreach (BsonDocument doc in store.GetCollection(query.Groups[1].Value).FindAll())
            {
                JObject row = JObject.Parse(doc["row"].AsString);
                if (conditions.All(c => Meets(row[c.Item1] as JValue, c.Item2, c.Item3)))
                {
                    list.Add(row.ToObject<T>());
                }
            }
            return list;
        }

        private static bool Meets(JValue field, string op, JValue value)
        {
            int order = field == null ? -1 : field.CompareTo(value);
            return op == "==" ? order == 0 : order < 0;
        }

        public T SelectKey<T>(string table, object key)
        {
            BsonDocument doc = store.GetCollection(table).FindById(Mapper.Serialize(key));
            return doc == null ? default(T) : JsonConvert.DeserializeObject<T>(doc["row"].AsString);
        }

        /// <summary>Adds the row; false when its key is already taken.</summary>
        public bool Insert<T>(string table, T row)
        {
            BsonDocument doc = ToDocument(table, row);
            ILiteCollection<BsonDocument> collection = store.GetCollection(table);
            if (collection.FindById(doc["_id"]) != null)
            {
                return false;
            }
            collection.Insert(doc);
            return true;
        }

        /// <summary>Replaces the row with the same key; false when there is none.</summary>
        public bool Update<T>(string table, T row)
        {
            return store.GetCollection(table).Update(ToDocument(table, row));
        }

        public bool Delete(string table, object key)
        {
            return store.GetCollection(table).Delete(Mapper.Serialize(key));
        }

        /// <summary>A box whose changes are kept until Commit writes them all in one transaction.</summary>
        public IBox Cube()
        {
            return new Box(this);
        }

        private BsonDocument ToDocument(string table, object row)
        {
            object key = row.GetType().GetProperty(keys[table]).GetValue(row);
            return new BsonDocument
            {
                ["_id"] = Mapper.Serialize(key),
                ["row"] = JsonConvert.SerializeObject(row)
            };
        }

        private class Box : IBox
        {
            private readonly AutoBox owner;
            private readonly List<Action> changes = new List<Action>();

            public Box(AutoBox owner)
            {
                this.owner = owner;
            }

            public Binder Bind(string table, params object[] key)
            {
                return new Binder(owner, table, key, changes);
            }

            public void Commit()
            {
                owner.store.BeginTrans();
                try
                {
                    changes.ForEach(change => change());
                    owner.store.Commit();
                }
                catch
                {
                    owner.store.Rollback();
                    throw;
                }
                finally
                {
                    changes.Clear();
                }
            }

            public void Dispose()
            {
                changes.Clear();
            }
        }
    }

    public interface IBox : IDisposable
    {
        /// <summary>The table, and for Delete the key of the row.</summary>
        Binder Bind(string table, params object[] key);

        void Commit();
    }

    /// <summary>One table (and key) of a box; its changes wait for the box's Commit.</summary>
    public class Binder
    {
        private readonly AutoBox box;
        private readonly string table;
        private readonly object[] key;
        private readonly List<Action> changes;

        internal Binder(AutoBox box, string table, object[] key, List<Action> changes)
        {
            this.box = box;
            this.table = table;
            this.key = key;
            this.changes = changes;
        }

        public void Insert(object row)
        {
            changes.Add(() => box.Insert(table, row));
        }

        public void Update(object row)
        {
            changes.Add(() => box.Update(table, row));
        }

        public void Delete()
        {
            changes.Add(() => box.Delete(table, key[0]));
        }
    }
}
