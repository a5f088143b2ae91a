/*
 * Reports client state; every field except SemverWebDetector is nullable, so unknown values can be
 * left unset.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Environment
{
    public class ClientInfoSetModel
    {
        public NetworkLayerType? NetworkLayer { get; set; }
        public int? LogCount { get; set; }
        public bool? IsCertRefused { get; set; }
        public bool? IsOnline { get; set; }
        public string SemverWebDetector { get; set; } = null!;
    }
}
