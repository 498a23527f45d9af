/*
 * Supplies three pages, each a new AbbonamentiFragment whose section number is the page position
 * plus one, titled Attivi, Sospesi and Rate in that order.
 */
using AndroidX.Fragment.App;
using Android.Widget;
using Java.Lang;
using System;

namespace ElraZo.Droid
{
    public class SectionsPagerAdapterAbbonamenti : FragmentPagerAdapter
    {
        public SectionsPagerAdapterAbbonamenti(FragmentManager fm) : base(fm)
        {
        }

        public override int Count => 3;

        public override Fragment GetItem(int position)
        {
            // Position 0 gives section 1 (Abbonamento list) and position 2 gives section 3 (Rata
            // list with its options menu).
            return AbbonamentiFragment.newInstance(position + 1);
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            switch (position)
            {
                case 0:
                    return new Java.Lang.String("Attivi");
                case 1:
                    return new Java.Lang.String("Sospesi");
                case 2:
                    return new Java.Lang.String("Rate");
                default:
                    // Positions outside 0 to 2 get no title.
                    return null;
            }

        }
    }
}
