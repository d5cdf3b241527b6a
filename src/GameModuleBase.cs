/// <summary>
/// Gives subclasses no-op module lifecycle hooks to override. ModuleName defaults to the runtime
/// type name. IsInit can be set only by subclasses and becomes true when the base InitModule runs,
/// so an override must call the base to be marked initialized.
/// </summary>
public class GameModuleBase : IGameModule, IOldInterface
{
    private bool isInit = false;
    public virtual string ModuleName
    {
        get
        {
            return GetType().Name;
        }
    }

    public virtual bool IsInit
    {
        protected set
        {
            isInit = value;
        }
        get
        {
            return isInit;
        }
    }

    public virtual void DisposeModule()
    {
    }

    public virtual void SetOldApi(params object[] data)
    {
    }

    public virtual void InitModule(params object[] args)
    {
        IsInit = true;
    }

    public virtual void OnAllModuleInitFinish()
    {
    }

    public virtual void OnLoginSuccess()
    {
    }

    public virtual void OnLogout()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void OnMvcReset()
    {
    }
}
