/// <summary>
/// What playing a group of fight animations reports back: the time the caller waits (fsm pending)
/// before moving to the next state.
/// </summary>
public class FightAnimPlayResult
{
    public float useTime;

    public FightAnimPlayResult(float useTime)
    {
        this.useTime = useTime;
    }
}
