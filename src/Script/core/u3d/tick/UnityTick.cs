/*
 * Static per-frame driver. Init builds a TickContainer with the shared SecTimer registered first,
 * and Update runs every registered Tick with Time.time in seconds. The other Unity hooks do
 * nothing.
 */
using com.fentavan;
using com.fentavan.tick;
using UnityEngine;

namespace Script.core.u3d.tick
{
    public static class UnityTick 
    {
        public static readonly com.fentavan.timer.SecTimer timer = new com.fentavan.timer.SecTimer();
        

        private static TickContainer updateContainer;
        
        
        /// <summary>
        /// Must run before AddUpdateTick or RemoveUpdateTick. Calling it again replaces the
        /// container and drops the ticks added earlier.
        /// </summary>
        public static void Init ()
        {
            updateContainer = new TickContainer();
            updateContainer.AddTick(timer.Tick);
        }
        
        public static void AddUpdateTick (Tick tick)
        {
            updateContainer.AddTick(tick);
        }
        
        public static void RemoveUpdateTick (Tick tick)
        {
            updateContainer.RemoveTick(tick);
        }
        
        public static void BeforeUpdate ()
        {
        }
        
        public static void Update ()
        {
            // Does nothing before Init because of the null check.
            updateContainer?.Tick(Time.time);
        }
        
        public static void FixedUpdate ()
        {
        }
        
        public static void LateUpdate ()
        {
        }
    }
    
}
