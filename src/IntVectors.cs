/// <summary>
/// Plain integer 2D vector with public x and y fields.
/// </summary>
public struct IntV2
{
    public int x;
    public int y;
}

public struct IntV3
{
    public int x;
    public int y;
    public int z;
}
