/// <summary>
/// Unity layers by name. WARNING is the layer the FairyGUI stage camera draws (Unity's UI layer),
/// so effects wrapped into the UI show up.
/// </summary>
public enum UILayerName
{
    WARNING = 5,
}
