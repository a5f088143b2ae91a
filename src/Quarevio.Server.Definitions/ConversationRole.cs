/*
 * Speaker of a conversation message: User is 0 and Assistant is 1.
 */
namespace Quarevio.Server.Definitions;

public enum ConversationRole
{
    User,
    Assistant
}
