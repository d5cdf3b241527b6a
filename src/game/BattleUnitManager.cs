using FairyGUI;
using game.model;
using game.ui.Common;

namespace game
{
    /// <summary>
    /// Drags lineup units. The dragged unit stays hidden in its slot while a shared copy, dragAgent,
    /// follows the touch on GRoot; dragAgent.data is the dragged unit. When the drag ends, the copy is
    /// removed and the first object under the touch with an onDrop listener gets onDrop with the unit.
    /// </summary>
    public class BattleUnitManager
    {
        static BattleUnitManager _inst;

        public static BattleUnitManager inst
        {
            get
            {
                if (_inst == null)
                {
                    _inst = new BattleUnitManager();
                }
                return _inst;
            }
        }

        public UI_BattleUnit dragAgent { get; private set; }

        BattleUnitManager()
        {
            dragAgent = UI_BattleUnit.CreateInstance();
            dragAgent.touchable = false;
            dragAgent.draggable = true;
            dragAgent.sortingOrder = int.MaxValue;
            dragAgent.onDragEnd.Add(OnDragEnd);
        }

        /// <summary>
        /// Starts dragging unit from where the touch is. source is the object the drag comes from,
        /// if any other than the unit.
        /// </summary>
        public void StartDrag(GObject source, UI_BattleUnit unit, int touchPointID)
        {
            if (dragAgent.parent != null)
            {
                return;
            }
            UICommonUtils.SetBattleUnit(dragAgent, unit.data as HeroUpModel);
            dragAgent.data = unit;
            GRoot.inst.AddChild(dragAgent);
            dragAgent.xy = GRoot.inst.GlobalToLocal(Stage.inst.GetTouchPosition(touchPointID));
            dragAgent.StartDrag(touchPointID);
        }

        void OnDragEnd(EventContext context)
        {
            if (dragAgent.parent == null)
            {
                return;
            }
            GRoot.inst.RemoveChild(dragAgent);

            DisplayObject target = Stage.inst.touchTarget;
            GObject obj = target != null ? target.gOwner : null;
            while (obj != null)
            {
                if (obj.hasEventListeners("onDrop"))
                {
                    obj.DispatchEvent("onDrop", dragAgent.data);
                    return;
                }
                obj = obj.parent;
            }
        }
    }
}
