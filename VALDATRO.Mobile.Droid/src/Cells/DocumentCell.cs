/*
 * Binds a document's name to a list row and, when its share button is tapped, publishes a share
 * message carrying the document bound at that moment.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Common.Features.Documents;
using VALDATRO.Mobile.Apps.Common.Messages;
using static VALDATRO.Mobile.Apps.Common.IoC;
using Torvevik.Core.Common.PubSub;

namespace VALDATRO.Mobile.Droid.Cells
{
	public class DocumentCell : BaseListViewCell<DocumentDto>
	{
		readonly IMessenger Messenger;

		TextView txtName;
		Button btnShare;

		public DocumentCell()
		{
			Messenger = Container.GetInstance<IMessenger>();
		}
		public override int GetLayoutId()
		{
			return Resource.Layout.DocumentCell;
		}

		public override void InitializeViewHolder(View view)
		{
			txtName = view.FindViewById<TextView>(Resource.Id.TextName);
			btnShare = view.FindViewById<Button>(Resource.Id.ButtonShare);

			// A focusable button inside an Android ListView row keeps the row itself from
			// receiving item clicks, so focus is turned off while Clickable keeps the button's own
			// taps working.
			btnShare.Focusable = false;
			btnShare.FocusableInTouchMode = false;
			btnShare.Clickable = true;

			btnShare.Click += (sender, e) => {
				Messenger.Publish(new DocumentShareMessage() {
					Document = CurrentItem
				});	
			};

			SetCustomFonts(CustomFonts.OpenSans, txtName, btnShare);
		}

		protected override void OnItemBound()
		{
			txtName.Text = CurrentItem.Name;
		}
	}
}
