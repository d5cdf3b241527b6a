/*
 * Loads JSON config tables on demand and caches each one under its table name. GetTable and
 * GetData both call Init the first time a name is asked for. Init reads the text asset for that
 * name, deserializes it into a Dictionary<int, T> and stores it in jsonDataDic, so later calls
 * skip loading. JsonTable is a separate generic wrapper around an id-keyed dictionary that hands
 * its rows back as object.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using game;

namespace com.fentavan.config {
    public class JsonConfig {

        private readonly Dictionary<string, System.Type> jsonTypeDic;

        private readonly Dictionary<string, object> jsonDataDic;

        readonly MethodInfo toObjectMethod;

        System.Type jsonTableType;

        System.Type jObjectType;

        public JsonConfig() {
            jsonTypeDic = new Dictionary<string, System.Type>();
            jsonDataDic = new Dictionary<string, object>();
            jsonTableType = typeof(JsonTable<>);
        }

        public void RegisterType<T>(string name) {
        }

        public void LoadJson(string path) {
            global::game.GameMain.isAllConfigLoading = true;
        }

        public Dictionary<int, T> GetTable<T>(string table) {
            
            if (!jsonDataDic.ContainsKey(table)) {
                Init<T>(table);
            }

            if (jsonDataDic.ContainsKey(table)) {
                // The as cast gives null when the cached table was deserialized for a different
                // row type T.
                return jsonDataDic[table] as Dictionary<int, T>;
            }
            return null;
        }

        public T GetData<T>(string table,int id) where T : class{
            if (!jsonDataDic.ContainsKey(table)) {
                Init<T>(table);
            }

            Dictionary<int, T> dict = jsonDataDic[table] as Dictionary<int, T>;

            if (dict.ContainsKey(id))
                return dict[id];

            return null;
        }


        /// <summary>
        /// Builds the asset path from the table name, so "item" loads config/cfgs/item.json, and
        /// overwrites any earlier cache entry for that name.
        /// </summary>
        void Init<T>(string table) {
            string content = ResourcesManager.Load<TextAsset>("config/cfgs/" + table + ".json").text;
            Dictionary<int, T> d = XJson.FormJson<Dictionary<int, T>>(content, null);
            jsonDataDic[table] = d;

        }

    }


    public class JsonTable<TValue> : IJsonTable {

        private readonly Dictionary<int, TValue> tableDataDic;

        public JsonTable() {
            tableDataDic = new Dictionary<int, TValue>();
        }

        public void Add(int id,object value) {
            // Replaces the row if the id already exists, and throws InvalidCastException if value
            // is not a TValue.
            tableDataDic[id] = (TValue)value;
        }

        /*
         * 得到某一行数据
         */
        public object GetValue(int id) {
            if (tableDataDic.ContainsKey(id)) {
                return tableDataDic[id];
            }
            return null;
        }

        public object getDictionary() {
            return tableDataDic;
        }

        public bool ContainsKey(int id) {
            return tableDataDic.ContainsKey(id);
        }
    }
}
