using System;

/// <summary>
/// Describes a class in words (e.g. what a view shows); read by nothing at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class XCharacterAttribute : Attribute
{
    public string character;

    public XCharacterAttribute(string character)
    {
        this.character = character;
    }
}
