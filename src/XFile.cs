using System.IO;

/// <summary>
/// File helpers over System.IO; writes create the missing parent folder.
/// </summary>
public static class XFile
{
    public static bool FileExists(string path)
    {
        return File.Exists(path);
    }

    public static bool DirExists(string path)
    {
        return Directory.Exists(path);
    }

    public static void CreateDir(string path)
    {
        Directory.CreateDirectory(path);
    }

    /// <summary>
    /// With checkExists a missing file gives null; callers that have already checked pass false.
    /// </summary>
    public static string ReadAllText(string path, bool checkExists = true)
    {
        if (checkExists && !File.Exists(path))
            return null;
        return File.ReadAllText(path);
    }

    /// <summary>
    /// createDir creates the file's folder first when it does not exist.
    /// </summary>
    public static void WriteAllText(string path, string text, bool createDir = false)
    {
        if (createDir)
            CreateParentDir(path);
        File.WriteAllText(path, text);
    }

    public static void WriteAllBytes(string path, byte[] bytes)
    {
        CreateParentDir(path);
        File.WriteAllBytes(path, bytes);
    }

    public static string[] FileFind(string path, string searchPattern, SearchOption searchOption)
    {
        if (!Directory.Exists(path))
            return new string[0];
        return Directory.GetFiles(path, searchPattern, searchOption);
    }

    /// <summary>
    /// Overwrites the target, creating its folder when needed.
    /// </summary>
    public static void FileCopy(string from, string to)
    {
        CreateParentDir(to);
        File.Copy(from, to, true);
    }

    /// <summary>
    /// Deletes the folder with everything in it; with keepRoot the emptied folder itself stays.
    /// </summary>
    public static void DirectoryDelete(string path, bool keepRoot)
    {
        if (!Directory.Exists(path))
            return;
        if (!keepRoot)
        {
            Directory.Delete(path, true);
            return;
        }
        foreach (var file in Directory.GetFiles(path))
            File.Delete(file);
        foreach (var dir in Directory.GetDirectories(path))
            Directory.Delete(dir, true);
    }

    static void CreateParentDir(string path)
    {
        var dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            Directory.CreateDirectory(dir);
    }
}
