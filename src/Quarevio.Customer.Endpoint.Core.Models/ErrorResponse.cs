namespace Quarevio.Customer.Endpoint.Core.Models;

public class ErrorResponse
{
    public ErrorCode Error { get; set; }

    public string Message { get; set; }

    public string PcIdentity { get; set; }

    /// <summary>
    /// Private, so every instance goes through a factory method. Only CreateIdentityReassigned sets
    /// PcIdentity.
    /// </summary>
    private ErrorResponse(ErrorCode code, string message = null, string pcIdentity = null)
    {
        this.Error = code;
        this.Message = message;
        this.PcIdentity = pcIdentity;
    }

    /// <summary>
    ///     Shortcut to create new <see cref="ErrorResponse" />.
    /// </summary>
    public static ErrorResponse Create(ErrorCode code,
        string message = null)
    {
        return new ErrorResponse(code, message);
    }

    /// <summary>
    ///     Shortcut to create new Endpoint reassigned <see cref="ErrorResponse" />.
    /// </summary>
    public static ErrorResponse CreateIdentityReassigned(string pcIdentity)
    {
        // Message stays null and the identity is carried in PcIdentity.
        return new ErrorResponse(ErrorCode.IdentityReassigned, null, pcIdentity);
    }
}
