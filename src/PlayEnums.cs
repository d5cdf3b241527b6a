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

public enum EndType
{
    None = 0,
    OnDisable = 1,
    OnDestroy = 2,
}

/// <summary>
/// Unlike DoPlayMode, 0 here is Awake and None is 5, so an unset StartType means Awake.
/// </summary>
public enum StartType
{
    Awake = 0,
    OnEnable = 1,
    OnDisable = 2,
    OnStart = 3,
    OnDestroy = 4,
    None = 5,
}
