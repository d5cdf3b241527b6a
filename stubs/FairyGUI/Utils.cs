// Stand-in for the FairyGUI UI library: FairyGUI.Utils.XML (here a view of a package description entry) and namespaces the game only imports.
namespace FairyGUI.Utils
{
    /// <summary>
    /// Handed to GComponent.ConstructFromXML: names the component's entry of the package
    /// description (see UIPackage.cs), where its children, controllers and transitions came from.
    /// </summary>
    public class XML
    {
        public string name;

        internal XML(PackageComponent desc) { name = desc.name; }
    }
}

namespace FairyGUI.AS { }

namespace FairyGUI.Event { }
