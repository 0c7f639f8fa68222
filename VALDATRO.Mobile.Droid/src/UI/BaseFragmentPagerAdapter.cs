/*
 * Fragment pager adapter over a list filled in order through AddFragment. Positions index that
 * list, so the pager shows fragments in the order they were added. Contains reports whether a
 * given instance was already added.
 */
using System.Collections.Generic;
using Android.Support.V4.App;

namespace VALDATRO.Mobile.Droid.UI
{
    public class BaseFragmentPagerAdapter : FragmentPagerAdapter
    {
        private List<Fragment> _fragmentList = new List<Fragment>();

        public BaseFragmentPagerAdapter(FragmentManager fm) : base(fm)
        {

        }

        public bool Contains(Fragment fragment)
        {
            return _fragmentList.Contains(fragment);
        }

        public override int Count
        {
            get { return _fragmentList.Count; }
        }

        public override Fragment GetItem(int position)
        {
            return _fragmentList[position];
        }

        public void AddFragment(Fragment fragment)
        {
            _fragmentList.Add(fragment);
        }
    }
}
