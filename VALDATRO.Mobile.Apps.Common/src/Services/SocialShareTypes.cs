/*
 * Names two social services as plain static string fields.
 */
namespace VALDATRO.Mobile.Apps.Common.Services
{
	public static class SocialShareTypes
	{
		public static string Facebook = "Facebook";
		public static string Twitter = "Twitter";
	}
}
