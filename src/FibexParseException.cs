using System;
using System.Linq;

namespace FlexrRayAnalyzer
{
    /// <summary>
    /// This class holds exceptions that occur in reading the FIBEX file and generating its colorful output
    /// </summary>
    [Serializable] public class FibexParseException : Exception
    {

        // Constructors
        public FibexParseException() { }
        public FibexParseException(string message) : base(message) { }
        public FibexParseException(string message, Exception inner) : base(message, inner) { }

        // A constructor is needed for serialization when an exception propagates from a remoting server to the client.  
        protected FibexParseException(System.Runtime.Serialization.SerializationInfo info,
                                      System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
