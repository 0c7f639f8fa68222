/*
 * Shows one notification preference as a label and a switch, and publishes a change message with
 * the preference's area, new state and title when the user flips the switch.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VALDATRO.Mobile.Apps.Common.Preferences;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common.Messages;
using static VALDATRO.Mobile.Apps.Common.IoC;
using Torvevik.Core.Common.PubSub;

namespace VALDATRO.Mobile.Droid.Cells
{
	public class NotificationPreferenceCell : BaseListViewCell<NotificationPreferenceViewModel>
	{
		TextView txtLabel;
		Switch vwSwitch;

		readonly IMessenger Messenger;

		public NotificationPreferenceCell()
		{
			Messenger = Container.GetInstance<IMessenger>();
		}

		public override int GetLayoutId()
		{
			return Resource.Layout.NotificationPreferenceCell;
		}

		public override void InitializeViewHolder(View view)
		{
			txtLabel = view.FindViewById<TextView>(Resource.Id.TextLabel);
			vwSwitch = view.FindViewById<Switch>(Resource.Id.SwitchEnabled);

			// The handler is attached here and reads CurrentItem when it fires.
			vwSwitch.CheckedChange += PreferenceSwitchChanged;
		}

		protected override void OnItemBound()
		{
			txtLabel.Text = CurrentItem.Title;
			vwSwitch.Checked = CurrentItem.Enabled;
		}

		private void PreferenceSwitchChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			// Assigning Checked in OnItemBound raises CheckedChange when the state differs, but by
			// then the switch already matches CurrentItem.Enabled, so this return stops binding
			// from publishing; only a real toggle gets past it.
			if (CurrentItem.Enabled == e.IsChecked) {
				return;
			}

			CurrentItem.Enabled = e.IsChecked;

			Messenger.Publish(new NotificationPreferenceChangedMessage()
			{
				Area = CurrentItem.Area,
				Enabled = CurrentItem.Enabled,
				Title = CurrentItem.Title
			});
		}
	}
}
