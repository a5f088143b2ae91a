using System;
using System.Runtime.Serialization;

namespace Quarevio.Utility.Exceptions;

/// <summary>
/// Represents exception which occurred during COM operation from .NET code through COMWrapper.
/// </summary>
[Serializable]
public class COMWrapperException : QuarevioException
{
    /// <summary>
    /// Initializes new instance of the exception from already existing exception.
    /// </summary>
    /// <param name="wrapped">Exception to be wrapped.</param>
    public COMWrapperException(Exception wrapped) : base(wrapped.ToString(), wrapped)
    {
    }

    /// <summary>
    /// Initializes new instance of the exception with message and already existing inner exception.
    /// </summary>
    /// <param name="message">Message description of the exception.</param>
    /// <param name="wrapped">Exception to be wrapped.</param>
    public COMWrapperException(string message, Exception wrapped) : base($"{message}; {wrapped.ToString()}", wrapped)
    {
    }


    /// <summary>
    /// Initializes new instance from serialized data.
    /// </summary>
    /// <param name="info">The state information.</param>
    /// <param name="context">The contextual information.</param>
    protected COMWrapperException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
