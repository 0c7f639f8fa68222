/*
 * Puts the fragments into a pager in the given order and ties the tab buttons to the pages by
 * index in both directions. Tapping a button moves the pager, and a page change updates which
 * button is selected.
 */
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Widget;

namespace VALDATRO.Mobile.Droid.UI
{
    /// <summary>
    /// Pages fragments in a ViewPager with one tab button per page; the shown page's button is
    /// selected.
    /// </summary>
    public static class PagerTabs
    {
        public static void Bind(FragmentManager fragmentManager, ViewPager pager, Button[] tabs, params Fragment[] fragments)
        {
            var adapter = new BaseFragmentPagerAdapter(fragmentManager);
            foreach (var fragment in fragments)
            {
                adapter.AddFragment(fragment);
            }
            pager.Adapter = adapter;

            pager.PageSelected += (sender, e) => SelectTab(tabs, e.Position);
            for (var i = 0; i < tabs.Length; i++)
            {
                // Copies i for the handler. Every lambda would otherwise capture the same loop
                // variable and move to tabs.Length.
                var position = i;
                tabs[i].Click += (sender, e) => pager.CurrentItem = position;
            }
            // Selects the first tab directly, since the pager does not report its starting page
            // through PageSelected.
            SelectTab(tabs, 0);
        }

        static void SelectTab(Button[] tabs, int position)
        {
            for (var i = 0; i < tabs.Length; i++)
            {
                // Only the button at that position ends up selected. For example, position 1 of
                // three buttons gives false, true, false.
                tabs[i].Selected = i == position;
            }
        }
    }
}
