using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// Wraps started enumerators in coroutines and tells its subclass of each start and stop.
    /// </summary>
    public abstract class CoroutineManager : ICoroutineManager
    {
        /// <summary>
        /// Takes no first step: the subclass steps the coroutine once it has been told of it.
        /// </summary>
        public ICoroutine StartCoroutine(IEnumerator enumerator)
        {
            ICoroutine coroutine = new Coroutine(this, enumerator);
            onStarted(coroutine);
            return coroutine;
        }

        public abstract object newWaitForSeconds(long timeout);

        public abstract void onStarted(ICoroutine coroutine);

        public abstract void onStopped(ICoroutine coroutine);

        protected List<ICoroutine> m_Coroutines = new List<ICoroutine>();
    }
}
