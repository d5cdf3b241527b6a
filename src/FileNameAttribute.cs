/// <summary>
/// 用于标记类是哪个表中的类
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
public class FileNameAttribute : System.Attribute
{
    string xd;

    public string fileName
    {
        set { xd = value; }
        get { return xd; }
    }


    public FileNameAttribute(string name)
    {
        fileName = name;
    }
}
