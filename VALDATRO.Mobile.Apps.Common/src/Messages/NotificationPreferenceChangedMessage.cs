/*
 * Message that adds nothing to the notification preference view model and carries its members.
 */
using VALDATRO.Mobile.Apps.Common.Preferences;



namespace VALDATRO.Mobile.Apps.Common.Messages;



public class NotificationPreferenceChangedMessage : NotificationPreferenceViewModel
{

}
