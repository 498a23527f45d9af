/*
 * A plain Dialog that shows login_layout without a title bar and closes itself on the cancel
 * button. It exposes the username, password, login and remember-password views as public fields
 * for the caller to wire up. Those fields stay null until OnCreate has run, which Android triggers
 * when the dialog is first shown.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace ElraZo.Droid
{
    [Activity (Label = "DialogFragmentLogin", Exported = false)]			
	public class DialogFragmentLogin : Dialog
	{
		public TextView username;
		public EditText password;
		public Button login;
		Button cancel;
		public TextView remember_password;

		public DialogFragmentLogin (Activity activity) : base(activity) {}

		public static DialogFragmentLogin NewInstance(Activity a)
		{
			return new DialogFragmentLogin(a);
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// The no-title feature has to be requested before SetContentView.
			RequestWindowFeature((int)Android.Views.WindowFeatures.NoTitle);
			
			SetContentView (Resource.Layout.login_layout);
			username = (TextView)FindViewById(Resource.Id.textView2);
			password = (EditText)FindViewById (Resource.Id.editText1);
			login = (Button)FindViewById (Resource.Id.button1);
			cancel = (Button)FindViewById (Resource.Id.button3); 
			remember_password = (TextView)FindViewById (Resource.Id.textView3);
			
			cancel.Click += delegate {
				
				Dismiss ();
			};
		}
		
	}
}
