/*
 * Picks button labels for an alert. OkCancel gives "OK" and "Cancel". Every other response type
 * falls back to "Yes" and "No".
 */
namespace VALDATRO.Mobile.Apps.Common.UI
{
	public static class BaseAlertBuilder
	{
		public static string GetPositiveString(AlertResponseType response)
		{
			switch (response) {
				case AlertResponseType.OkCancel:
					return "OK";
				default:
					return "Yes";
			}
		}

		public static string GetNegativeString(AlertResponseType response)
		{
			switch (response) {
				case AlertResponseType.OkCancel:
					return "Cancel";
				default:
					return "No";
			}
		}
	}
}
