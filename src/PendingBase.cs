

/// <summary>
/// A countdown that subtracts each Update's delta from its time and counts as dead once the time
/// reaches zero or below. A negative value given to the constructor or SetTime is stored as 1e9, so
/// it lasts 1e9 units of delta unless SetDead ends it sooner. For example, new PendingBase(2)
/// updated four times with 0.5 reaches 0 and is dead. AddTime can bring it back to life by raising
/// the time above zero. The name lets a group look it up.
/// </summary>
public class PendingBase
{
    public string groupName;

    float _time;
    public float time
    {
        private set { _time = value; }
        get { return _time; }
    }

    const float maxValue = 1e9f;
    public bool isDead { get { return time <= 0f; } }

    protected string _pendingName;
    public string pendingName
    {
        private set { _pendingName = value; }
        get { return _pendingName; }
    }

    public PendingBase(float t)
    {
        if (t < 0)
        {
            this.time = maxValue;
            return;
        }
        this.time = t;
    }

    public void SetName(string pendingName)
    {
        this.pendingName = pendingName;
    }

    public virtual void Update(float deltaTime)
    {
        time -= deltaTime;
    }

    public virtual void SetDead()
    {
        time = 0f;
    }

    public virtual void SetTime(float t)
    {
        if (t < 0)
        {
            time = maxValue;
            return;
        }
        time = t;
    }

    public virtual void AddTime(float t)
    {
        time += t;
    }
}
