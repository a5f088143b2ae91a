/*
 * Two constants: the string "-1" and the int 2.
 */
namespace Quarevio.Server.Definitions.Constants
{
	public static class ProductboardConstants
	{
		public const string FeedbackFormSubmited = "-1";
		public const int MaxOpenedFeedbackForm = 2;
	}
}
