/*
 * Runs a list of Tick callbacks in order each time Tick is called, passing the same time to each.
 * Adds and removes requested during a run are queued and applied after the loop, removals first,
 * so the list never changes while it is being iterated.
 */
using System;
using System.Collections.Generic;

namespace com.fentavan.tick
{
    public class TickContainer: ITick
    {
        private readonly List<Tick> tickList = new List<Tick>();
        private bool isRunning;
        private readonly List<Tick> delTickList = new List<Tick>();
        private readonly List<Tick> waitTickList = new List<Tick>();

        public void AddTick(Tick tick)
        {
            if (this.isRunning)
            {
                // A tick added during a run first fires on the next call.
                this.waitTickList.Add(tick);
            }
            else
            {
                this.tickList.Add(tick);
            }
        }

        public void RemoveTick(Tick tick)
        {
            if (this.isRunning)
            {
                this.delTickList.Add(tick);
            }
            else
            {
                this.tickList.Remove(tick);
            }
        }

        public void Tick(float time)
        {
            this.isRunning = true;
            // Captured once. The list cannot grow during the run anyway, because adds are queued.
            int count = this.tickList.Count;
            int i;
            for (i = 0; i < count; i++)
            {
                try
                {
                    this.tickList[i](time);
                }
                catch (Exception e)
                {
                    // Each callback's exception is logged with its delegate target, and the
                    // remaining callbacks still run.
                    UnityEngine.Debug.LogError(string.Format("Tick{0}报错: {1}",this.tickList[i].Target, e));
                }
            }
            this.isRunning = false;

            if (this.delTickList.Count > 0)
            {
                count = this.delTickList.Count;
                for (i = 0; i < count; i++)
                {
                    // Remove drops only the first matching entry, so a tick added twice needs two
                    // removes.
                    this.tickList.Remove(this.delTickList[i]);
                }
                this.delTickList.Clear();
            }

            if (this.waitTickList.Count > 0)
            {
                count = this.waitTickList.Count;
                for (i = 0; i < count; i++)
                {
                    this.tickList.Add(this.waitTickList[i]);
                }
                this.waitTickList.Clear();
            }
        }
    }
}
