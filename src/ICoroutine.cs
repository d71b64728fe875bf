using System;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// A running coroutine that its manager steps.
    /// </summary>
    public interface ICoroutine
    {
        object Current { get; }

        bool MoveNext();

        void Pause();

        void Stop();
    }
}
