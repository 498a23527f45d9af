/*
 * Runs the app's launcher screen: a portrait home page of tappable tiles plus a navigation drawer
 * that opens the other activities. Each tile tap and most drawer choices go through the same gate:
 * an online check, often a login check via CheckLogin, and an availability query to Service. The
 * query's result decides whether the activity launches, a server error appears, or a coming-soon
 * notice is shown. Login state lives in the shared Config statics and in default shared
 * preferences. aggiornaItem redraws the drawer from that state after creation, on resume, on
 * logout and after a login result. OnCreate also prepares push notifications, fetches startup
 * tokens, offers an app update and follows notification extras, while OnResume checks for unpaid
 * installments.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Firebase.Messaging;
using Google.Android.Material.Navigation;
using ElraZo.Model;
using Android.Gms.Common;
using Android.Util;
using Android.Net;
using Android.Preferences;
using Android.Provider;
using AndroidX.DrawerLayout.Widget;
using Android.Content.PM;
using Android.Content.Res;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace ElraZo.Droid
{
	[Activity(Label = "Home", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait, Exported = true, MainLauncher = true)]
	public class MainActivity : AppCompatActivity, NavigationView.IOnNavigationItemSelectedListener
	{
		/// <summary>
		/// Log tag for every Log.Debug call in this activity.
		/// </summary>
		const string TAG = "MainActivity";
		/// <summary>
		/// Drawer whose menu items aggiornaItem and SetRateDotIcon show or hide; it is assigned in
		/// OnCreate, so those methods must not run before that assignment.
		/// </summary>
		NavigationView navigationView;
		ImageView header, headerMenu;
		/// <summary>
		/// Drawer header label holding the current member's surname and name, or empty after
		/// logout.
		/// </summary>
		TextView headerText;
		/// <summary>
		/// Built with no looper argument, so it posts to the thread that constructs the activity,
		/// the UI thread; drawer launches are delayed through it.
		/// </summary>
		Handler mHandler = new Handler();
		/// <summary>
		/// Id of the channel that CreateNotificationChannel registers.
		/// </summary>
		internal static readonly string CHANNEL_ID = "my_notification_channel";
		internal static readonly int NOTIFICATION_ID = 100;
		/// <summary>
		/// Home-screen tiles looked up in OnCreate and given click handlers in settaHome.
		/// </summary>
		LinearLayout contatti, profilo, gallery, prenotazioni, abbonamenti, corsi, altro, sospendi, convenzioni;

		// lancio di navigation drawer item dopo che drawer have closed
		const int NAVDRAWER_LAUNCH_DELAY = 250;
		/// <summary>
		/// Default shared preferences, read for the saved Username, Password and push token; null
		/// until OnCreate assigns it.
		/// </summary>
		ISharedPreferences mSharedPrefs;

		/// <summary>
		/// Hands the id to the async DrawerItemSelected and returns true at once, which marks the
		/// item as handled before any network check finishes.
		/// </summary>
		public bool OnNavigationItemSelected(IMenuItem menuItem)
		{

			int id = menuItem.ItemId;
			DrawerItemSelected(id);
			return true;
		}

		/// <summary>
		/// Dispatches a drawer choice as a chain of id tests. Most branches set result to the id
		/// match and, only when it matches, replace it with whether the Service availability call
		/// returned Success; a false result falls through to the next test. So if nav_contatti
		/// matches but its check fails, no later id matches and control reaches the final else,
		/// which shows the coming-soon notice. An id that matches no test ends there too.
		/// </summary>
		private async void DrawerItemSelected(int id)
		{


			// Returning here while offline also skips the drawer close at the end of the method,
			// so the drawer stays open.
			if (!UtilityCSharp.IsOnline(this))
			{
				return;
			}

			bool result = id == Resource.Id.nav_contatti;
			if (result)
			{
				result = (await Service.IsContattiAvailable() == ServiceResults.Success);
			}
			if (result)
			{
				// Posted with NAVDRAWER_LAUNCH_DELAY; the close call at the end of the method runs
				// right after the post, so the drawer starts closing before the activity launches.
				mHandler.PostDelayed(delegate
				{
					Avvia(typeof(ContattiActivity));
				}, NAVDRAWER_LAUNCH_DELAY);
			}
			else
			{
				result = id == Resource.Id.nav_gallery;
				if (result)
				{
					result = (await Service.IsGalleriaAvailable() == ServiceResults.Success);
				}
				if (result)
				{
					mHandler.PostDelayed(delegate
					{
						Avvia(typeof(GalleryActivity));
					}, NAVDRAWER_LAUNCH_DELAY);
				}
				else
				{
					result = id == Resource.Id.nav_acquafitness;
					if (result)
					{
						result = (await Service.IsAcquafitnessAvailable() == ServiceResults.Success);
					}
					if (result)
					{
						mHandler.PostDelayed(delegate
						{
							Avvia(typeof(ProgrammaAcquafitnessActivity));
						}, NAVDRAWER_LAUNCH_DELAY);
					}
					else
					{
						result = id == Resource.Id.nav_reception;
						if (result)
						{
							result = (await Service.IsReceptionAvailable() == ServiceResults.Success);
						}
						if (result)
						{
							mHandler.PostDelayed(delegate
							{
								Avvia(typeof(OrariReceptionActivity));
							}, NAVDRAWER_LAUNCH_DELAY);
						}
						else
						{
							result = id == Resource.Id.nav_borsellini;
							if (result)
							{
								result = (await Service.IsBorselliniAvailable() == ServiceResults.Success);
							}
							if (result)
							{
								// If availability succeeded but CheckLogin returns false, nothing
								// more happens here, because CheckLogin has already shown its own
								// alert.
								if (await CheckLogin())
								{
									mHandler.PostDelayed(delegate
									{
										Avvia(typeof(BorselliniActivity));
									}, NAVDRAWER_LAUNCH_DELAY);
								}
							}
							else
							{
								// Documenti, gettoni and acquistai skip the availability query and
								// need only a login.
								if (id == Resource.Id.nav_documenti)
								{
									if (await CheckLogin())
									{
										mHandler.PostDelayed(delegate
										{
											Avvia(typeof(DocumentiActivity));
										}, NAVDRAWER_LAUNCH_DELAY);
									}
								}
								else
								{
									if (id == Resource.Id.nav_gettoni)
									{
										if (await CheckLogin())
										{
											mHandler.PostDelayed(delegate
											{
												Avvia(typeof(GettoniActivity));
											}, NAVDRAWER_LAUNCH_DELAY);
										}
									}
									else
									{
										result = id == Resource.Id.nav_amministrazione;
										if (result)
										{
											result = (await Service.IsAmministrazioneAvailable() == ServiceResults.Success);
										}
										if (result)
										{
											mHandler.PostDelayed(delegate
											{
												// vaiaamministrazione reloads the user from the
												// server and checks permissions again before opening
												// anything.
												vaiaamministrazione();
											}, NAVDRAWER_LAUNCH_DELAY);
										}
										else
										{
											// Member switch needs neither an availability check
											// nor a login check; its answer arrives in
											// OnActivityResult with request code 2.
											if (id == Resource.Id.nav_cambiamembro)
											{
												mHandler.PostDelayed(delegate
												{
													StartActivityForResult(typeof(ActivityCambiaMembro), 2);
													OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
												}, NAVDRAWER_LAUNCH_DELAY);
											}
											else
											{
												if (id == Resource.Id.nav_logout)
												{
													ServiceResults risultato = ServiceResults.Success;
													// When logged in, the saved credentials are sent
													// again first; only a No_Connection result blocks
													// the logout, and any other result lets it go ahead.
													if (Config.Login)
													{
														risultato = await Funzioni.login(mSharedPrefs.GetString("Username", ""), mSharedPrefs.GetString("Password", ""));
													}
													if (risultato == ServiceResults.No_Connection)
													{
														UtilityCSharp.ShowServerError(this);
													}
													else
													{
														mHandler.PostDelayed(delegate
														{
															// The flags are cleared before aggiornaItem so the
															// drawer redraws as logged out, and eliminaDati
															// blanks the saved Username so CheckLogin will not
															// log in again silently.
															SetRateDotIcon(false);
															Config.Login = false;
															Config.UTENTE_RECEPTIONIST = false;
															Config.utenteReceptionist = null;
															aggiornaItem();
															ProgressDialog dialog = ProgressDialog.Show(this, "Attendere", "Logout in corso", true);
															eliminaDati();
															headerText.Text = "";
															// Requests an auth token with Config's base
															// credentials in place of the member's.
															Service.PrendiAUTHTOKEN(Config.USERNAMEBASE, Config.PASSWORDBASE);
															dialog.Dismiss();
														}, NAVDRAWER_LAUNCH_DELAY);
													}
												}
												else
												{
													result = id == Resource.Id.nav_prenotazioni;
													if (result)
													{
														result = (await Service.IsPrenotazioniAvailable() == ServiceResults.Success);
													}
													if (result)
													{
														if (await CheckLogin())
														{
															mHandler.PostDelayed(delegate
															{
																Avvia(typeof(PrenotazioniActivity));
															}, NAVDRAWER_LAUNCH_DELAY);
														}
													}
													else
													{
														result = id == Resource.Id.nav_login;
														if (result)
														{
															result = (await Service.IsLoginAvailable() == ServiceResults.Success);
														}
														if (result)
														{
															mHandler.PostDelayed(delegate
															{
																// Request code 1; OnActivityResult sets Config.Login
																// on an Ok result.
																StartActivityForResult(typeof(LoginActivity), 1);
																OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
															}, NAVDRAWER_LAUNCH_DELAY);
														}
														else
														{
															result = id == Resource.Id.nav_abbonamenti;
															if (result)
															{
																result = (await Service.IsAbbonamentiAvailable() == ServiceResults.Success);
															}
															if (result)
															{
																if (await CheckLogin())
																{
																	mHandler.PostDelayed(delegate
																	{
																		Avvia(typeof(AbbonamentiActivity));
																	}, NAVDRAWER_LAUNCH_DELAY);
																}
															}
															else
															{
																result = id == Resource.Id.nav_sospensioni;
																if (result)
																{
																	result = (await Service.IsSospensioniAvailable() == ServiceResults.Success);
																}
																if (result)
																{
																	if (await CheckLogin())
																	{
																		mHandler.PostDelayed(delegate
																		{
																			Avvia(typeof(AbbonamentiSospesiActivity));
																		}, NAVDRAWER_LAUNCH_DELAY);
																	}
																}
																else
																{
																	result = id == Resource.Id.nav_profilo;
																	if (result)
																	{
																		result = (await Service.IsAreaUtenteAvailable() == ServiceResults.Success);
																	}
																	if (result)
																	{
																		if (await CheckLogin())
																		{
																			mHandler.PostDelayed(delegate
																			{
																				Avvia(typeof(ProfiloActivity));
																			}, NAVDRAWER_LAUNCH_DELAY);
																		}
																	}
																	else
																	{
																		if (id == Resource.Id.nav_acquistai)
																		{
																			if (await CheckLogin())
																			{
																				mHandler.PostDelayed(delegate
																				{
																					Avvia(typeof(AcquistiWebActivity));
																				}, NAVDRAWER_LAUNCH_DELAY);
																			}
																		}
																		else
																		{
																			result = id == Resource.Id.nav_loyalty;
																			if (result)
																			{
																				result = (await Service.IsFedeltaAvailable() == ServiceResults.Success);
																			}
																			if (result)
																			{
																				if (await CheckLogin())
																				{
																					mHandler.PostDelayed(delegate
																					{
																						Avvia(typeof(LoyaltyActivity));
																					}, NAVDRAWER_LAUNCH_DELAY);
																				}
																			}
																			else
																			{
																				result = id == Resource.Id.nav_orari;
																				if (result)
																				{
																					result = (await Service.IsOrariCorsiAvailable() == ServiceResults.Success);
																				}
																				if (result)
																				{
																					mHandler.PostDelayed(delegate
																					{
																						Avvia(typeof(OrariActivity));
																					}, NAVDRAWER_LAUNCH_DELAY);
																				}
																				else
																				{
																   					if (id == Resource.Id.nav_istruttori)
																					{
																						// From here on, branches keep the whole
																						// ServiceResults: No_Connection shows a server
																						// error, any other non-Success result shows coming
																						// soon, and there is no fall-through to later tests.
																						ServiceResults risultato = await Service.IsIstruttoriAvailable();
																						if (risultato == ServiceResults.No_Connection)
																						{
																							UtilityCSharp.ShowServerError(this);
																						}
																						else
																						{
																							if (risultato == ServiceResults.Success)
																							{
																								mHandler.PostDelayed(delegate
																								{
																									Avvia(typeof(IstruttoriActivity));
																								}, NAVDRAWER_LAUNCH_DELAY);
																							}
																							else
																							{
																								UtilityCSharp.ShowComingSoon(this);
																							}
																						}
																					}
																					else
																					{
																						if (id == Resource.Id.nav_promozioni)
																						{
																							ServiceResults risultato = await Service.IsPromozioniAvailable();
																							if (risultato == ServiceResults.No_Connection)
																							{
																								UtilityCSharp.ShowServerError(this);
																							}
																							else
																							{
																								if (risultato == ServiceResults.Success)
																								{
																									mHandler.PostDelayed(delegate
																									{
																										Avvia(typeof(PromozioniActivity));
																									}, NAVDRAWER_LAUNCH_DELAY);
																								}
																								else
																								{
																									UtilityCSharp.ShowComingSoon(this);
																								}
																							}
																						}
																						else
																						{
																							if (id == Resource.Id.nav_convenzioni)
																							{
																								ServiceResults risultato = await Service.IsConvenzioniAvailable();
																								if (risultato == ServiceResults.No_Connection)
																								{
																									UtilityCSharp.ShowServerError(this);
																								}
																								else
																								{
																									if (risultato == ServiceResults.Success)
																									{
																										mHandler.PostDelayed(delegate
																										{
																											Avvia(typeof(ConvenzioniActivity));
																										}, NAVDRAWER_LAUNCH_DELAY);
																									}
																									else
																									{
																										UtilityCSharp.ShowComingSoon(this);
																									}
																								}
																							}
																							else
																							{
																								if (id == Resource.Id.nav_orari_corsi)
																								{
																									ServiceResults risultato = await Service.IsInfoCorsiAvailable();
																									if (risultato == ServiceResults.No_Connection)
																									{
																										UtilityCSharp.ShowServerError(this);
																									}
																									else
																									{
																										if (risultato == ServiceResults.Success)
																										{
																											mHandler.PostDelayed(delegate
																											{
																												Avvia(typeof(InfoCorsiActivity));
																											}, NAVDRAWER_LAUNCH_DELAY);
																										}
																										else
																										{
																											UtilityCSharp.ShowComingSoon(this);
																										}
																									}
																								}
																								else
																								{
																									if (id == Resource.Id.nav_faq)
																									{
																										ServiceResults risultato = await Service.IsFaqAvailable();
																										if (risultato == ServiceResults.No_Connection)
																										{
																											UtilityCSharp.ShowServerError(this);
																										}
																										else
																										{
																											if (risultato == ServiceResults.Success)
																											{
																												mHandler.PostDelayed(delegate
																												{
																													Avvia(typeof(FaqActivity));
																												}, NAVDRAWER_LAUNCH_DELAY);
																											}
																											else
																											{
																												UtilityCSharp.ShowComingSoon(this);
																											}
																										}
																									}
																									else
																									{
																										if (id == Resource.Id.nav_regali)
																										{
                                                                                            
																											ServiceResults risultato = await Service.IsRegaliAvailable();
																											if (risultato == ServiceResults.No_Connection)
																											{
																												UtilityCSharp.ShowServerError(this);
																											}
																											else
																											{
																												if (risultato == ServiceResults.Success)
																												{
																													// Checks Config.Login directly instead of calling
																													// CheckLogin, so there is no silent re-login; a
																													// logged-out user gets ShowLoginAlert.
																													if (Config.Login)
																													{
																														mHandler.PostDelayed(delegate
																														{
																															Avvia(typeof(RegaliActivity));
																														}, NAVDRAWER_LAUNCH_DELAY);
																													}
																													else
																													{
																														UtilityCSharp.ShowLoginAlert(this);
																													}
																												}
																												else
																												{
																													UtilityCSharp.ShowComingSoon(this);
																												}
																											}
																										}
																										else
																										{
																											if (id == Resource.Id.nav_regolamenti)
																											{
																												ServiceResults risultato = await Service.IsRegolamentiAvailable();
																												if (risultato == ServiceResults.No_Connection)
																												{
																													UtilityCSharp.ShowServerError(this);
																												}
																												else
																												{
																													if (risultato == ServiceResults.Success)
																													{
																														mHandler.PostDelayed(delegate
																														{
																															Avvia(typeof(RegolamentiActivity));
																														}, NAVDRAWER_LAUNCH_DELAY);
																													}
																													else
																													{
																														UtilityCSharp.ShowComingSoon(this);
																													}
																												}
																											}
																											else
																											{
																												if (id == Resource.Id.nav_notifiche)
																												{
																													ServiceResults risultato = await Service.IsNotificheAvailable();
																													if (risultato == ServiceResults.No_Connection)
																													{
																														UtilityCSharp.ShowServerError(this);
																													}
																													else
																													{
																														if (risultato == ServiceResults.Success)
																														{
																															mHandler.PostDelayed(delegate
																															{
																																Avvia(typeof(NotificheActivity));
																															}, NAVDRAWER_LAUNCH_DELAY);
																														}
																														else
																														{
																															UtilityCSharp.ShowComingSoon(this);
																														}
																													}
																												}
																												else
																												{
																													// Two menu items lead to installments;
																													// SetRateDotIcon keeps only one of them visible, the
																													// dotted one when something is due.
																													result = id == Resource.Id.nav_pagaRate || id == Resource.Id.nav_pagaRateDot;
																													if (result)
																													{
																														result = (await Service.IsRateAvailable() == ServiceResults.Success);
																													}
																													if (result)
																													{
																														if (await CheckLogin())
																														{
																															mHandler.PostDelayed(delegate
																															{
																																Avvia(typeof(PagamentoRateActivity));
																															}, NAVDRAWER_LAUNCH_DELAY);
																														}
																													}
																													else
																													{
																														// Reached both by a failed installments check and by
																														// any id that no earlier test matched.
																														UtilityCSharp.ShowComingSoon(this);
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Runs only after all the awaited checks above, so the drawer stays open while they
			// wait on the network.
			var drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			drawer.CloseDrawer((int)GravityFlags.Start);
		}

		/// <summary>
		/// Redraws the drawer items and the title from Config. Member items need both Config.Login
		/// and enabled notifications; with notifications off, a logged-in user sees the logged-out
		/// menu and the "Home" title.
		/// </summary>
		private void aggiornaItem()
		{
			IMenu drawerMenu = navigationView.Menu;
			IMenuItem navLogin = drawerMenu.FindItem(Resource.Id.nav_login);
			IMenuItem navLogOut = drawerMenu.FindItem(Resource.Id.nav_logout);
			IMenuItem navCambiaMembro = drawerMenu.FindItem(Resource.Id.nav_cambiamembro);
			IMenuItem navAmministrazione = drawerMenu.FindItem(Resource.Id.nav_amministrazione);
			if (Config.Login && NotificationsUtils.IsNotificationEnabled(this))
			{
				navLogin.SetVisible(false);
				navLogOut.SetVisible(true);
				navCambiaMembro.SetVisible(true);

				SupportActionBar.Title = Config.utenteCorrente.Cognome + " " + Config.utenteCorrente.Nome;
			}
			else
			{
				navLogin.SetVisible(true);
				navLogOut.SetVisible(false);
				navCambiaMembro.SetVisible(false);

				SupportActionBar.Title = "Home";
			}

			// Administration appears only for a loaded Config.utente who passes IsPersonaleEnergy
			// or IsReceptionist, or when the UTENTE_RECEPTIONIST flag is set.
			if (Config.Login && Config.utente != null && NotificationsUtils.IsNotificationEnabled(this))
			{
				if (Config.utente.IsPersonaleEnergy() || Config.utente.IsReceptionist() || Config.UTENTE_RECEPTIONIST)
					navAmministrazione.SetVisible(true);
				else
					navAmministrazione.SetVisible(false);
			}
			else
			{
				navAmministrazione.SetVisible(false);
			}

			// This block runs last, so its condition, which also needs Config.utenteCorrente,
			// overrides the member-switch visibility set above.
			if (Config.Login && Config.utenteCorrente != null && NotificationsUtils.IsNotificationEnabled(this))
			{
				navCambiaMembro.SetVisible(true);
			}
			else
			{
				navCambiaMembro.SetVisible(false);
			}
		}

		/// <summary>
		/// Swaps the two installment items: true shows the dotted item and hides the plain one,
		/// false does the reverse, so exactly one is visible.
		/// </summary>
		private void SetRateDotIcon(bool daPagare)
		{
			IMenu drawerMenu = navigationView.Menu;
			IMenuItem navPagaRate = drawerMenu.FindItem(Resource.Id.nav_pagaRate);
			IMenuItem navPagaRateDot = drawerMenu.FindItem(Resource.Id.nav_pagaRateDot);
			navPagaRate.SetVisible(!daPagare);
			navPagaRateDot.SetVisible(daPagare);
		}

		/// <summary>
		/// Reloads the user with the saved password before judging access, so the permission test
		/// uses fresh server data rather than what aggiornaItem saw. It runs inside the already
		/// delayed delegate, so the admin menu starts without a further delay.
		/// </summary>
		private async void vaiaamministrazione()
		{
			Config.utente.WebPassword = mSharedPrefs.GetString("Password", "");
			await Service.PrendiInformazioniUtente(Config.utente.WebLogin,true);
			if (Config.utente.IDCategoriaUtente == Config.PERSONALE_ENERGY ||  Config.utente.IsReceptionist() || Config.UTENTE_RECEPTIONIST)
			{
				Avvia(typeof(AmministrazioneMenuActivity));
			}
			else
			{
				// Without the rights, the user gets only a one-button alert.
				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle("Attenzione");
				alert.SetMessage("Non hai i permessi per poter accedere ");
				alert.SetPositiveButton("Ok", (senderAlert, args) =>
				{
				});
				alert.Create().Show();
			}
		}

		/// <summary>
		/// Handles the two screens started for a result: code 1 is LoginActivity and code 2 is
		/// ActivityCambiaMembro. Any other code, or a result other than Ok, is ignored.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			if (requestCode == 1 && resultCode == Result.Ok)
			{
				// The login screen's Ok result is what sets the login flag; aggiornaItem then
				// shows member items if notifications are enabled.
				Config.Login = true;
				// The header changes only when both name parts are non-empty; otherwise the
				// previous text stays.
				if (Config.utenteCorrente != null && !string.IsNullOrEmpty(Config.utenteCorrente.Nome) && !string.IsNullOrEmpty(Config.utenteCorrente.Cognome))
				{
					headerText.Text = Config.utenteCorrente.Cognome + " " + Config.utenteCorrente.Nome;
				}
				aggiornaItem();
				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle("Perfetto");
				alert.SetMessage("Login effettuato con successo");
				alert.SetPositiveButton("Ok", (senderAlert, args) =>
				{
				});
				alert.Create().Show();
			}
			else if (requestCode == 2 && resultCode == Result.Ok)
            {
				// After a member switch the title is set directly, without aggiornaItem, so drawer
				// item visibility is left as it is.
				if (Config.utenteCorrente != null && !string.IsNullOrEmpty(Config.utenteCorrente.Nome) && !string.IsNullOrEmpty(Config.utenteCorrente.Cognome))
				{
					headerText.Text = Config.utenteCorrente.Cognome + " " + Config.utenteCorrente.Nome;
					SupportActionBar.Title = Config.utenteCorrente.Cognome + " " + Config.utenteCorrente.Nome;
				}
				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle("Perfetto");
				alert.SetMessage("Cambio membro effettuato con successo");
				alert.SetPositiveButton("Ok", (senderAlert, args) =>
				{
				});
				alert.Create().Show();
			}
		}

		/// <summary>
		/// Blanks the three saved credential keys and commits synchronously before returning, so a
		/// CheckLogin right after sees an empty Username and does not attempt a silent re-login.
		/// </summary>
		private void eliminaDati()
		{
			ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
			editor.PutString("Username", "");
			editor.PutString("Password", "");
			editor.PutString("ListUserPassword", "");
			editor.Commit();
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// The window flag is added before base.OnCreate, and only from Lollipop on, where the
			// flag exists.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
			{
				this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
			}

			base.OnCreate(savedInstanceState);

			// Loaded before anything that calls CheckLogin or reads the saved credentials.
			mSharedPrefs = PreferenceManager.GetDefaultSharedPreferences(this);
			// PrendiToken is async void, so OnCreate carries on before the tokens arrive.
			if (string.IsNullOrEmpty(Config.APPTOKEN))
				PrendiToken();

			// Failures in channel creation, the Play services check, token logging or topic
			// subscription are only logged, so the layout is still built.
			try
			{
				//Remember to set the channel id in the server data
				CreateNotificationChannel();

				// May call Finish() when the user cannot resolve the error; OnCreate still carries
				// on.
				IsPlayServicesAvailable();

				Log.Debug(TAG, "InstanceID token: " + UtilityCSharp.GetToken());

				// Subscribe to any other public topics to which the app needs to listen
				FirebaseMessaging.Instance.SubscribeToTopic("news");
			}
			catch (Exception e) { Log.Debug(TAG, "MainActivity(OnCreate):" + e); }

			// All the FindViewById lookups below depend on this layout being set first.
			SetContentView(Resource.Layout.activity_main);

			header = FindViewById<ImageView>(Resource.Id.overflow);
			#region choice
			contatti = FindViewById<LinearLayout>(Resource.Id.nav_contatti);
			corsi = FindViewById<LinearLayout>(Resource.Id.nav_orari_corsi);
			altro = FindViewById<LinearLayout>(Resource.Id.nav_altro);
			convenzioni = FindViewById<LinearLayout>(Resource.Id.nav_convenzioni);
			sospendi = FindViewById<LinearLayout>(Resource.Id.nav_sospensioni);
			gallery = FindViewById<LinearLayout>(Resource.Id.nav_gallery);
			abbonamenti = FindViewById<LinearLayout>(Resource.Id.nav_abbonamenti);
			profilo = FindViewById<LinearLayout>(Resource.Id.profilo);
			prenotazioni = FindViewById<LinearLayout>(Resource.Id.nav_prenotazioni);
			#endregion

			// Caches the header image on disk in both original and resized forms, as
			// DiskCacheStrategy.All requests.
			Glide.With(this).Load(Resource.Drawable.top).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.All)).Into(header);

			//Creazione altro
			var toolbar = (global::AndroidX.AppCompat.Widget.Toolbar)this.FindViewById(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);

			var drawer = (DrawerLayout)this.FindViewById(Resource.Id.drawer_layout);
			// Links the toolbar's menu button to the drawer; SyncState below sets the icon to
			// match the drawer's current open or closed state.
			var toggle = new ActionBarDrawerToggle(this, drawer, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
			drawer.AddDrawerListener(toggle);

			toggle.SyncState();

			navigationView = (NavigationView)this.FindViewById(Resource.Id.nav_view);
			navigationView.SetNavigationItemSelectedListener(this);
			// A null tint list lets the drawer icons keep their own colors instead of a single
			// tint.
			navigationView.ItemIconTintList = null;
			var headerView = navigationView.GetHeaderView(0);
			headerMenu = headerView.FindViewById<ImageView>(Resource.Id.headerMenu);
			headerText = headerView.FindViewById<TextView>(Resource.Id.header_text);
			// Shows the saved member name when both parts are present; otherwise the label is
			// cleared.
			if (Config.utenteCorrente != null && !string.IsNullOrEmpty(Config.utenteCorrente.Nome) && !string.IsNullOrEmpty(Config.utenteCorrente.Cognome))
			{
				headerText.Text = Config.utenteCorrente.Cognome + " " + Config.utenteCorrente.Nome;
			}
			else
			{
				headerText = headerView.FindViewById<TextView>(Resource.Id.header_text);
				headerText.Text = "";
			}

			Glide.With(this).Load(Resource.Drawable.navheader_contatti).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.All)).Into(headerMenu);

			// settaHome must follow the tile lookups above, and aggiornaItem and SetRateDotIcon
			// need navigationView and the action bar set just before.
			settaHome();
			aggiornaItem();
			SetRateDotIcon(false);

			// GetUpdate is async void, so the update dialog may appear after the screens launched
			// below.
			GetUpdate();

			
			// When NOTIFICA_RATE is true, the payment screen opens directly, without CheckLogin.
			// Otherwise, a notification carrying both a title and a description opens the news
			// detail.
			bool deeplinkrate = Intent.GetBooleanExtra("NOTIFICA_RATE",false);
			if (deeplinkrate)
            {
				StartActivity(typeof(PagamentoRateActivity));
			}
            else
            {
				string title = Intent.GetStringExtra(NewsActivityDetail.TITLE);
				string message = Intent.GetStringExtra(NewsActivityDetail.DESCRIPTION);

				if (!String.IsNullOrEmpty(title) && !String.IsNullOrEmpty(message))
				{
					Intent notiziaDetail = new Intent(this, typeof(NewsActivityDetail));
					notiziaDetail.PutExtra(NewsActivityDetail.TITLE, title);
					notiziaDetail.PutExtra(NewsActivityDetail.DESCRIPTION, message);
					this.StartActivity(notiziaDetail);
				}
			}

            // Warns at startup because aggiornaItem and CheckLogin treat disabled notifications as
            // blocking member features.
            if (!NotificationsUtils.IsNotificationEnabled(this))
            {
				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle("Attenzione");
				alert.SetMessage("Per effettuare il login devi attivare le notifiche push.");
				alert.SetNegativeButton("OK", (s, a) =>
				{

				});
				alert.Create().Show();
			}

			Log.Debug(TAG, "Main activity token: " + UtilityCSharp.GetToken());
		}

		/// <summary>
		/// Requests the app token first, then the auth token with Config's base credentials; the
		/// awaits keep that order.
		/// </summary>
		private async void PrendiToken()
		{
			await Service.PrendiAPPTOKEN();
			await Service.PrendiAUTHTOKEN(Config.USERNAMEBASE, Config.PASSWORDBASE);
		}

		/// <summary>
		/// Runs on every return to this screen, so the drawer reflects a login or logout done in
		/// another activity.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			aggiornaItem();

			// Installments are checked only for a logged-in user with notifications enabled, the
			// same condition under which aggiornaItem shows member items.
			if (Config.Login && NotificationsUtils.IsNotificationEnabled(this))
			{
				CheckRate();
			}
		}

		/// <summary>
		/// Sends the installed version code to Service.PrendiUpdateAndroid; any result above zero
		/// triggers the update dialog, and zero or less shows nothing.
		/// </summary>
		private async void GetUpdate()
        {
			int versionCode = await Service.PrendiUpdateAndroid(PackageManager.GetPackageInfo(PackageName, 0).VersionCode);

			if (versionCode > 0)
            {
				// Any exception while building or showing the dialog is caught and ignored.
				try
				{
					AlertDialog.Builder alert = new AlertDialog.Builder(this);
					alert.SetTitle("ElraZo Update");
					alert.SetMessage("Un nuovo aggiornamento è disponibile nello store. Vuoi procedere all'aggiornamento dell'app?");
					alert.SetNegativeButton("NO", (s, a) => {

					});
					alert.SetPositiveButton("SI", (s, a) => {
						// Opens the store app through a market URI; if that launch throws, the web
						// page for the same package is opened instead.
						try
						{
							StartActivity(new Intent(Intent.ActionView,Android.Net.Uri.Parse("market://details?id=" + PackageName)));
						}
						catch (Exception e)
						{
							StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + PackageName)));
						}
					});
					alert.Create().Show();
				}
				catch(Exception e)
				{

				}
            }
		}

		/// <summary>
		/// Collects installments that are due and unpaid: DataRata parsed to a date on or before
		/// now, and an empty DataPagato. Example: with one installment due yesterday and unpaid and
		/// one due next month, the message gets one description line and rateDaPagare becomes true,
		/// so the dotted drawer item shows.
		/// </summary>
		private async void CheckRate()
		{
			List<Rata> rateLista = await Service.PrendiRate();
			if (rateLista != null && rateLista.Count > 0)
			{
				string messageRate = "Ci sono delle rate in scadenza:\n";
				bool rateDaPagare = false;
				foreach (Rata rata in rateLista)
				{
					if (Funzioni.ParseDate(rata.DataRata) <= DateTime.Now && String.IsNullOrEmpty(rata.DataPagato))
					{
						messageRate += rata.DescrizioneAbbonamento + "\n";
						rateDaPagare = true;
					}
				}
				try
				{
					SetRateDotIcon(rateDaPagare);
					// Config.alertRateShow limits the alert to once: it is set below whenever a
					// list came back, even an empty one or one with nothing due, so later checks
					// only update the dot.
					if (!Config.alertRateShow && rateDaPagare)
					{

						AlertDialog.Builder alert = new AlertDialog.Builder(this);
						alert.SetTitle("Attenzione");
						alert.SetMessage(messageRate);
						alert.SetNegativeButton("CHIUDI", (s, a) =>
						 {

						 });
						alert.SetPositiveButton("VAI ALLE RATE", (s, a) =>
						{
							Avvia(typeof(PagamentoRateActivity));
						});
						alert.Create().Show();
					}
				}
				catch (Exception ex) { }
			}
			// A null list skips the scan and leaves the flag unset, so a later OnResume can still
			// show the alert.
			if (rateLista != null)
				Config.alertRateShow = true;
		}

		/// <summary>
		/// Attaches one click handler to each home tile; each call would add the handlers again, so
		/// it runs once, from OnCreate. Each handler checks the connection, then login for member
		/// tiles, then availability, and unlike the drawer it launches at once with no delay.
		/// </summary>
		private void settaHome()
		{
			#region choice
			altro.Click += async delegate
			{
				if (!UtilityCSharp.IsOnline(this))
				{
					return;
				}

				ServiceResults risultato = await Service.IsAltroAvailable();
				if (risultato == ServiceResults.No_Connection)
				{
					UtilityCSharp.ShowServerError(this);
				}
				else
				{
					if (risultato == ServiceResults.Success)
					{
						Avvia(typeof(AltroMenuActivity));
					}
					else
					{
						UtilityCSharp.ShowComingSoon(this);
					}
				}
			};

			sospendi.Click += async delegate
			{
				if (!UtilityCSharp.IsOnline(this))
				{
					return;
				}

				// Member tiles check login before availability, the reverse of the drawer's order,
				// so a logged-out user sees the login prompt even when the section is unavailable.
				if (!await CheckLogin())
				{
					return;
				}
				ServiceResults risultato = await Service.IsSospensioniAvailable();
				if (risultato == ServiceResults.No_Connection)
				{
					UtilityCSharp.ShowServerError(this);
				}
				else
				{
					if (risultato == ServiceResults.Success)
					{
						Avvia(typeof(AbbonamentiSospesiActivity));
					}
					else
					{
						UtilityCSharp.ShowComingSoon(this);
					}
				}
			};
			// Gated by the combined promotions-and-agreements check, and opens the promotions
			// menu.
			convenzioni.Click += async delegate
			{
				if (!UtilityCSharp.IsOnline(this))
				{
					return;
				}

				ServiceResults risultato = await Service.IsPromoEConvenzioniAvailable();
				if (risultato == ServiceResults.No_Connection)
				{
					UtilityCSharp.ShowServerError(this);
				}
				else
				{
					if (risultato == ServiceResults.Success)
					{
						Avvia(typeof(PromozioniMenuActivity));
					}
					else
					{
						UtilityCSharp.ShowComingSoon(this);
					}
				}
			};
			// The contatti tile is gated by IsNewsAvailable and opens the news list.
			contatti.Click += async delegate
			{
				if (!UtilityCSharp.IsOnline(this))
				{
					return;
				}

				ServiceResults risultato = await Service.IsNewsAvailable();
				if (risultato == ServiceResults.No_Connection)
				{
					UtilityCSharp.ShowServerError(this);
				}
				else
				{
					if (risultato == ServiceResults.Success)
					{
						Avvia(typeof(NewsActivity));
					}
					else
					{
						UtilityCSharp.ShowComingSoon(this);
					}
				}
			};
			gallery.Click +=  async delegate
			{
				if (!UtilityCSharp.IsOnline(this))
				{
					return;
				}

				ServiceResults risultato = await Service.IsGalleriaAvailable();
				if (risultato == ServiceResults.No_Connection)
				{
					UtilityCSharp.ShowServerError(this);
				}
				else
				{
					if (risultato == ServiceResults.Success)
					{
						Avvia(typeof(GalleryActivity));
					}
					else
					{
						UtilityCSharp.ShowComingSoon(this);
					}
				}
			};
			corsi.Click +=  async delegate
			{
				if (!UtilityCSharp.IsOnline(this))
				{
					return;
				}

				ServiceResults risultato = await Service.IsOrariECorsiAvailable();
				if (risultato == ServiceResults.No_Connection)
				{
					UtilityCSharp.ShowServerError(this);
				}
				else
				{
					if (risultato == ServiceResults.Success)
					{
						Avvia(typeof(CorsiMenuActivity));
					}
					else
					{
						UtilityCSharp.ShowComingSoon(this);
					}
				}
			};
			profilo.Click += async delegate
			{
				if (!UtilityCSharp.IsOnline(this))
				{
					return;
				}

				if (!await CheckLogin())
				{
					return;
				}
				ServiceResults risultato = await Service.IsAreaUtenteAvailable();
				if (risultato == ServiceResults.No_Connection)
				{
					UtilityCSharp.ShowServerError(this);
				}
				else
				{
					if (risultato == ServiceResults.Success)
					{
						Avvia(typeof(ProfiloActivity));
					}
					else
					{
						UtilityCSharp.ShowComingSoon(this);
					}
				}

			};
			prenotazioni.Click += async delegate
			{
				if (!UtilityCSharp.IsOnline(this))
				{
					return;
				}

				if (!await CheckLogin())
				{
					return;
				}
				ServiceResults risultato = await Service.IsPrenotazioniAvailable();
				if (risultato == ServiceResults.No_Connection)
				{
					UtilityCSharp.ShowServerError(this);
				}
				else
				{
					if (risultato == ServiceResults.Success)
					{
						Avvia(typeof(PrenotazioniActivity));
					}
					else
					{
						UtilityCSharp.ShowComingSoon(this);
					}
				}
			};
			abbonamenti.Click += async delegate
			{
				if (!UtilityCSharp.IsOnline(this))
				{
					return;
				}

				if (!await CheckLogin())
				{
					return;
				}
				ServiceResults risultato = await Service.IsAbbonamentiAvailable();
				if (risultato == ServiceResults.No_Connection)
				{
					UtilityCSharp.ShowServerError(this);
				}
				else
				{
					if (risultato == ServiceResults.Success)
					{
						Avvia(typeof(AbbonamentiActivity));
					}
					else
					{
						UtilityCSharp.ShowComingSoon(this);
					}
				}

			};
			#endregion
		}

		/// <summary>
		/// Each launch slides in from the right; OverridePendingTransition must follow
		/// StartActivity to apply to that transition.
		/// </summary>
		private void Avvia(System.Type activity)
		{
			StartActivity(activity);
			OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
		}

		protected override void OnNewIntent(Intent intent)
		{
			base.OnNewIntent(intent);
		}

		/// <summary>
		/// Returns true only when Play services report Success. For any other code, the activity is
		/// finished when the user cannot resolve the error; a resolvable error just returns false.
		/// </summary>
		public bool IsPlayServicesAvailable()
		{
			int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
			if (resultCode != ConnectionResult.Success)
			{
				if (!GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
				{
					Finish();
				}
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Notification channels exist only from Android O, so older versions return at once.
		/// Registering the same id again does not create a second channel.
		/// </summary>
		void CreateNotificationChannel()
		{
			if (Build.VERSION.SdkInt < BuildVersionCodes.O)
			{
				return;
			}

			var channel = new NotificationChannel(CHANNEL_ID,
				"FCM Notifications",
				NotificationImportance.Default)
			{
				Description = "Firebase Cloud Messages appear in this channel"
			};
			var notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);
			notificationManager.CreateNotificationChannel(channel);
		}

		/// <summary>
		/// Returns whether the user ends up logged in, showing an alert that explains any refusal.
		/// </summary>
		private async System.Threading.Tasks.Task<bool> CheckLogin()
		{
			Log.Debug(TAG, "MainActivity.CheckLogin");
			// A silent re-login happens only when not logged in and a Username is saved;
			// eliminaDati blanks it on logout, so this path is skipped after an explicit logout.
			if (!Config.Login && !String.IsNullOrEmpty(mSharedPrefs.GetString("Username", "")))
			{
				Log.Debug(TAG, "MainActivity.CheckLogin: trying to login again");
				await Funzioni.login(mSharedPrefs.GetString("Username", ""), mSharedPrefs.GetString("Password", ""));
				// A failed re-login returns false here, before the generic login prompt below, so
				// the user sees only the connection alert.
				if (!Config.Login)
				{
					AlertDialog.Builder alert = new AlertDialog.Builder(this);
					alert.SetTitle("Attenzione");
					alert.SetMessage("Non è possibile collegarsi al server. Verifica la connessione internet e riprova.");
					alert.SetNegativeButton("OK", (s, a) =>
					{

					});
					alert.Create().Show();
					return false;
				}

				// After a silent re-login, the push token saved under GCM_REGISTRATION_TOKEN is
				// sent again with the device name and SDK level.
				if (NotificationsUtils.IsNotificationEnabled(this))
				{
					Log.Debug(TAG, "MainActivity.CheckLogin: update push registration");
					String device_name = Settings.System.GetString(ContentResolver, "device_name");
					String osInfo = Android.OS.Build.VERSION.Sdk;
					Service.UpdateUtentePush(mSharedPrefs.GetString("GCM_REGISTRATION_TOKEN", ""), device_name, osInfo);
				}
			}

			// Reached without a re-login attempt when no Username is saved; the Login button
			// starts LoginActivity with request code 1, which OnActivityResult handles.
			if (!Config.Login)
			{
				Log.Debug(TAG, "MainActivity.CheckLogin: cannot login");
				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle("Attenzione");
				alert.SetMessage("Effettua il login per accedere.");
				alert.SetNegativeButton("Chiudi", (senderAlert, args) =>
				{
				});
				alert.SetPositiveButton("Login", (senderAlert, args) =>
				{
					StartActivityForResult(typeof(LoginActivity), 1);
					OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
				});
				alert.Create().Show();
			}
			else if (!NotificationsUtils.IsNotificationEnabled(this))
			{
				// For a logged-in user with notifications off, this alert is shown but
				// Config.Login still comes back true, so the caller goes on to launch the screen.
				Log.Debug(TAG, "MainActivity.CheckLogin: push notification mandatory");
				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle("Attenzione");
				alert.SetMessage("Per accedere a questa sezione devi attivare le notifiche push ed effettuare il login.");
				alert.SetNegativeButton("OK", (s, a) =>
				{

				});
				alert.Create().Show();
			}

			Log.Debug(TAG, "MainActivity.CheckLogin: result = " + Config.Login.ToString());
			return Config.Login;
		}
	}
}
