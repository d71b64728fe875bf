using System;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// Is told of each heartbeat, with the interval that just passed, in seconds.
    /// </summary>
    public interface IHeartbeatListener
    {
        void OnHeartBeat(int seconds);
    }
}
