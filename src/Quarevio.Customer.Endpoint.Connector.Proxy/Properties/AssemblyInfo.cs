using System.Runtime.CompilerServices;

// Tests reach Startup and MarshalExtensions (internal) to run the connector's own DI registration.
[assembly: InternalsVisibleTo("Quarevio.Tests")]
