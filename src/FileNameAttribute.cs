/// <summary>
/// 用于标记类是哪个表中的类
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
public class FileNameAttribute : System.Attribute
{
    string _fileName;

    public string fileName
    {
        set { _fileName = value; }
        get { return _fileName; }
    }


    /// <summary>
    /// Stores the given name unchanged. The attribute can be placed only on classes, at most once
    /// per class.
    /// </summary>
    public FileNameAttribute(string name)
    {
        fileName = name;
    }
}
