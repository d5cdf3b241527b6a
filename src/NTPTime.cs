/*
 * Estimates network time for a Unity app by querying NTP servers over UDP, one server per attempt,
 * in rotation. A lazily created persistent object checks one second after start and then every 180
 * seconds. Each check resolves the host asynchronously and sends the request from the DNS
 * callback, while a coroutine polls for the result. On success a realtime reading is saved so
 * GetNowNetTime can add the elapsed seconds, and on failure the next server is tried at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

public class NTPTime : MonoBehaviour
{
    private static NTPTime _instance;

    private const string ntpServer = "time1.apple.com";

    /// <summary>
    /// Rotating queue: the server in use sits in nowPool and is appended back at the end on the
    /// next check.
    /// </summary>
    private List<string> serverPool = new List<string>();

    private IPAddress connectIP;

    public static NTPTime Instance
    {
        get
        {
            if (_instance == null)
            {
                // AddComponent runs Awake at once, so the server list is filled before the getter
                // returns.
                _instance = new GameObject("NtpTime").AddComponent<NTPTime>();
            }

            return _instance;
        }
    }


    void Awake()
    {
        serverPool.Add("0.pool.ntp.org");
        serverPool.Add("1.pool.ntp.org");
        serverPool.Add("2.pool.ntp.org");
        serverPool.Add("time.windows.com");
        serverPool.Add(ntpServer);
        serverPool.Add("ntp1.aliyun.com");
        serverPool.Add("time2.apple.com");
        serverPool.Add("ntp2.aliyun.com");
        serverPool.Add("time3.apple.com");
        serverPool.Add("ntp3.aliyun.com");
        serverPool.Add("time4.apple.com");
        serverPool.Add("ntp4.aliyun.com");
        serverPool.Add("3.pool.ntp.org");
        serverPool.Add("us.ntp.org.cn");
        serverPool.Add("jp.ntp.org.cn");
        serverPool.Add("sgp.ntp.org.cn");
        serverPool.Add("hk.ntp.org.cn");
        DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
        InvokeRepeating("CheckNetTime", 1f, 180f);
    }

    void OnApplicationFocus(bool focus)
    {
    }

    private void CheckNetTime()
    {
        GetNetTime(null, null);
    }

    public static System.DateTime GetNowNetTime()
    {
        if (Instance == null)
        {
            return new System.DateTime(1970, 1, 1);
        }

        // lastGetTime starts at 1970, so a year after 2018 means a fetch has succeeded.
        if (Instance.lastGetTime.Year > 2018)
        {
            // For example, a fetched time of 12:00:00 with 30.5 s of real time since gives
            // 12:00:30.5.
            return Instance.lastGetTime.AddSeconds(Instance.GetPassTime());
        }
        else
        {
            return new System.DateTime(1970, 1, 1);
        }
    }

    [SerializeField] private DateTime lastGetTime = new System.DateTime(1970, 1, 1);

    [SerializeField] private bool isGettingSuccess = false;
    [SerializeField] private List<string> nowPool = new List<string>();
    [SerializeField] private float lastPassTime = -100;

    private float GetPassTime()
    {
        return Time.realtimeSinceStartup - lastPassTime;
    }

    private bool isChecking = false;

    public void GetNetTime(Action<System.DateTime> successActoin, System.Action failedAction)
    {
        // A call made during a running check returns here and its callbacks are never invoked.
        if (isChecking)
        {
            return;
        }

        isChecking = true;

        isGettingSuccess = false;

        // The last server goes to the back and the front one is taken, so the 17 servers are used
        // in turn.
        serverPool.AddRange(nowPool);
        nowPool.Clear();

        int count = 1;

        for (int i = 0; i < count; i++)
        {
            nowPool.Add(serverPool[0]);
            serverPool.RemoveAt(0);
        }

        StartCoroutine(CheckResult(successActoin, failedAction));
        foreach (var h in nowPool)
        {
            XDebugger.Log(0, "开始获取ntp时间:" + h);
            DoGetHostEntryAsync(h);
        }
    }

    public static ManualResetEvent GetHostEntryFinished = new ManualResetEvent(false);

    private IEnumerator CheckResult(Action<System.DateTime> successActoin, System.Action failedAction)
    {
        // 60 polls of 0.1 s allow about six seconds before the attempt counts as failed.
        for (int i = 0; i < 60; i++)
        {
            yield return new WaitForSeconds(0.1f);
            if (isGettingSuccess)
            {
                if (successActoin != null)
                {
                    successActoin(this.lastGetTime);
                }

                // Baseline for GetPassTime, taken when success is observed.
                lastPassTime = Time.realtimeSinceStartup;
                break;
            }
        }

        // Cleared before the retry so the recursive GetNetTime call passes its guard.
        isChecking = false;
        if (!isGettingSuccess)
        {
            if (failedAction != null)
            {
                failedAction();
            }

            XDebugger.Log(0, "获取ntp时间失败");
            this.GetNetTime(successActoin, failedAction);
        }
    }

    /// <summary>
    /// Runs on the thread completing the DNS lookup; if the three-second receive fails,
    /// isGettingSuccess stays false and CheckResult times out.
    /// </summary>
    private void getWebTime()
    {
        var ntpData = new byte[48];
        // The first header byte marks a client request; the rest of the packet stays zero.
        ntpData[0] = 0x1B;
        var ipEndPoint = new IPEndPoint(connectIP, 123);
        var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        socket.Connect(ipEndPoint);
        socket.ReceiveTimeout = 3000;
        socket.Send(ntpData);
        socket.Receive(ntpData);
        socket.Close();

        // Bytes 40-47 are the transmit timestamp: seconds since 1900 and a 32-bit fraction, both
        // big-endian.
        var intPart = (ulong)BitConverter.ToUInt32(ntpData, 40);
        var fractPart = (ulong)BitConverter.ToUInt32(ntpData, 44);

        intPart = swapEndian(intPart);
        fractPart = swapEndian(fractPart);

        // For example, intPart 2 and fractPart 0x40000000 give 2000 + 1073741824*1000/4294967296 =
        // 2250 ms.
        var milliseconds = (intPart * 1000) + (fractPart * 1000 / 0x100000000L);

        var networktime = new System.DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long)milliseconds);

        lastGetTime = networktime;
        isGettingSuccess = true;
        XDebugger.Log(0, "时间获取成功:" + lastGetTime);
    }

    public void DoGetHostEntryAsync(string hostname)
    {
        GetHostEntryFinished.Reset();
        var state = new ResolveState(hostname);
        Dns.BeginGetHostEntry(state.host, GetHostEntryCallback, state);
    }

    public class ResolveState
    {
        public ResolveState(string host)
        {
            hostName = host;
        }

        private string hostName;

        public IPHostEntry IPs
        {
            get { return resolvedIPs; }
            set { resolvedIPs = value; }
        }

        private IPHostEntry resolvedIPs;

        public string host
        {
            get { return hostName; }
            set { hostName = value; }
        }
    }

    private void GetHostEntryCallback(IAsyncResult ar)
    {
        var state = (ResolveState)ar.AsyncState;

        state.IPs = Dns.EndGetHostEntry(ar);
        GetHostEntryFinished.Set();
        connectIP = state.IPs.AddressList[0];

        getWebTime();
    }

    /// <summary>
    /// Reverses the low four bytes, e.g. 0x11223344 becomes 0x44332211, turning big-endian fields
    /// into little-endian values.
    /// </summary>
    static uint swapEndian(ulong x)
    {
        return (uint)(((x & 0x000000ff) << 24) + ((x & 0x0000ff00) << 8) + ((x & 0x00ff0000) >> 8) +
                      ((x & 0xff000000) >> 24));
    }
}
