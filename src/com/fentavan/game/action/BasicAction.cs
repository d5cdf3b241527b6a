/*
 * Base class for actions run by an actor. InitAction stores a completion callback and a parameter,
 * and Start binds the actor and runs the OnStart hook. Dispose tears the action down and runs the
 * OnDispose hook. Subclasses override these hooks rather than Start and Dispose.
 */
using com.fentavan.lang;

namespace com.fentavan.game.action {
    public class BasicAction : IAction, IDispose {
        public static string NAME = "BasicAction";

        protected string mType;
        protected string mName;

        public object extra;
        protected IActor mActor;
        protected ActionComplete mCallBack;
        protected object mParam;
        protected bool mIsStart;
        protected bool isDestory;

        public BasicAction() {
            mName = NAME;
        }

        public void InitAction(ActionComplete actionComplete,
            object param = null) {
            mCallBack = actionComplete;
            mParam = param;
        }

        public void SetName(string name) {
            mName = name;
        }

        public void SetType(string type) {
            mType = type;
        }

        public string GetType() {
            return mType;
        }

        public string GetName() {
            return mName;
        }

        public virtual void Start(IActor actor) {
            isDestory = false;
            mIsStart = true;
            mActor = actor;
            OnStart();
        }

        protected virtual void OnStart() {
        }

        /// <summary>
        /// Dispose needs an earlier Start, because it dereferences mActor. The isDestory flag turns
        /// repeat calls into no-ops until the next Start.
        /// </summary>
        public virtual void Dispose(object o = null) {
            if (isDestory) {
                return;
            }
            isDestory = true;
            mIsStart = false;
            // Detaches from the actor before OnDispose and the callback run, while mActor is still
            // set.
            mActor.DelAction(this, false);
            OnDispose();

            if (mCallBack != null) {
                mCallBack(mActor);
                // Cleared after the call, so a later Start and Dispose cycle fires no callback
                // unless InitAction sets a new one.
                mCallBack = null;
            }
            mActor = null;
        }

        protected virtual void OnDispose() {
        }
    }
}
