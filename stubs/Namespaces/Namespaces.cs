// Stand-in for third-party libraries of which the game's files only import the namespace and use
// no type (ILRuntime, YooAsset, SRF, LuaInterface, SimpleJson, Spine, CinemaDirector, Pathfinding,
// PureMVC, Sproto, UIWidgets, HighlightingSystem, UnityQuickSheet, FairyGUI's AS helpers, xLua's
// test samples): the namespaces are declared empty so those using
// lines resolve.
namespace ILRuntime.CLR.Method { }
namespace ILRuntime.CLR.TypeSystem { }
namespace ILRuntime.Runtime { }
namespace ILRuntime.Runtime.Enviorment { }
namespace ILRuntime.Runtime.Intepreter { }
namespace ILRuntime.Runtime.Stack { }
namespace YooAsset { }
namespace SRF { }
namespace LuaInterface { }
namespace SimpleJson { }
namespace SimpleJSON { }
namespace Spine.Unity { }
namespace CinemaDirector { }
namespace Pathfinding { }
namespace PureMVC.Interfaces { }
namespace Sproto { }
namespace UIWidgets.l10n { }
namespace HighlightingSystem { }
namespace UnityQuickSheet { }
namespace FairyGUI.AS { }
namespace XLuaTest { }
