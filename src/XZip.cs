using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

/// <summary>
/// Zip extraction with SharpZipLib; password-protected archives take the password given.
/// </summary>
public static class XZip
{
    /// <summary>
    /// Unzips on a worker thread through an AUnZipGo; the callback runs on the main thread.
    /// </summary>
    public static void UnZipAsy(string zipFilePath, string outputPath, string password, Action<bool> callback)
    {
        var go = new GameObject("AUnZipGo").AddComponent<AUnZipGo>();
        go._filePathName = zipFilePath;
        go._outputPath = outputPath;
        go._password = password;
        go._unzipCallback = callback;
        go.isUnZiping = true;
    }

    /// <summary>
    /// Extracts every entry under outputPath, keeping the archive's folders; the callback tells
    /// whether all of it was written.
    /// </summary>
    public static void UnzipFile(string zipFilePath, string outputPath, string password, Action<bool> callback)
    {
        bool suc = true;
        try
        {
            using (var zip = new ZipFile(zipFilePath))
            {
                if (!string.IsNullOrEmpty(password))
                    zip.Password = password;
                foreach (ZipEntry entry in zip)
                {
                    var path = Path.Combine(outputPath, entry.Name);
                    if (entry.IsDirectory)
                    {
                        XFile.CreateDir(path);
                        continue;
                    }
                    if (!entry.IsFile)
                        continue;
                    var dir = Path.GetDirectoryName(path);
                    if (!string.IsNullOrEmpty(dir))
                        XFile.CreateDir(dir);
                    using (var input = zip.GetInputStream(entry))
                    using (var output = File.Create(path))
                    {
                        input.CopyTo(output);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
            suc = false;
        }
        callback?.Invoke(suc);
    }
}
