/*
 * Computes MD5 digests as lowercase hex strings from raw bytes, UTF-8 text or a file's whole
 * contents. The file overloads read the bytes and then use the byte overload.
 */
using System.Text;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

public static class XMd5
{
    public static string GetMD5(FileInfo info)
    {
        // Files whose names start with a dot are skipped and yield null.
        if(info.Name.Substring(0, 1) == ".")
        {
            return null;
        }
        byte[] fs = new byte[info.Length];

        var stream = File.OpenRead(info.FullName);

        stream.Read(fs, 0, (int)info.Length);

        stream.Flush();
        stream.Close();

        return GetMD5(fs);
    }
    public static string GetMD5(byte[] bytes)
    {
        byte[] hash = new MD5CryptoServiceProvider().ComputeHash(bytes);

        string hash_string = "";
        for (int i = 0; i < hash.Length; i++)
        {
            // Each byte becomes two base-16 characters, so 0x0a becomes "0a" and the 16 digest
            // bytes give 32 characters.
            hash_string += System.Convert.ToString(hash[i], 16).PadLeft(2, '0');
        }
        return hash_string.PadLeft(32, '0');
    }

    public static string GetMD5(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            // Null or empty input returns an empty string rather than the digest of zero bytes.
            return "";
        }

        return GetMD5(new UTF8Encoding().GetBytes(str));
    }

    public static string GetMd5WithPath(string path)
    {
        return GetMD5(new FileInfo(path));
    }
}
