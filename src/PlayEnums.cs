/// <summary>
/// Names the lifecycle point at which something is played.
/// </summary>
public enum DoPlayMode
{
    None = 0,
    Awake = 1,
    OnEnable = 2,
    OnDisable = 3,
    Start = 4,
    OnDestroy = 5,
}

public enum EndDo
{
    None = 0,
    SetAsStart = 1,
    SetAsEnd = 2,
}
