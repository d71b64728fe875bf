using System;
using System.Collections.Generic;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// A web response. A coroutine yields WWW to wait for it.
    /// </summary>
    public abstract class BaseWWW
    {
        public abstract byte[] bytes { get; }

        public abstract string error { get; }

        public abstract Dictionary<string, string> responseHeaders { get; }

        public abstract object WWW { get; }

        public abstract void Dispose();
    }
}
