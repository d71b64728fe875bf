/*
 * A plain exception type taking an optional message, adding no fields or behavior.
 */
using System;

namespace UnityEngine.Cloud.Analytics
{
    public class InvalidJSONException : Exception
    {
        public InvalidJSONException() : base()
        {}
        
        public InvalidJSONException(string message) : base(message)
        {}
    }
}
