/*
 * Maps a sport name to a drawable icon by looking for known sport keywords inside the name, and
 * falls back to the basketball icon.
 */
using System.Collections.Generic;
using VALDATRO.Mobile.Common;

namespace VALDATRO.Mobile.Droid.UI
{
    public static class StringToSportIconHelper
    {
        /// <summary>
        /// Keys are lowercase because GetSportIcon lowercases the name before matching; track and
        /// cross country share an icon.
        /// </summary>
        public static Dictionary<string, int> IconDictionary = new Dictionary<string, int>();

        static StringToSportIconHelper()
        {
            IconDictionary.Add("baseball", Resource.Drawable.Icon_Baseball);
            IconDictionary.Add("basketball", Resource.Drawable.Icon_Basketball);
            IconDictionary.Add("cheerleading", Resource.Drawable.Icon_Cheer);
            IconDictionary.Add("cross country", Resource.Drawable.Icon_Cross_Country);
            IconDictionary.Add("football", Resource.Drawable.Icon_Football);
            IconDictionary.Add("golf", Resource.Drawable.Icon_Golf);
            IconDictionary.Add("gymnastic", Resource.Drawable.Icon_Gymnastics);
            IconDictionary.Add("hockey", Resource.Drawable.Icon_Hockey);
            IconDictionary.Add("lacrosse", Resource.Drawable.Icon_Lacrosse);
            IconDictionary.Add("skiing", Resource.Drawable.Icon_Ski);
            IconDictionary.Add("soccer", Resource.Drawable.Icon_Soccer);
            IconDictionary.Add("softball", Resource.Drawable.Icon_Softball);
            IconDictionary.Add("swimming", Resource.Drawable.Icon_Swimming);
            IconDictionary.Add("tennis", Resource.Drawable.Icon_Tennis);
            IconDictionary.Add("track", Resource.Drawable.Icon_Cross_Country);
            IconDictionary.Add("volleyball", Resource.Drawable.Icon_Volleyball);
            IconDictionary.Add("wrestling", Resource.Drawable.Icon_Wrestling);
        }

        /// <summary>
        /// Uses a substring match: "Girls Varsity Basketball" lowercases to a string containing
        /// "basketball" and gets that icon, and "gymnastics" matches "gymnastic". The first key
        /// that matches during dictionary enumeration wins, and names that match nothing get the
        /// basketball icon. A null name throws on ToLower.
        /// </summary>
        public static int GetSportIcon(this string name)
        {
            name = name.ToLower();
            foreach (var entry in IconDictionary)
            {
                if (name.Contains(entry.Key))
                {
                    return entry.Value;
                }
            }

            return Resource.Drawable.Icon_Basketball;
        }
    }
}
