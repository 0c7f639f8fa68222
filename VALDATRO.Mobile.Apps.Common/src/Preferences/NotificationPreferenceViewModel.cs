/*
 * One toggle row in the notification settings list: its area, its label and whether it is on.
 */
namespace VALDATRO.Mobile.Apps.Common.Preferences
{
	public class NotificationPreferenceViewModel
	{
		public NotificationPreferenceArea Area { get; set; }
		public string Title { get; set; }
		public bool Enabled { get; set; }
	}
}
