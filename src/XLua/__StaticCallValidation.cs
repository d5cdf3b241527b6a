/*
 * Declares delegate types in the XLua namespace and nothing else: there are no method bodies,
 * fields or calls, so each line fixes only a return type and a parameter list. The names differ
 * only in a trailing number. The declarations are ordered by comparing those numbers as text,
 * which is why 153 falls between 1529 and 1530, and 16 between 1599 and 160. Many parameters that
 * carry objects are typed object, while ints, floats, vectors, enums and Nullable values keep
 * their exact types. Any method bound to one of these names must match its signature exactly.
 */
using System;
namespace XLua
{
    /// <summary>
    /// The delegates 1526 to 1529 and 1530 to 1533 take no arguments and each returns one concrete
    /// UI type. The entries 153 and 154 sit among them only because of the text ordering.
    /// </summary>
    public delegate game.ui.Activity.UI_AwardItem __XLua_Gen_Delegate1526();
    public delegate game.ui.Activity.UI_BtnPaidRefresh __XLua_Gen_Delegate1527();
    public delegate game.ui.Activity.UI_Item1 __XLua_Gen_Delegate1528();
    public delegate game.ui.Activity.UI_Item2 __XLua_Gen_Delegate1529();
    public delegate LuaEnv __XLua_Gen_Delegate153(object p0);
    public delegate game.ui.Activity.UI_Item3 __XLua_Gen_Delegate1530();
    public delegate game.ui.Activity.UI_Item4 __XLua_Gen_Delegate1531();
    public delegate game.ui.Activity.UI_ItemShop __XLua_Gen_Delegate1532();
    public delegate game.ui.Activity.UI_ModuleLiat __XLua_Gen_Delegate1533();
    /// <summary>
    /// 1534 and 1535 have the same three int parameters and differ only in the interface they
    /// return. Arguments alone cannot tell them apart, so the delegate name decides. The ints are
    /// positional, so swapping stepType and handleId still compiles.
    /// </summary>
    public delegate game.funStep.IFunGuideStep __XLua_Gen_Delegate1534(int stepType, int step, int handleId);
    public delegate game.funStep.IMapGuideStep __XLua_Gen_Delegate1535(int stepType, int step, int handleId);
    public delegate game.module.common.AlertView __XLua_Gen_Delegate1536();
    /// <summary>
    /// Takes six object-typed arguments and returns nothing. title, context and the two callbacks
    /// accept any reference at compile time, so a wrong real type can only show up at run time
    /// inside the bound method.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1537(object p0, object title, object context, object sureCallBack, object cancelCallBack, object data);
    public delegate game.module.common.BreakLineView __XLua_Gen_Delegate1538();
    /// <summary>
    /// list arrives untyped while the sort settings are plain int and bool. The result is a typed
    /// List of NewEquipModel, so the caller gets a typed list back from an untyped input.
    /// </summary>
    public delegate System.Collections.Generic.List<game.NewEquipModel> __XLua_Gen_Delegate1539(object list, int sortType, int orderType, bool isConceal);
    public delegate LuaManager __XLua_Gen_Delegate154();
    public delegate game.fight.FightUIManager __XLua_Gen_Delegate1540(object p0, object response);
    /// <summary>
    /// value is a float. A caller holding a double must cast it explicitly, because C# does not
    /// convert double to float implicitly.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1541(object p0, int id, float value);
    public delegate game.fight.role.FightRole __XLua_Gen_Delegate1542(object p0, int id);
    /// <summary>
    /// 1543 returns an array, 1544 a single role and 1545 a role chosen by an int index. The
    /// declaration puts no bound on index, so any range rule is enforced only by the bound method.
    /// </summary>
    public delegate game.fight.local.LocalFightRole[] __XLua_Gen_Delegate1543(object p0);
    public delegate game.fight.local.LocalFightRole __XLua_Gen_Delegate1544(object p0);
    public delegate game.fight.local.LocalFightRole __XLua_Gen_Delegate1545(object p0, int index);
    /// <summary>
    /// 1546 and 1547 take the same two arguments in the same order and differ only in the proto
    /// struct type they return.
    /// </summary>
    public delegate game.proto.RoleActStruct __XLua_Gen_Delegate1546(object actRole, object dcLocalCampTeam);
    public delegate game.proto.SkillResultStruct __XLua_Gen_Delegate1547(object actRole, object dcLocalCampTeam);
    public delegate game.proto.SkillEffectStruct __XLua_Gen_Delegate1548(int effectId, object actRole);
    public delegate game.fight.local.LocalCampTeam __XLua_Gen_Delegate1549(object p0);
    /// <summary>
    /// Returning object[] lets a bound method hand back several values in one call. The declaration
    /// does not fix the array length.
    /// </summary>
    public delegate object[] __XLua_Gen_Delegate155(object arg);
    public delegate game.fight.local.LocalFightScene __XLua_Gen_Delegate1550(object p0);
    public delegate game.fight.local.LocalRoleModel __XLua_Gen_Delegate1551(object p0);
    public delegate game.tab.HeroBean __XLua_Gen_Delegate1552(object p0);
    public delegate game.fight.local.LocalFightRole __XLua_Gen_Delegate1553(object p0, object ownRole);
    public delegate System.Collections.Generic.List<game.tab.CampBonusBean> __XLua_Gen_Delegate1554(object p0);
    public delegate game.tab.HeroskillLevelBean __XLua_Gen_Delegate1555(object p0);
    public delegate System.Collections.Generic.List<game.tab.HeroskillLevelBean> __XLua_Gen_Delegate1556(object p0);
    public delegate System.Collections.Generic.Dictionary<int, double> __XLua_Gen_Delegate1557(object p0);
    public delegate game.tab.MonsterSiegeBossBean __XLua_Gen_Delegate1558(object p0, int tid);
    public delegate game.tab.HeroBean __XLua_Gen_Delegate1559(object p0, int tid);
    /// <summary>
    /// path is passed by ref and typed string rather than object. A bound method can replace the
    /// caller's string, and the caller sees the new value once the call returns, alongside the
    /// byte[] result.
    /// </summary>
    public delegate byte[] __XLua_Gen_Delegate156(object p0, ref string path);
    /// <summary>
    /// time is a long but delay is an int. A caller holding a long delay must cast it down
    /// explicitly, while an int time widens to long on its own.
    /// </summary>
    public delegate long __XLua_Gen_Delegate1560(object p0, long time, int delay);
    public delegate System.Collections.Generic.List<game.proto.EquipAttributeStruct> __XLua_Gen_Delegate1561(object p0);
    public delegate game.tab.WingsBean __XLua_Gen_Delegate1562(object p0);
    /// <summary>
    /// 1563 to 1566 all return a string-to-double dictionary. They differ only in their extra
    /// inputs: a bool, a bool plus an int level, an int star level, or nothing beyond the leading
    /// object.
    /// </summary>
    public delegate System.Collections.Generic.Dictionary<string, double> __XLua_Gen_Delegate1563(object p0, bool isNext);
    public delegate System.Collections.Generic.Dictionary<string, double> __XLua_Gen_Delegate1564(object p0, bool isNext, int lv);
    public delegate System.Collections.Generic.Dictionary<string, double> __XLua_Gen_Delegate1565(object p0, int starLv);
    public delegate System.Collections.Generic.Dictionary<string, double> __XLua_Gen_Delegate1566(object p0);
    public delegate System.Collections.Generic.List<game.proto.EquipAttributeStruct> __XLua_Gen_Delegate1567(object p0, object newList);
    public delegate bool __XLua_Gen_Delegate1568(object p0, int attrTID, double value);
    public delegate game.tab.EquipQualityUpBean __XLua_Gen_Delegate1569(object p0, int lv);
    public delegate System.Action<UnityEngine.MonoBehaviour> __XLua_Gen_Delegate157(object p0);
    /// <summary>
    /// 1570 and 1571 both return a double. 1570 takes two untyped lists and 1571 only the second of
    /// those names.
    /// </summary>
    public delegate double __XLua_Gen_Delegate1570(object p0, object newAttrLsit, object newAddList);
    public delegate double __XLua_Gen_Delegate1571(object p0, object newAddList);
    public delegate string __XLua_Gen_Delegate1572(object p0, int addLevel, bool haveTips);
    /// <summary>
    /// 1573 and 1574 both start with isLv but place their other inputs differently. 1573 ends with
    /// starLv then isNext, while 1574 puts a double coe before starLv. Arguments bind by position,
    /// so this order must be kept.
    /// </summary>
    public delegate double __XLua_Gen_Delegate1573(object p0, bool isLv, int starLv, bool isNext);
    public delegate System.Collections.Generic.Dictionary<string, double> __XLua_Gen_Delegate1574(object p0, bool isLv, double coe, int starLv);
    /// <summary>
    /// Nine parameters, all int except name and the leading object. Swapping hp and atk, or dc and
    /// quality, still compiles, so callers must follow this exact order.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1575(object p0, int configId, int hp, int index, int lv, object name, int atk, int dc, int quality);
    public delegate long __XLua_Gen_Delegate1576();
    /// <summary>
    /// 1577 to 1579 have no leading object and take a single long. DateTime and TimeSpan are
    /// structs, so the caller receives its own copy of the result.
    /// </summary>
    public delegate System.DateTime __XLua_Gen_Delegate1577(long timeStamp);
    public delegate System.TimeSpan __XLua_Gen_Delegate1578(long endTime);
    public delegate bool __XLua_Gen_Delegate1579(long currentTime);
    public delegate DataGetter __XLua_Gen_Delegate158();
    public delegate FairyGUI.GComponent __XLua_Gen_Delegate1580(object p0, object layer);
    /// <summary>
    /// position is a Vector3 struct passed by value. Changes made to it inside a bound method do
    /// not reach the caller.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1581(object p0, object effectGo, UnityEngine.Vector3 position);
    /// <summary>
    /// Returns an IEnumerator rather than a finished value, so whoever holds the result can advance
    /// it step by step.
    /// </summary>
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate1582(object p0, object arg, float delay);
    /// <summary>
    /// Enum parameters keep their EasyTouch types. An integer must be cast to EvtType before a C#
    /// call, and such a cast also accepts numbers that match no named member.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1583(object p0, HedgehogTeam.EasyTouch.EasyTouch.EvtType ev);
    public delegate void __XLua_Gen_Delegate1584(object p0, HedgehogTeam.EasyTouch.EasyTouch.EvtType evnt, object gesture);
    public delegate bool __XLua_Gen_Delegate1585(object p0, HedgehogTeam.EasyTouch.EasyTouch.EvtType evnt);
    public delegate HedgehogTeam.EasyTouch.EasyTouchTrigger.EasyTouchReceiver __XLua_Gen_Delegate1586(object p0, object triggerName);
    public delegate HedgehogTeam.EasyTouch.Gesture __XLua_Gen_Delegate1587(object p0);
    public delegate HedgehogTeam.EasyTouch.EasyTouch __XLua_Gen_Delegate1588();
    public delegate HedgehogTeam.EasyTouch.Gesture __XLua_Gen_Delegate1589();
    public delegate object __XLua_Gen_Delegate159(object p0, object dataName, object arg, object def);
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate1590(object p0, int fingerIndex);
    /// <summary>
    /// swipe is an enum while swipeLength and swipeVector are a float and a Vector2, so direction
    /// and magnitude arrive as separate values.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1591(object p0, int touchIndex, HedgehogTeam.EasyTouch.EasyTouch.EvtType message, object finger, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection swipe, float swipeLength, UnityEngine.Vector2 swipeVector);
    public delegate void __XLua_Gen_Delegate1592(object p0, UnityEngine.Vector2 previousDistance, UnityEngine.Vector2 currentDistance, float currentDelta);
    /// <summary>
    /// Ten parameters end in a run of floats and a bool. fingerDistance, twist and pinch share the
    /// float type, so reordering them compiles silently.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1593(object p0, HedgehogTeam.EasyTouch.EasyTouch.GestureType gesture, UnityEngine.Vector2 startPosition, UnityEngine.Vector2 position, UnityEngine.Vector2 deltaPosition, float time, bool realEnd, float fingerDistance, float twist, float pinch);
    /// <summary>
    /// At twelve parameters this is the longest list in the file. Four Vector2 and five float
    /// values are positional, so each argument must line up with its slot by order alone.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1594(object p0, HedgehogTeam.EasyTouch.EasyTouch.EvtType message, UnityEngine.Vector2 startPosition, UnityEngine.Vector2 position, UnityEngine.Vector2 deltaPosition, float actionTime, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection swipe, float swipeLength, UnityEngine.Vector2 swipeVector, float twist, float pinch, float twoDistance);
    public delegate bool __XLua_Gen_Delegate1595(object p0, UnityEngine.Vector2 position, object cam, bool isGuiCam);
    public delegate HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection __XLua_Gen_Delegate1596(object p0, UnityEngine.Vector2 start, UnityEngine.Vector2 end);
    public delegate bool __XLua_Gen_Delegate1597(object p0, UnityEngine.Vector2 position, bool isTwoFingers);
    /// <summary>
    /// finderId is an int lookup key, and the declaration says nothing about which values are
    /// valid.
    /// </summary>
    public delegate HedgehogTeam.EasyTouch.Finger __XLua_Gen_Delegate1598(object p0, int finderId);
    public delegate bool __XLua_Gen_Delegate1599(object p0, UnityEngine.Vector2 position);
    public delegate UnityEngine.GameObject __XLua_Gen_Delegate16(object p0, UnityEngine.Vector2 position);
    public delegate Messenger.BroadcastException __XLua_Gen_Delegate160(object p0, object eventType);
    /// <summary>
    /// 1600 and 1601 have no leading object and both return a GameObject from a bool isTwoFinger.
    /// They differ in whether the first argument is an int index or a Vector2 position.
    /// </summary>
    public delegate UnityEngine.GameObject __XLua_Gen_Delegate1600(int fingerIndex, bool isTwoFinger);
    public delegate UnityEngine.GameObject __XLua_Gen_Delegate1601(UnityEngine.Vector2 position, bool isTwoFinger);
    /// <summary>
    /// 1602 and 1603 are a matching setter-shaped and getter-shaped pair for LayerMask. 1605/1606,
    /// 1607/1608 and 1609/1610 repeat that shape for three other EasyTouch enums.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1602(UnityEngine.LayerMask mask);
    public delegate UnityEngine.LayerMask __XLua_Gen_Delegate1603();
    public delegate UnityEngine.Camera __XLua_Gen_Delegate1604(int index);
    public delegate void __XLua_Gen_Delegate1605(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority value);
    public delegate HedgehogTeam.EasyTouch.EasyTouch.GesturePriority __XLua_Gen_Delegate1606();
    public delegate void __XLua_Gen_Delegate1607(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection detection);
    public delegate HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection __XLua_Gen_Delegate1608();
    public delegate void __XLua_Gen_Delegate1609(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod pickMethod);
    public delegate object __XLua_Gen_Delegate161(object message, object arg);
    public delegate HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod __XLua_Gen_Delegate1610();
    public delegate int __XLua_Gen_Delegate1611(object p0, bool realTouch);
    public delegate HedgehogTeam.EasyTouch.Finger __XLua_Gen_Delegate1612(object p0, int fingerIndex, object myFinger);
    public delegate UnityEngine.Vector2 __XLua_Gen_Delegate1613(object p0, bool newSim);
    public delegate UnityEngine.Vector3 __XLua_Gen_Delegate1614(object p0, float z);
    public delegate UnityEngine.GameObject __XLua_Gen_Delegate1615(object p0, bool isTwoFinger);
    /// <summary>
    /// In DOTween's TweenerCore the type arguments are the animated value type, the type used for
    /// start and end values, and the options type. Most tweens here use the same type twice.
    /// </summary>
    public delegate DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __XLua_Gen_Delegate1616(object target, float endValue, float duration);
    public delegate DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __XLua_Gen_Delegate1617(object target, object floatName, float endValue, float duration);
    public delegate int __XLua_Gen_Delegate1618(object target, float to, bool andPlay);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions> __XLua_Gen_Delegate1619(object target, UnityEngine.Vector3 endValue, float duration, bool snapping);
    public delegate string __XLua_Gen_Delegate162();
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions> __XLua_Gen_Delegate1620(object target, float endValue, float duration, bool snapping);
    /// <summary>
    /// TweenerCore with Quaternion first and Vector3 second animates a rotation stored as a
    /// Quaternion while taking its end value as a Vector3. mode is a separate enum argument.
    /// </summary>
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions> __XLua_Gen_Delegate1621(object target, UnityEngine.Vector3 endValue, float duration, DG.Tweening.RotateMode mode);
    /// <summary>
    /// up is a Nullable Vector3, so a caller may pass null to give no value. What happens then is
    /// decided by the bound method.
    /// </summary>
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions> __XLua_Gen_Delegate1622(object target, UnityEngine.Vector3 towards, float duration, DG.Tweening.AxisConstraint axisConstraint, System.Nullable<UnityEngine.Vector3> up);
    /// <summary>
    /// 1623 and 1628 return a Sequence rather than a single TweenerCore. Their jump count is an int
    /// and their snapping a bool.
    /// </summary>
    public delegate DG.Tweening.Sequence __XLua_Gen_Delegate1623(object target, UnityEngine.Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping);
    /// <summary>
    /// resolution is an int and gizmoColor a Nullable Color, so null is a valid argument there. The
    /// path itself is untyped.
    /// </summary>
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> __XLua_Gen_Delegate1624(object target, object path, float duration, DG.Tweening.PathType pathType, DG.Tweening.PathMode pathMode, int resolution, System.Nullable<UnityEngine.Color> gizmoColor);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> __XLua_Gen_Delegate1625(object target, object path, float duration, DG.Tweening.PathMode pathMode);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> __XLua_Gen_Delegate1626(object target, UnityEngine.Vector2 endValue, float duration, bool snapping);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> __XLua_Gen_Delegate1627(object target, float endValue, float duration, bool snapping);
    public delegate DG.Tweening.Sequence __XLua_Gen_Delegate1628(object target, UnityEngine.Vector2 endValue, float jumpPower, int numJumps, float duration, bool snapping);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions> __XLua_Gen_Delegate1629(object target, UnityEngine.Color endValue, float duration);
    public delegate UnityEngine.AssetBundle __XLua_Gen_Delegate163(object p0);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions> __XLua_Gen_Delegate1630(object target, float endValue, float duration);
    public delegate DG.Tweening.Sequence __XLua_Gen_Delegate1631(object target, object gradient, float duration);
    public delegate UnityEngine.Vector2 __XLua_Gen_Delegate1632(object from, object to);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> __XLua_Gen_Delegate1633(object target, UnityEngine.Vector2 endValue, float duration);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> __XLua_Gen_Delegate1634(object target, float endValue, float duration);
    public delegate DG.Tweening.Tweener __XLua_Gen_Delegate1635(object target, UnityEngine.Vector2 punch, float duration, int vibrato, float elasticity, bool snapping);
    public delegate DG.Tweening.Tweener __XLua_Gen_Delegate1636(object target, float duration, float strength, int vibrato, float randomness, bool snapping, bool fadeOut);
    public delegate DG.Tweening.Tweener __XLua_Gen_Delegate1637(object target, float duration, UnityEngine.Vector2 strength, int vibrato, float randomness, bool snapping, bool fadeOut);
    public delegate DG.Tweening.Tweener __XLua_Gen_Delegate1638(object target, UnityEngine.Vector2 endValue, float duration, bool snapping);
    public delegate DG.Tweening.Tweener __XLua_Gen_Delegate1639(object target, float endValue, float duration, bool snapping);
    public delegate UnityEngine.Object __XLua_Gen_Delegate164(object p0, object type, object assetName);
    public delegate DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __XLua_Gen_Delegate1640(object target, float endValue, float duration, bool snapping);
    /// <summary>
    /// fromValue and endValue are ints, so fractional numbers must be converted before the call.
    /// culture stays untyped.
    /// </summary>
    public delegate DG.Tweening.Core.TweenerCore<int, int, DG.Tweening.Plugins.Options.NoOptions> __XLua_Gen_Delegate1641(object target, int fromValue, int endValue, float duration, bool addThousandsSeparator, object culture);
    public delegate DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions> __XLua_Gen_Delegate1642(object target, object endValue, float duration, bool richTextEnabled, DG.Tweening.ScrambleMode scrambleMode, object scrambleChars);
    public delegate DG.Tweening.Sequence __XLua_Gen_Delegate1643(object target, object gradient, object property, float duration);
    /// <summary>
    /// 1644 to 1646 return a CustomYieldInstruction and take a trailing bool. 1648 to 1650 take the
    /// same leading inputs and return a Task instead.
    /// </summary>
    public delegate UnityEngine.CustomYieldInstruction __XLua_Gen_Delegate1644(object t, bool returnCustomYieldInstruction);
    public delegate UnityEngine.CustomYieldInstruction __XLua_Gen_Delegate1645(object t, int elapsedLoops, bool returnCustomYieldInstruction);
    public delegate UnityEngine.CustomYieldInstruction __XLua_Gen_Delegate1646(object t, float position, bool returnCustomYieldInstruction);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> __XLua_Gen_Delegate1647(object target, UnityEngine.Vector2 endValue, int propertyID, float duration);
    public delegate System.Threading.Tasks.Task __XLua_Gen_Delegate1648(object t);
    public delegate System.Threading.Tasks.Task __XLua_Gen_Delegate1649(object t, int elapsedLoops);
    public delegate AssetBundleRef __XLua_Gen_Delegate165(object p0, object bundleName, bool addRef);
    public delegate System.Threading.Tasks.Task __XLua_Gen_Delegate1650(object t, float position);
    /// <summary>
    /// PathOptions and Quaternion are structs passed by value, so a bound method that changes
    /// options or newRot does not change the caller's copies.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1651(DG.Tweening.Plugins.Options.PathOptions options, object t, UnityEngine.Quaternion newRot, object trans);
    public delegate DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> __XLua_Gen_Delegate1652(object target, bool tweenRigidbody, bool isLocal, object path, float duration, DG.Tweening.PathMode pathMode);
    public delegate UnityEngine.Object __XLua_Gen_Delegate166(object p0, object path);
    public delegate ResourcesManager __XLua_Gen_Delegate167();
    /// <summary>
    /// No leading object here. path and parent are untyped, and stayWorldPosition is the only typed
    /// argument.
    /// </summary>
    public delegate UnityEngine.GameObject __XLua_Gen_Delegate168(object path, object parent, bool stayWorldPosition);
    public delegate UnityEngine.Object __XLua_Gen_Delegate169(object path);
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate17(object p0);
    public delegate SpriteManager __XLua_Gen_Delegate170();
    public delegate System.Collections.Generic.List<string> __XLua_Gen_Delegate171(object p0, object def);
    public delegate string __XLua_Gen_Delegate172(object p0, object key, object def);
    public delegate System.Net.IPHostEntry __XLua_Gen_Delegate173(object p0);
    public delegate NTPTime __XLua_Gen_Delegate174();
    public delegate System.DateTime __XLua_Gen_Delegate175();
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate176(object p0, object successActoin, object failedAction);
    public delegate uint __XLua_Gen_Delegate177(ulong x);
    public delegate System.TimeSpan __XLua_Gen_Delegate178(bool islocal);
    /// <summary>
    /// 179 to 186 have no leading object and take DateTime, long or bool values directly. 179
    /// returns a double, 182 an int and 186 a bool from two DateTimes.
    /// </summary>
    public delegate double __XLua_Gen_Delegate179(System.DateTime time, System.DateTime time1);
    public delegate void __XLua_Gen_Delegate18(object p0, UnityEngine.Vector2 position, object cam);
    public delegate double __XLua_Gen_Delegate180(System.DateTime time);
    public delegate double __XLua_Gen_Delegate181(bool isLocal);
    public delegate int __XLua_Gen_Delegate182(System.DateTime t1, System.DateTime t2);
    public delegate int __XLua_Gen_Delegate183(System.DateTime t, bool isLocal);
    /// <summary>
    /// fileTime is a long and isUTC a bool, so a caller passes the raw number together with a flag
    /// choosing how it is read.
    /// </summary>
    public delegate int __XLua_Gen_Delegate184(long fileTime, bool isUTC);
    public delegate int __XLua_Gen_Delegate185(System.DateTime t);
    public delegate bool __XLua_Gen_Delegate186(System.DateTime t1, System.DateTime t2);
    public delegate void __XLua_Gen_Delegate187(object p0, ulong value);
    public delegate ulong __XLua_Gen_Delegate188(object p0);
    public delegate UnityEngine.Networking.UnityWebRequest __XLua_Gen_Delegate189(object uri, object localPath, object result);
    public delegate ETCInput __XLua_Gen_Delegate19();
    /// <summary>
    /// 190 has the same parameter shape as RemoteCertificateValidationCallback in
    /// System.Net.Security. As a separate delegate type, though, it cannot be assigned to that
    /// callback without wrapping, because C# delegate types with equal signatures are not
    /// interchangeable.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate190(object sender, object certificate, object chain, System.Net.Security.SslPolicyErrors sslPolicyErrors);
    public delegate UnityEngine.Networking.UnityWebRequest __XLua_Gen_Delegate191(object uri, object callback);
    public delegate System.Collections.Generic.List<object> __XLua_Gen_Delegate192(object p0);
    public delegate object __XLua_Gen_Delegate193(object p0, int dataIndex);
    public delegate IListView __XLua_Gen_Delegate194(object p0);
    public delegate XEvent<IDisplayItem> __XLua_Gen_Delegate195(object p0);
    public delegate IListViewCtrlComp __XLua_Gen_Delegate196(object p0, object typs);
    public delegate IComp __XLua_Gen_Delegate197(object p0, object typs);
    public delegate IListViewCtrl __XLua_Gen_Delegate198(object p0);
    public delegate void __XLua_Gen_Delegate199(object p0, object item, UnityEngine.Vector2 size, float time, object onComp);
    public delegate UnityEngine.RectTransform __XLua_Gen_Delegate2(object cp);
    public delegate bool __XLua_Gen_Delegate20(object ctrlName, bool value);
    public delegate XEvent<int, object> __XLua_Gen_Delegate200(object p0);
    public delegate XEvent __XLua_Gen_Delegate201(object p0);
    public delegate bool __XLua_Gen_Delegate202(object p0, int id);
    /// <summary>
    /// dataIndex is an int and isSelect a bool. No range is implied, so any index check lives in
    /// the bound method.
    /// </summary>
    public delegate void __XLua_Gen_Delegate203(object p0, int dataIndex, bool isSelect);
    public delegate System.Collections.Generic.List<int> __XLua_Gen_Delegate204(object p0);
    public delegate DisplayItemCallback __XLua_Gen_Delegate205(object p0);
    public delegate bool __XLua_Gen_Delegate206(object _fileOrDirectoryArray, object _outputPathName, object _password, object callback);
    public delegate DG.Tweening.Tweener __XLua_Gen_Delegate207(object p0, UnityEngine.Color endColor, float time);
    public delegate void __XLua_Gen_Delegate208(object p0, bool isShow, int layer);
    public delegate IEffectAnimProvider __XLua_Gen_Delegate209();
    /// <summary>
    /// DPadAxis is an enum nested in ETCBase, and 22 returns the same enum. Set-style and get-style
    /// calls therefore share one type.
    /// </summary>
    public delegate void __XLua_Gen_Delegate21(object ctrlName, ETCBase.DPadAxis value);
    public delegate EffectAnimsRoot __XLua_Gen_Delegate210(object effectName, object arg);
    public delegate UnityEngine.GameObject __XLua_Gen_Delegate211();
    public delegate EffectAnimsRoot __XLua_Gen_Delegate212(object anim, object config, object arg);
    public delegate UnityEngine.Transform __XLua_Gen_Delegate213(object p0, bool rotate);
    public delegate UnityEngine.Vector3 __XLua_Gen_Delegate214(object p0, int addCount);
    public delegate UnityEngine.Material __XLua_Gen_Delegate215(object p0);
    public delegate EffectAnimTestScene __XLua_Gen_Delegate216();
    public delegate TestFightCamera __XLua_Gen_Delegate217(object p0);
    public delegate System.Collections.Generic.Dictionary<int, UnityEngine.Transform> __XLua_Gen_Delegate218(object p0);
    public delegate UnityEngine.AudioSource __XLua_Gen_Delegate219(object p0);
    public delegate ETCBase.DPadAxis __XLua_Gen_Delegate22(object ctrlName);
    /// <summary>
    /// campId, start and end are all ints in that order, so passing start and end swapped compiles
    /// without error.
    /// </summary>
    public delegate void __XLua_Gen_Delegate220(object p0, int campId, int start, int end);
    public delegate System.Collections.Generic.List<IEffectAnimTarget> __XLua_Gen_Delegate221(object p0, int camp);
    public delegate IEffectAnimTarget __XLua_Gen_Delegate222(object p0, int campId, int index);
    public delegate System.Collections.Generic.List<IEffectAnimTarget> __XLua_Gen_Delegate223(object p0);
    public delegate IEffectAnimMask __XLua_Gen_Delegate224(object p0, object key);
    /// <summary>
    /// 225 to 228 take enums nested in EffectAinm as typed arguments. Their other inputs, such as
    /// arg, path and go, stay untyped.
    /// </summary>
    public delegate UnityEngine.Vector3 __XLua_Gen_Delegate225(object p0, EffectAinm.EffectPosition target, object arg);
    public delegate System.Collections.Generic.IEnumerable<IEffectAnimTarget> __XLua_Gen_Delegate226(object p0, EffectAinm.EffectTarget target, object arg);
    public delegate void __XLua_Gen_Delegate227(object p0, EffectAinm.AudioClipType type, object path, float power);
    public delegate void __XLua_Gen_Delegate228(object p0, object go, EffectAinm.AudioClipType type, object path, float power);
    public delegate FairyGUI.UIPackage __XLua_Gen_Delegate229(object path);
    public delegate ETCJoystick __XLua_Gen_Delegate23(object ctrlName);
    public delegate Main __XLua_Gen_Delegate230();
    public delegate HotFixManager __XLua_Gen_Delegate231();
    public delegate ProjectConfig __XLua_Gen_Delegate232();
    public delegate ProjectVersion __XLua_Gen_Delegate233();
    public delegate SString __XLua_Gen_Delegate234(object p0);
    public delegate MainArgs __XLua_Gen_Delegate235();
    /// <summary>
    /// 236 and 237 take nothing and return a plain int and a bool.
    /// </summary>
    public delegate int __XLua_Gen_Delegate236();
    public delegate bool __XLua_Gen_Delegate237();
    public delegate MainGame __XLua_Gen_Delegate238();
    public delegate IGameModule __XLua_Gen_Delegate239(object p0, object moduleName);
    public delegate ETCDPad __XLua_Gen_Delegate24(object ctrlName);
    public delegate System.Collections.Generic.IEnumerable<IGameModule> __XLua_Gen_Delegate240(object p0);
    public delegate MainStartView __XLua_Gen_Delegate241();
    public delegate PayManager __XLua_Gen_Delegate242();
    public delegate SdkParam __XLua_Gen_Delegate243(object p0);
    public delegate SdkPlatformBase __XLua_Gen_Delegate244();
    public delegate SdkLoginResult __XLua_Gen_Delegate245(object p0);
    public delegate AnalysisManager __XLua_Gen_Delegate246();
    /// <summary>
    /// 247 to 249 grow by one name-and-value pair each. 247 carries one int, 248 adds a second name
    /// and int, and 249 adds a third name whose value is untyped rather than int.
    /// </summary>
    public delegate void __XLua_Gen_Delegate247(object p0, object pointName, object paramName, int arg);
    public delegate void __XLua_Gen_Delegate248(object p0, object pointName, object paramName, int arg, object paramName2, int arg2);
    public delegate void __XLua_Gen_Delegate249(object p0, object pointName, object paramName, int arg, object paramName2, int arg2, object paramName3, object paramValue3);
    public delegate ETCTouchPad __XLua_Gen_Delegate25(object ctrlName);
    public delegate void __XLua_Gen_Delegate250(object p0, UnityEngine.Vector3 position);
    public delegate UnityEngine.Camera __XLua_Gen_Delegate251(object p0);
    public delegate System.Collections.Generic.Dictionary<string, GuideWindowInfo> __XLua_Gen_Delegate252(object p0);
    public delegate System.Collections.Generic.IEnumerable<string> __XLua_Gen_Delegate253(object p0);
    public delegate GuideManager __XLua_Gen_Delegate254();
    public delegate IGuideProvider __XLua_Gen_Delegate255();
    public delegate void __XLua_Gen_Delegate256(object p0, object animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex);
    public delegate LocalizationManager __XLua_Gen_Delegate257();
    /// <summary>
    /// paramas is a plain object[] without the params keyword. A caller must build the array itself
    /// and may pass null for the whole array.
    /// </summary>
    public delegate string __XLua_Gen_Delegate258(object key, object[] paramas);
    public delegate NetManager __XLua_Gen_Delegate259();
    public delegate ETCButton __XLua_Gen_Delegate26(object ctrlName);
    public delegate com.fentavan.net.socket.NetWebSocket __XLua_Gen_Delegate260(object p0);
    public delegate game.NetSocketEvent __XLua_Gen_Delegate261(object p0);
    /// <summary>
    /// cmd is a short. A constant int that fits converts implicitly, such as 100, but a
    /// non-constant int variable needs an explicit cast.
    /// </summary>
    public delegate void __XLua_Gen_Delegate262(short cmd, object rep);
    public delegate PendingBase __XLua_Gen_Delegate263(object p0, float time);
    public delegate PendingWithCondition __XLua_Gen_Delegate264(object p0, object func, float time);
    public delegate PendingBase __XLua_Gen_Delegate265(object p0, object pendingName);
    public delegate PendingBase __XLua_Gen_Delegate266(object p0, object key, float time);
    public delegate void __XLua_Gen_Delegate267(object p0, object key, float time, int count);
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate268(object p0, object pending, float time, int count);
    public delegate int __XLua_Gen_Delegate269(object p0, object key);
    public delegate void __XLua_Gen_Delegate27(object ctrlName, object spr, UnityEngine.Color color);
    public delegate ARedPoint __XLua_Gen_Delegate270(object key);
    /// <summary>
    /// 271, 273 and 274 take delay as a ulong. An int variable needs an explicit cast to reach it,
    /// and a negative value cast that way wraps to a very large number.
    /// </summary>
    public delegate AudioPlayerHandler __XLua_Gen_Delegate271(object p0, object clipName, float power, ulong delay);
    public delegate AudioPlayerHandler __XLua_Gen_Delegate272(object p0);
    public delegate void __XLua_Gen_Delegate273(object p0, object clip, float power, ulong delay);
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate274(object p0, object clip, float power, ulong delay);
    public delegate XSoundManager __XLua_Gen_Delegate275();
    public delegate BgmSoundPlayer __XLua_Gen_Delegate276(object p0);
    public delegate EffectSoundPlayer __XLua_Gen_Delegate277(object p0);
    public delegate SoundPlayer __XLua_Gen_Delegate278(object p0);
    public delegate float __XLua_Gen_Delegate279(object p0, float rate);
    public delegate void __XLua_Gen_Delegate28(object ctrlName, object sprNormal, object sprPress, UnityEngine.Color color);
    public delegate object __XLua_Gen_Delegate280(object p0);
    public delegate HyperlinkText.HrefClickEvent __XLua_Gen_Delegate281(object p0);
    public delegate RenderImage __XLua_Gen_Delegate282(object rawImage, object root);
    public delegate UnityEngine.RenderTexture __XLua_Gen_Delegate283(object p0);
    public delegate void __XLua_Gen_Delegate284(object p0, object arg0, UnityEngine.Vector2 arg1);
    public delegate void __XLua_Gen_Delegate285(object p0, bool h, bool v);
    public delegate UnityEngine.UI.HorizontalOrVerticalLayoutGroup __XLua_Gen_Delegate286(object p0);
    public delegate UIColumn __XLua_Gen_Delegate287(object parent, bool isH);
    /// <summary>
    /// 288 and 289 match except that 289 takes an extra untyped path before type. Both end with a
    /// float size.
    /// </summary>
    public delegate UIBase __XLua_Gen_Delegate288(object p0, object type, object initArg, object refreshArg, float size);
    public delegate UIBase __XLua_Gen_Delegate289(object p0, object path, object type, object initArg, object refreshArg, float size);
}
