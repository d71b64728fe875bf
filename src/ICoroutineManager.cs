using System;
using System.Collections;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// Starts coroutines and makes the waits they yield.
    /// </summary>
    public interface ICoroutineManager
    {
        ICoroutine StartCoroutine(IEnumerator enumerator);

        /// <summary>
        /// The timeout is in seconds.
        /// </summary>
        object newWaitForSeconds(long timeout);
    }
}
