/*
 * Callback type for action-bar drawer changes, taking the sender and the drawer event data.
 */
namespace VALDATRO.Mobile.Droid.UI
{
	using Torvevik.Core.Mobile.Droid;

	public delegate void ActionBarDrawerChangedEventHandler(object sender, ActionBarDrawerEventArgs e);
}
