using System;
using System.Runtime.Serialization;

namespace Quarevio.Utility.Exceptions;

/// <summary>
/// Represents a custom exception for any Quarevio application.
/// </summary>
[Serializable]
public class QuarevioException : Exception
{
    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    public QuarevioException()
    {

    }

    /// <summary>
    /// Initializes a new instance with a message.
    /// </summary>
    /// <param name="message">The exception message.</param>
    public QuarevioException(string message) : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance with an inner exception.
    /// </summary>
    /// <param name="message">The exception message.</param>
    /// <param name="inner">The inner exception.</param>
    public QuarevioException(string message, Exception inner) : base(message, inner)
    {
    }

    /// <summary>
    /// Initializes a new instance from serialized data.
    /// </summary>
    /// <param name="info">The state information.</param>
    /// <param name="context">The contextual information.</param>
    protected QuarevioException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
