/*
 * Mail log part kinds, numbered from 200 to 204.
 */
namespace Quarevio.Server.Definitions
{
    public enum MailLogModulType
    {
        Html = 200,
        Plain = 201,
        Other = 202,
        Inline = 203,
        Attachment = 204
    }
}
