/*
 * Class attribute listing the config files whose rows go into one table.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
public class FileListAttribute : Attribute
{
    public string[] fileNames { set; get; }
    public FileListAttribute(string[] fileNames)
    {
        this.fileNames = fileNames;
    }
}
