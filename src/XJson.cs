/*
 * Serialization helpers. JSON goes through Newtonsoft.Json, falling back to a caller default on
 * empty input, a missing file or a failed parse. Binary round-trips use BinaryFormatter.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public static class XJson
{
    public static string ToJson(object o)
    {
        return JsonConvert.SerializeObject(o);
    }

    public static T FormJson<T>(string json, T def = default(T))
    {
        try
        {
            // Null or empty text returns def without parsing. A parse exception logs only its
            // stack trace and also returns def.
            if (!String.IsNullOrEmpty(json))
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            return def;
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.StackTrace);
            return def;
        }
    }

    public static object FormJson(string json, Type type, object def = null)
    {
        try
        {
            return String.IsNullOrEmpty(json) ? def : JsonConvert.DeserializeObject(json, type);
        }
        catch (System.Exception)
        {
            // Unlike the generic overload, this one swallows parse errors without logging.
            return def;
        }
    }

    public static T FormJsonWithFilePath<T>(string path, T def = default(T))
    {
        if (File.Exists(path))
        {
            return FormJson<T>(File.ReadAllText(path), def);
        }
        return def;
    }

    /// <summary>
    /// There is no default parameter here, so a missing file or a failed parse both give
    /// default(T).
    /// </summary>
    public static T FormJsonStream<T>(string jsonPath)
    {
        if (File.Exists(jsonPath) == true)
        {
            return FormJson<T>(File.ReadAllText(jsonPath));
        }
        else
        {
            return default(T);
        }
    }

    //由字节数组，得到对象
    public static T FormBytes<T>(byte[] bts) where T : class
    {
        T result = null;
        if (bts != null)
        {
            MemoryStream ms = new MemoryStream();
            ms.Write(bts, 0, bts.Length);
            // The stream is rewound to 0 because Deserialize reads from the current position,
            // which is at the end after Write.
            ms.Position = 0;
            BinaryFormatter bf = new BinaryFormatter();
            // If the deserialized object is not a T, as gives null instead of throwing.
            result = bf.Deserialize(ms) as T;
            ms.Close();
        }
        return result;
    }


    //由对象得到字节数组
    public static byte[] ToBytes(object o)
    {
        MemoryStream ms = new MemoryStream();
        BinaryFormatter bf = new BinaryFormatter();
        bf.Serialize(ms, o);
        // ToArray copies the whole buffer whatever the stream position is.
        byte[] bts = ms.ToArray();
        ms.Close();
        return bts;
    }
}
