/*
 * Shows a modal list chooser titled Seleziona and reports the outcome through one callback, with
 * the activity as sender.
 */
using System;
using System.Collections.Generic;
using Android.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace ElraZo.Droid.Utility
{
    public static class AlertListDialog
    {
        // mostra la lista e restituisce l'indice scelto, null se annullato (Annulla)
        public static void ShowChooserDialog(Activity context, List<string> items, EventHandler<int?> onSelected)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle("Seleziona");
            alert.SetItems(items.ToArray(), (sender, e) =>
            {
                // e.Which is the zero-based position in items, so the caller gets the index in the
                // order it supplied.
                onSelected?.Invoke(context, e.Which);
            });
            alert.SetNegativeButton("Annulla", (sender, e) =>
            {
                onSelected?.Invoke(context, null);
            });
            alert.Show();
        }
    }
}
