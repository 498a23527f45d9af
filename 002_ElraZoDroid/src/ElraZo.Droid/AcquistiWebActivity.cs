using Android.App;

namespace ElraZo.Droid
{
    // il negozio del portale, con il login automatico del pagamento rate
    [Activity(Exported = false, Label = "Acquisti Web", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AcquistiWebActivity : PagamentoRateActivity
    {
        protected override string Url => Config.ACQUISTI_WEB_LINK_INFORYOU;
    }
}
