using Android.App;

namespace ElraZo.Droid
{
    // il negozio del portale, con il login automatico che resta nel negozio
    [Activity(Exported = false, Label = "Acquisti Web", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AcquistiWebActivity : PagamentoRateActivity
    {
        protected override string Url => Config.ACQUISTI_WEB_LINK_INFORYOU;

        protected override Android.Webkit.WebViewClient CreaClient() => new Client(this, Config.LOGIN_ACCEDI_WEBAFIT_JAVASCRIPT, Url);
    }
}
