/*
 * Marks calendar days on which courses start, choosing a background from the courses' waiting-list
 * values. The calendar asks ShouldDecorate about each day, and it picks a drawable through
 * SetDecorator. SetDecorator writes to the facade saved by the latest Decorate call, so a facade
 * must already be stored by then. Decorate also makes the day text white.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Text.Style;
using AndroidX.VectorDrawable.Graphics.Drawable;
using MaterialCalendarLibrary;
using Java.Util;
using DateTime = System.DateTime;

namespace ElraZo.Droid.Utility
{
    public class DecorazionePrenotazioni : Java.Lang.Object, IDayViewDecorator
    {
        private List<Corso> corsi;
        private DayViewFacade dayViewFacade;
        private Activity activity;

        public DecorazionePrenotazioni(System.Collections.Generic.List<Corso> corsi, Activity activity)
        {
            this.corsi = corsi;
            this.activity = activity;
        }

        public void Decorate(DayViewFacade dayViewFacade)
        {
            this.dayViewFacade = dayViewFacade;
            dayViewFacade.AddSpan(new ForegroundColorSpan(Android.Graphics.Color.White));
        }

        public bool ShouldDecorate(CalendarDay calendarDay)
        {
            try
            {
                bool hasFreeCourses = false, hasWaitingListCourses = false;

                // The code treats CalendarDay.Month as zero-based: a course on 15 March has Month
                // 3, and 3 - 1 = 2 matches a CalendarDay month of 2.
                var courses = corsi.FindAll(obj => obj.StartDate.Year == calendarDay.Year && obj.StartDate.Month - 1 == calendarDay.Month && obj.StartDate.Day == calendarDay.Day);

                // The day is read as UTC, moved one day on and cut to midnight. Only its year and
                // month are then used. For example, in May, 30 April becomes 1 May and is kept.
                DateTime date = DateToDateTime(calendarDay.Date);
                date = date.AddDays(1);
                date = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                // Days in months before the current one are never marked, but earlier days of the
                // current month still are.
                if (date.Year < DateTime.Now.Year || (date.Year == DateTime.Now.Year && date.Month < DateTime.Now.Month))
                {
                    return false;
                }
                if (courses.Count > 0)
                {
                    foreach (var obj in courses)
                    {
                        // A null WaitingList counts as 0, so it is free. Any value other than 0 or
                        // 1 sets neither flag.
                        if (obj.WaitingList.GetValueOrDefault() == 0)
                        {
                            hasFreeCourses = true;
                        }
                        else if (obj.WaitingList.GetValueOrDefault() == 1)
                        {
                            hasWaitingListCourses = true;
                        }
                    }

                    // All matching courses had other values, so the day stays plain.
                    if (!hasFreeCourses && !hasWaitingListCourses)
                    {
                        return false;
                    }
                    else if (hasFreeCourses && !hasWaitingListCourses)
                    {
                        SetDecorator(Resource.Drawable.rounded_border_background_white_border);
                    }
                    else if (!hasFreeCourses && hasWaitingListCourses)
                    {
                        SetDecorator(Resource.Drawable.rounded_border_background_white_border_waiting_list);
                    }
                    else
                    {
                        // A mix of free and waiting-list courses uses the "full" background.
                        SetDecorator(Resource.Drawable.rounded_border_background_white_border_full);
                    }

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any failure leaves the day undecorated.
                return false;
            }
        }

        public DateTime DateToDateTime(Date date)
        {
            // Date.Time counts milliseconds from the Unix epoch, so adding it to 1970-01-01 UTC
            // gives the same instant.
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return start.AddMilliseconds(date.Time);
        }

        private void SetDecorator(int res)
        {
            // From Lollipop on, the themed GetDrawable overload is used. Older versions build the
            // resource through VectorDrawableCompat.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
                dayViewFacade.SetSelectionDrawable(activity.Resources.GetDrawable(res, activity.Theme));
            else
                dayViewFacade.SetSelectionDrawable(VectorDrawableCompat.Create(activity.Resources, res, activity.Theme));
        }
    }
}
