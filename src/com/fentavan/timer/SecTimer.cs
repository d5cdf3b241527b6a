/*
 * Timers counted in seconds of Unity time. Callers give delays in milliseconds and get back an int
 * key, and each timer is a pooled TimerVo kept both in timerDic by key and in timerList for
 * iteration. Create schedules against Time.time, so Tick must be given the same clock, as
 * UnityTick does. While Tick is iterating, new timers go to waitAddList and cleared ones are
 * flagged isDel and queued in waitDelList. Both queues are applied once the loop ends, deletions
 * first.
 */
using System;
using System.Collections.Generic;
using com.fentavan.pool;
using com.fentavan.tick;
using UnityEngine;

namespace com.fentavan.timer
{
    public class SecTimer : ITick
    {
        private Pool<TimerVo> timerVoPool;

        private List<TimerVo> waitDelList;
        private List<TimerVo> waitAddList;

        private Dictionary<int, TimerVo> timerDic;
        private List<TimerVo> timerList;
        private bool isRunning;
        /// <summary>
        /// Keys start at 1, so 0 can mean no timer.
        /// </summary>
        private int idIndex = 0;

        public SecTimer(int maxIdle = 100)
        {
            this.timerVoPool = new Pool<TimerVo>(maxIdle, true);
            this.timerList = new List<TimerVo>();
            this.timerDic = new Dictionary<int, TimerVo>();
            this.waitDelList = new List<TimerVo>();
            this.waitAddList = new List<TimerVo>();
        }
		
        public void Start()
        {
        }

        private int Create(int count, float delay, TimerComplete timerComplete)
        {
            // A delay under 1 ms runs the callback at once, whatever the count, and returns key 0,
            // so nothing is stored.
            if (delay < 1)
            {
                timerComplete();
                return 0;
            }

            delay *= 0.001f;
            TimerVo timerVo = this.timerVoPool.Create();
            timerVo.delay = delay;
            timerVo.timerComplete = timerComplete;
            timerVo.count = count;
            // Example: DoOnce(500) at Time.time 10.0 stores delay 0.5 and exeTime 10.5. It fires
            // on the first Tick whose time is at least 10.5.
            timerVo.exeTime = delay + Time.time;
            int key = ++this.idIndex;
            timerVo.key = key;
            if (isRunning)
            {
                // Until the running Tick ends, this timer is not in timerDic, so HasTimer and
                // ClearTimer(int) do not find its key yet.
                this.waitAddList.Add(timerVo);
            }
            else
            {
                if (timerDic.ContainsKey(key))
                {
                    this.timerList.Remove(this.timerDic[key]);
                }

                this.timerDic[key] = timerVo;
                this.timerList.Add(timerVo);
            }

            return key;
        }

        public bool HasTimer(int timerKey)
        {
            return this.timerDic.ContainsKey(timerKey);
        }
        

        public int DoOnce(int delay, TimerComplete timerComplete, int lastKey = 0)
        {
            // Passing a stored key clears that timer first, so a caller can re-arm a timer with
            // one call.
            if (lastKey != 0)
            {
                this.ClearTimer(lastKey);
            }

            return Create(1, delay, timerComplete);
        }
		
        public int DoLoop(int delay, TimerComplete timerComplete, int lastKey = 0)
        {
            if (lastKey != 0)
            {
                this.ClearTimer(lastKey);
            }

            // A count of -1 marks a timer that repeats until it is cleared.
            return Create(-1, delay, timerComplete);
        }

        public int DoCount(int count, int delay, TimerComplete timerComplete, int lastKey = 0)
        {
            if (lastKey != 0)
            {
                this.ClearTimer(lastKey);
            }

            // The timer fires count times. For example, a count of 3 fires at delay, 2×delay and
            // 3×delay, then the timer is cleared.
            return Create(count, delay, timerComplete);
        }
        
		
        public void Tick(float time)
        {
            this.isRunning = true;
            int i;
            for (i = 0; i < this.timerList.Count; i++)
            {
                TimerVo timerVo = this.timerList[i];
                // Timers flagged isDel stay in the list until the loop ends but are skipped.
                if (timerVo != null && !timerVo.isPause && !timerVo.isDel && timerVo.exeTime <= time)
                {
                    try
                    {
                        timerVo.timerComplete();
                    }
                    catch (Exception e)
                    {
                        // A callback that throws is logged, and its timer still reschedules or
                        // counts down.
                        Debug.LogError( string.Format("定时器{0}报错: {1}",timerVo.timerComplete.Target,e));
                    }

                    if (timerVo.count == -1)
                    {
                        // Adding delay to the old exeTime keeps the schedule fixed. With delay
                        // 0.1, exeTime 10.0 and a Tick at 10.35, the next exeTime is 10.1, so the
                        // timer fires once per Tick until it catches up.
                        timerVo.exeTime += timerVo.delay;
                    }
                    else
                    {
                        timerVo.count--;
                        if (timerVo.count == 0)
                        {
                            this.ClearTimer(timerVo);
                        }
                        else
                        {
                            timerVo.exeTime += timerVo.delay;
                        }
                    }
                }
            }

            this.isRunning = false;

            if (this.waitDelList.Count > 0)
            {
                for (i = 0; i < this.waitDelList.Count; i++)
                {
                    TimerVo timerVo = this.waitDelList[i];
                    this.DelTimer(timerVo);
                }

                this.waitDelList.Clear();
            }

            if (this.waitAddList.Count > 0)
            {
                for (i = 0; i < this.waitAddList.Count; i++)
                {
                    TimerVo timerVo = this.waitAddList[i];
                    if (!timerVo.isDel)
                    {
                        if (this.timerDic.ContainsKey(timerVo.key))
                        {
                            this.timerList.Remove(this.timerDic[timerVo.key]);
                        }

                        this.timerDic[timerVo.key] = timerVo;
                        this.timerList.Add(timerVo);
                    }
                }

                this.waitAddList.Clear();
            }
        }
        
        public void ClearTimer(int id)
        {
            if (this.timerDic.ContainsKey(id))
            {
                this.ClearTimer(this.timerDic[id]);
            }
        }
        
        public void ClearAll()
        {
            this.timerDic.Clear();
            this.timerList.Clear();
        }
        
        private void ClearTimer(TimerVo timerVo)
        {
            // The isDel check keeps a timer from being queued for deletion twice in one run.
            if(timerVo == null || timerVo.isDel)
                return;
            if (this.isRunning)
            {
                timerVo.isDel = true;
                this.waitDelList.Add(timerVo);
            }
            else
            {
                this.DelTimer(timerVo);
            }
        }

        private void DelTimer(TimerVo timerVo)
        {
            if (this.timerDic.ContainsKey(timerVo.key))
            {
                this.timerDic.Remove(timerVo.key);
                this.timerList.Remove(timerVo);
            }
            // The TimerVo is released to the pool whether or not its key was still registered.
            this.timerVoPool.Release(timerVo);
        }
    }

    public class TimerVo:IPassivate
    {
        public float delay;
        public bool isRepeat;
        public bool isOnce;
        public int count;
        public float exeTime;
        public TimerComplete timerComplete;
        public bool isPause;
        public int key;
        public bool isDel;
        
        /// <summary>
        /// Resets the fields a reused TimerVo must not carry over; Create sets delay and exeTime
        /// afresh.
        /// </summary>
        public void Passivate()
        {
            this.key = -1;
            this.timerComplete = null;
            this.isPause = false;
            this.isDel = false;
            this.count = -1;
        }
    }
}
