#pragma warning disable 1591

namespace ElraZo.Droid
{
	
	
	public partial class Resource
	{
		
		/// <summary>Helper class to get resource identifiers.</summary>
		public partial class Integer
		{
			
			public const int abc_config_activityDefaultDur = 2131361792;
			
			public const int abc_config_activityShortDur = 2131361793;
			
			public const int app_bar_elevation_anim_duration = 2131361794;
			
			public const int bottom_sheet_slide_duration = 2131361795;
			
			public const int cancel_button_image_alpha = 2131361796;
			
			public const int config_tooltipAnimTime = 2131361797;
			
			public const int design_snackbar_text_max_lines = 2131361798;
			
			public const int design_tab_indicator_anim_duration_ms = 2131361799;
			
			public const int google_play_services_version = 2131361800;
			
			public const int hide_password_duration = 2131361801;
			
			public const int m3_btn_anim_delay_ms = 2131361802;
			
			public const int m3_btn_anim_duration_ms = 2131361803;
			
			public const int m3_card_anim_delay_ms = 2131361804;
			
			public const int m3_card_anim_duration_ms = 2131361805;
			
			public const int m3_chip_anim_duration = 2131361806;
			
			public const int m3_sys_motion_duration_100 = 2131361807;
			
			public const int m3_sys_motion_duration_1000 = 2131361808;
			
			public const int m3_sys_motion_duration_150 = 2131361809;
			
			public const int m3_sys_motion_duration_200 = 2131361810;
			
			public const int m3_sys_motion_duration_250 = 2131361811;
			
			public const int m3_sys_motion_duration_300 = 2131361812;
			
			public const int m3_sys_motion_duration_350 = 2131361813;
			
			public const int m3_sys_motion_duration_400 = 2131361814;
			
			public const int m3_sys_motion_duration_450 = 2131361815;
			
			public const int m3_sys_motion_duration_50 = 2131361816;
			
			public const int m3_sys_motion_duration_500 = 2131361817;
			
			public const int m3_sys_motion_duration_550 = 2131361818;
			
			public const int m3_sys_motion_duration_600 = 2131361819;
			
			public const int m3_sys_motion_duration_700 = 2131361820;
			
			public const int m3_sys_motion_duration_800 = 2131361821;
			
			public const int m3_sys_motion_duration_900 = 2131361822;
			
			public const int m3_sys_motion_duration_extra_long1 = 2131361823;
			
			public const int m3_sys_motion_duration_extra_long2 = 2131361824;
			
			public const int m3_sys_motion_duration_extra_long3 = 2131361825;
			
			public const int m3_sys_motion_duration_extra_long4 = 2131361826;
			
			public const int m3_sys_motion_duration_long1 = 2131361827;
			
			public const int m3_sys_motion_duration_long2 = 2131361828;
			
			public const int m3_sys_motion_duration_long3 = 2131361829;
			
			public const int m3_sys_motion_duration_long4 = 2131361830;
			
			public const int m3_sys_motion_duration_medium1 = 2131361831;
			
			public const int m3_sys_motion_duration_medium2 = 2131361832;
			
			public const int m3_sys_motion_duration_medium3 = 2131361833;
			
			public const int m3_sys_motion_duration_medium4 = 2131361834;
			
			public const int m3_sys_motion_duration_short1 = 2131361835;
			
			public const int m3_sys_motion_duration_short2 = 2131361836;
			
			public const int m3_sys_motion_duration_short3 = 2131361837;
			
			public const int m3_sys_motion_duration_short4 = 2131361838;
			
			public const int material_motion_duration_long_1 = 2131361839;
			
			public const int material_motion_duration_long_2 = 2131361840;
			
			public const int material_motion_duration_medium_1 = 2131361841;
			
			public const int material_motion_duration_medium_2 = 2131361842;
			
			public const int material_motion_duration_short_1 = 2131361843;
			
			public const int material_motion_duration_short_2 = 2131361844;
			
			public const int material_motion_path = 2131361845;
			
			public const int mtrl_badge_max_character_count = 2131361846;
			
			public const int mtrl_btn_anim_delay_ms = 2131361847;
			
			public const int mtrl_btn_anim_duration_ms = 2131361848;
			
			public const int mtrl_calendar_header_orientation = 2131361849;
			
			public const int mtrl_calendar_selection_text_lines = 2131361850;
			
			public const int mtrl_calendar_year_selector_span = 2131361851;
			
			public const int mtrl_card_anim_delay_ms = 2131361852;
			
			public const int mtrl_card_anim_duration_ms = 2131361853;
			
			public const int mtrl_chip_anim_duration = 2131361854;
			
			public const int mtrl_switch_thumb_motion_duration = 2131361855;
			
			public const int mtrl_switch_thumb_post_morphing_duration = 2131361856;
			
			public const int mtrl_switch_thumb_pressed_duration = 2131361858;
			
			public const int mtrl_switch_thumb_pre_morphing_duration = 2131361857;
			
			public const int mtrl_switch_thumb_viewport_center_coordinate = 2131361859;
			
			public const int mtrl_switch_thumb_viewport_size = 2131361860;
			
			public const int mtrl_switch_track_viewport_height = 2131361861;
			
			public const int mtrl_switch_track_viewport_width = 2131361862;
			
			public const int mtrl_tab_indicator_anim_duration_ms = 2131361863;
			
			public const int mtrl_view_gone = 2131361864;
			
			public const int mtrl_view_invisible = 2131361865;
			
			public const int mtrl_view_visible = 2131361866;
			
			public const int show_password_duration = 2131361867;
			
			public const int status_bar_notification_info_maxnum = 2131361868;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		/// <summary>Helper class to get resource identifiers.</summary>
		public partial class Interpolator
		{
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131427328;
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131427329;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131427330;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131427331;
			
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131427332;
			
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131427333;
			
			public const int fast_out_slow_in = 2131427334;
			
			public const int m3_sys_motion_easing_emphasized = 2131427335;
			
			public const int m3_sys_motion_easing_emphasized_accelerate = 2131427336;
			
			public const int m3_sys_motion_easing_emphasized_decelerate = 2131427337;
			
			public const int m3_sys_motion_easing_linear = 2131427338;
			
			public const int m3_sys_motion_easing_standard = 2131427339;
			
			public const int m3_sys_motion_easing_standard_accelerate = 2131427340;
			
			public const int m3_sys_motion_easing_standard_decelerate = 2131427341;
			
			public const int mtrl_fast_out_linear_in = 2131427342;
			
			public const int mtrl_fast_out_slow_in = 2131427343;
			
			public const int mtrl_linear = 2131427344;
			
			public const int mtrl_linear_out_slow_in = 2131427345;
			
			static Interpolator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator()
			{
			}
		}
		
		/// <summary>Helper class to get resource identifiers.</summary>
		public partial class Layout
		{
			
			public const int abbonamenti_spinner_cell = 2131492864;
			
			public const int abbonamento_cell = 2131492865;
			
			public const int abc_action_bar_title_item = 2131492866;
			
			public const int abc_action_bar_up_container = 2131492867;
			
			public const int abc_action_menu_item_layout = 2131492868;
			
			public const int abc_action_menu_layout = 2131492869;
			
			public const int abc_action_mode_bar = 2131492870;
			
			public const int abc_action_mode_close_item_material = 2131492871;
			
			public const int abc_activity_chooser_view = 2131492872;
			
			public const int abc_activity_chooser_view_list_item = 2131492873;
			
			public const int abc_alert_dialog_button_bar_material = 2131492874;
			
			public const int abc_alert_dialog_material = 2131492875;
			
			public const int abc_alert_dialog_title_material = 2131492876;
			
			public const int abc_cascading_menu_item_layout = 2131492877;
			
			public const int abc_dialog_title_material = 2131492878;
			
			public const int abc_expanded_menu_layout = 2131492879;
			
			public const int abc_list_menu_item_checkbox = 2131492880;
			
			public const int abc_list_menu_item_icon = 2131492881;
			
			public const int abc_list_menu_item_layout = 2131492882;
			
			public const int abc_list_menu_item_radio = 2131492883;
			
			public const int abc_popup_menu_header_item_layout = 2131492884;
			
			public const int abc_popup_menu_item_layout = 2131492885;
			
			public const int abc_screen_content_include = 2131492886;
			
			public const int abc_screen_simple = 2131492887;
			
			public const int abc_screen_simple_overlay_action_mode = 2131492888;
			
			public const int abc_screen_toolbar = 2131492889;
			
			public const int abc_search_dropdown_item_icons_2line = 2131492890;
			
			public const int abc_search_view = 2131492891;
			
			public const int abc_select_dialog_material = 2131492892;
			
			public const int abc_tooltip = 2131492893;
			
			public const int activity_abbonamenti = 2131492894;
			
			public const int activity_contatti = 2131492895;
			
			public const int activity_gallery = 2131492896;
			
			public const int activity_login = 2131492897;
			
			public const int activity_main = 2131492898;
			
			public const int activity_nuova_prenotazione = 2131492899;
			
			public const int activity_orari = 2131492900;
			
			public const int activity_prenotazioni = 2131492901;
			
			public const int activity_profilo = 2131492902;
			
			public const int activity_reception = 2131492903;
			
			public const int activity_recovery_psw = 2131492904;
			
			public const int activity_regali = 2131492905;
			
			public const int activity_sospendi_abbonamento = 2131492906;
			
			public const int activity_splash = 2131492907;
			
			public const int activity_video = 2131492908;
			
			public const int altro_menu_layout = 2131492909;
			
			public const int amm_menu_layout = 2131492910;
			
			public const int app_bar_main = 2131492911;
			
			public const int borsellino_cell = 2131492912;
			
			public const int borsellino_legenda_layout = 2131492913;
			
			public const int cell_foto = 2131492914;
			
			public const int content_contatti = 2131492915;
			
			public const int content_main = 2131492916;
			
			public const int content_profilo = 2131492917;
			
			public const int corsi_menu_layout = 2131492918;
			
			public const int corso_leggenda_layout = 2131492919;
			
			public const int custom_dialog = 2131492920;
			
			public const int design_bottom_navigation_item = 2131492921;
			
			public const int design_bottom_sheet_dialog = 2131492922;
			
			public const int design_layout_snackbar = 2131492923;
			
			public const int design_layout_snackbar_include = 2131492924;
			
			public const int design_layout_tab_icon = 2131492925;
			
			public const int design_layout_tab_text = 2131492926;
			
			public const int design_menu_item_action_area = 2131492927;
			
			public const int design_navigation_item = 2131492928;
			
			public const int design_navigation_item_header = 2131492929;
			
			public const int design_navigation_item_separator = 2131492930;
			
			public const int design_navigation_item_subheader = 2131492931;
			
			public const int design_navigation_menu = 2131492932;
			
			public const int design_navigation_menu_item = 2131492933;
			
			public const int design_text_input_end_icon = 2131492934;
			
			public const int design_text_input_start_icon = 2131492935;
			
			public const int DettagliIscrittiLayout = 2131492936;
			
			public const int DettaglioFotoLayout = 2131492937;
			
			public const int dialog_fragment_login_layout = 2131492938;
			
			public const int fragment_abbonamenti = 2131492939;
			
			public const int fragment_prenotazioni = 2131492940;
			
			public const int gettone_cell = 2131492941;
			
			public const int ImmagineLayout = 2131492942;
			
			public const int iscritto_cell = 2131492943;
			
			public const int layout_membro = 2131492944;
			
			public const int ListaClientiLayout = 2131492945;
			
			public const int loyalty = 2131492946;
			
			public const int m3_alert_dialog = 2131492947;
			
			public const int m3_alert_dialog_actions = 2131492948;
			
			public const int m3_alert_dialog_title = 2131492949;
			
			public const int m3_auto_complete_simple_item = 2131492950;
			
			public const int material_chip_input_combo = 2131492951;
			
			public const int material_clock_display = 2131492952;
			
			public const int material_clock_display_divider = 2131492953;
			
			public const int material_clock_period_toggle = 2131492954;
			
			public const int material_clock_period_toggle_land = 2131492955;
			
			public const int material_clockface_textview = 2131492956;
			
			public const int material_clockface_view = 2131492957;
			
			public const int material_radial_view_group = 2131492958;
			
			public const int material_textinput_timepicker = 2131492959;
			
			public const int material_time_chip = 2131492960;
			
			public const int material_time_input = 2131492961;
			
			public const int material_timepicker = 2131492962;
			
			public const int material_timepicker_dialog = 2131492963;
			
			public const int material_timepicker_textinput_display = 2131492964;
			
			public const int membro_cell = 2131492965;
			
			public const int mtrl_alert_dialog = 2131492966;
			
			public const int mtrl_alert_dialog_actions = 2131492967;
			
			public const int mtrl_alert_dialog_title = 2131492968;
			
			public const int mtrl_alert_select_dialog_item = 2131492969;
			
			public const int mtrl_alert_select_dialog_multichoice = 2131492970;
			
			public const int mtrl_alert_select_dialog_singlechoice = 2131492971;
			
			public const int mtrl_auto_complete_simple_item = 2131492972;
			
			public const int mtrl_calendar_day = 2131492973;
			
			public const int mtrl_calendar_day_of_week = 2131492974;
			
			public const int mtrl_calendar_days_of_week = 2131492975;
			
			public const int mtrl_calendar_horizontal = 2131492976;
			
			public const int mtrl_calendar_month = 2131492977;
			
			public const int mtrl_calendar_month_labeled = 2131492978;
			
			public const int mtrl_calendar_month_navigation = 2131492979;
			
			public const int mtrl_calendar_months = 2131492980;
			
			public const int mtrl_calendar_vertical = 2131492981;
			
			public const int mtrl_calendar_year = 2131492982;
			
			public const int mtrl_layout_snackbar = 2131492983;
			
			public const int mtrl_layout_snackbar_include = 2131492984;
			
			public const int mtrl_navigation_rail_item = 2131492985;
			
			public const int mtrl_picker_actions = 2131492986;
			
			public const int mtrl_picker_dialog = 2131492987;
			
			public const int mtrl_picker_fullscreen = 2131492988;
			
			public const int mtrl_picker_header_dialog = 2131492989;
			
			public const int mtrl_picker_header_fullscreen = 2131492990;
			
			public const int mtrl_picker_header_selection_text = 2131492991;
			
			public const int mtrl_picker_header_title_text = 2131492992;
			
			public const int mtrl_picker_header_toggle = 2131492993;
			
			public const int mtrl_picker_text_input_date = 2131492994;
			
			public const int mtrl_picker_text_input_date_range = 2131492995;
			
			public const int new_layout = 2131492997;
			
			public const int nav_header_main = 2131492996;
			
			public const int news_cell = 2131492998;
			
			public const int notification_action = 2131492999;
			
			public const int notification_action_tombstone = 2131493000;
			
			public const int notification_media_action = 2131493001;
			
			public const int notification_media_cancel_action = 2131493002;
			
			public const int notification_template_big_media = 2131493003;
			
			public const int notification_template_big_media_custom = 2131493004;
			
			public const int notification_template_big_media_narrow = 2131493005;
			
			public const int notification_template_big_media_narrow_custom = 2131493006;
			
			public const int notification_template_custom_big = 2131493007;
			
			public const int notification_template_icon_group = 2131493008;
			
			public const int notification_template_lines_media = 2131493009;
			
			public const int notification_template_media = 2131493010;
			
			public const int notification_template_media_custom = 2131493011;
			
			public const int notification_template_part_chronometer = 2131493012;
			
			public const int notification_template_part_time = 2131493013;
			
			public const int notifiche_cell = 2131493014;
			
			public const int orario_cell = 2131493015;
			
			public const int prenotaziona_attiva_cell = 2131493016;
			
			public const int prenotaziona_passate_cell = 2131493017;
			
			public const int prenotazione_cell = 2131493018;
			
			public const int promozioni_menu = 2131493019;
			
			public const int rata_cell = 2131493020;
			
			public const int select_dialog_item_material = 2131493021;
			
			public const int select_dialog_multichoice_material = 2131493022;
			
			public const int select_dialog_singlechoice_material = 2131493023;
			
			public const int servizi_acquistati = 2131493024;
			
			public const int SospendiAbbonamentoLayout = 2131493025;
			
			public const int sospensioni_cell = 2131493026;
			
			public const int support_simple_spinner_dropdown_item = 2131493027;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		/// <summary>Helper class to get resource identifiers.</summary>
		public partial class Menu
		{
			
			public const int activity_main_drawer = 2131623936;
			
			public const int menu_clienti = 2131623937;
			
			public const int menu_nuova_prenotazione = 2131623938;
			
			public const int menu_pagamento = 2131623939;
			
			public const int menu_prenotazioni = 2131623940;
			
			public const int menu_reload = 2131623941;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		/// <summary>Helper class to get resource identifiers.</summary>
		public partial class Mipmap
		{
			
			public const int ic_launcher = 2131689472;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		/// <summary>Helper class to get resource identifiers.</summary>
		public partial class Plurals
		{
			
			public const int mtrl_badge_content_description = 2131755008;
			
			static Plurals()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals()
			{
			}
		}
		
		/// <summary>Helper class to get resource identifiers.</summary>
		public partial class String
		{
			
			public const int abbonamenti = 2131820546;
			
			public const int abc_action_bar_home_description = 2131820547;
			
			public const int abc_action_bar_up_description = 2131820548;
			
			public const int abc_action_menu_overflow_description = 2131820549;
			
			public const int abc_action_mode_done = 2131820550;
			
			public const int abc_activity_chooser_view_see_all = 2131820551;
			
			public const int abc_activitychooserview_choose_application = 2131820552;
			
			public const int abc_capital_off = 2131820553;
			
			public const int abc_capital_on = 2131820554;
			
			public const int abc_menu_alt_shortcut_label = 2131820555;
			
			public const int abc_menu_ctrl_shortcut_label = 2131820556;
			
			public const int abc_menu_delete_shortcut_label = 2131820557;
			
			public const int abc_menu_enter_shortcut_label = 2131820558;
			
			public const int abc_menu_function_shortcut_label = 2131820559;
			
			public const int abc_menu_meta_shortcut_label = 2131820560;
			
			public const int abc_menu_shift_shortcut_label = 2131820561;
			
			public const int abc_menu_space_shortcut_label = 2131820562;
			
			public const int abc_menu_sym_shortcut_label = 2131820563;
			
			public const int abc_prepend_shortcut_label = 2131820564;
			
			public const int abc_search_hint = 2131820565;
			
			public const int abc_searchview_description_clear = 2131820566;
			
			public const int abc_searchview_description_query = 2131820567;
			
			public const int abc_searchview_description_search = 2131820568;
			
			public const int abc_searchview_description_submit = 2131820569;
			
			public const int abc_searchview_description_voice = 2131820570;
			
			public const int abc_shareactionprovider_share_with = 2131820571;
			
			public const int abc_shareactionprovider_share_with_application = 2131820572;
			
			public const int abc_toolbar_collapse_description = 2131820573;
			
			public const int acquisti_web = 2131820574;
			
			public const int altro = 2131820575;
			
			public const int amministrazione = 2131820576;
			
			public const int androidx_startup = 2131820577;
			
			public const int ApplicationName = 2131820544;
			
			public const int app_name = 2131820578;
			
			public const int appbar_scrolling_view_behavior = 2131820579;
			
			public const int area_utente = 2131820580;
			
			public const int borsellini = 2131820581;
			
			public const int bottom_sheet_behavior = 2131820582;
			
			public const int bottomsheet_action_collapse = 2131820583;
			
			public const int bottomsheet_action_expand = 2131820584;
			
			public const int bottomsheet_action_expand_halfway = 2131820585;
			
			public const int bottomsheet_drag_handle_clicked = 2131820586;
			
			public const int bottomsheet_drag_handle_content_description = 2131820587;
			
			public const int calendar = 2131820588;
			
			public const int cambia_membro = 2131820589;
			
			public const int character_counter_content_description = 2131820590;
			
			public const int character_counter_overflowed_content_description = 2131820591;
			
			public const int character_counter_pattern = 2131820592;
			
			public const int clear_text_end_icon_content_description = 2131820593;
			
			public const int com_crashlytics_android_build_id = 2131820594;
			
			public const int common_google_play_services_enable_button = 2131820595;
			
			public const int common_google_play_services_enable_text = 2131820596;
			
			public const int common_google_play_services_enable_title = 2131820597;
			
			public const int common_google_play_services_install_button = 2131820598;
			
			public const int common_google_play_services_install_text = 2131820599;
			
			public const int common_google_play_services_install_title = 2131820600;
			
			public const int common_google_play_services_notification_channel_name = 2131820601;
			
			public const int common_google_play_services_notification_ticker = 2131820602;
			
			public const int common_google_play_services_unknown_issue = 2131820603;
			
			public const int common_google_play_services_unsupported_text = 2131820604;
			
			public const int common_google_play_services_update_button = 2131820605;
			
			public const int common_google_play_services_update_text = 2131820606;
			
			public const int common_google_play_services_update_title = 2131820607;
			
			public const int common_google_play_services_updating_text = 2131820608;
			
			public const int common_google_play_services_wear_update_text = 2131820609;
			
			public const int common_open_on_phone = 2131820610;
			
			public const int common_signin_button_text = 2131820611;
			
			public const int common_signin_button_text_long = 2131820612;
			
			public const int contatti = 2131820613;
			
			public const int convenzionati = 2131820614;
			
			public const int convenzioni = 2131820615;
			
			public const int corsi = 2131820616;
			
			public const int corsi_e_orari = 2131820617;
			
			public const int default_web_client_id = 2131820618;
			
			public const int documenti_firmati = 2131820619;
			
			public const int email = 2131820620;
			
			public const int error_a11y_label = 2131820621;
			
			public const int error_icon_content_description = 2131820622;
			
			public const int exposed_dropdown_menu_content_description = 2131820623;
			
			public const int fab_transformation_scrim_behavior = 2131820624;
			
			public const int fab_transformation_sheet_behavior = 2131820625;
			
			public const int faq = 2131820626;
			
			public const int faq_e_regolamenti = 2131820627;
			
			public const int fcm_fallback_notification_channel_label = 2131820628;
			
			public const int firebase_database_url = 2131820629;
			
			public const int gallery = 2131820630;
			
			public const int gcm_defaultSenderId = 2131820631;
			
			public const int gcm_fallback_notification_channel_label = 2131820632;
			
			public const int google_api_key = 2131820633;
			
			public const int google_app_id = 2131820634;
			
			public const int google_crash_reporting_api_key = 2131820635;
			
			public const int google_storage_bucket = 2131820636;
			
			public const int Hello = 2131820545;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131820637;
			
			public const int icon_content_description = 2131820638;
			
			public const int info_corsi = 2131820639;
			
			public const int info_interne = 2131820640;
			
			public const int iscritti = 2131820641;
			
			public const int istruttori = 2131820642;
			
			public const int item_view_role_description = 2131820643;
			
			public const int log_in = 2131820644;
			
			public const int log_out = 2131820645;
			
			public const int m3_sys_motion_easing_emphasized = 2131820646;
			
			public const int m3_sys_motion_easing_emphasized_accelerate = 2131820647;
			
			public const int m3_sys_motion_easing_emphasized_decelerate = 2131820648;
			
			public const int m3_sys_motion_easing_emphasized_path_data = 2131820649;
			
			public const int m3_sys_motion_easing_legacy = 2131820650;
			
			public const int m3_sys_motion_easing_legacy_accelerate = 2131820651;
			
			public const int m3_sys_motion_easing_legacy_decelerate = 2131820652;
			
			public const int m3_sys_motion_easing_linear = 2131820653;
			
			public const int m3_sys_motion_easing_standard = 2131820654;
			
			public const int m3_sys_motion_easing_standard_accelerate = 2131820655;
			
			public const int m3_sys_motion_easing_standard_decelerate = 2131820656;
			
			public const int material_clock_display_divider = 2131820657;
			
			public const int material_clock_toggle_content_description = 2131820658;
			
			public const int material_hour_selection = 2131820659;
			
			public const int material_hour_suffix = 2131820660;
			
			public const int material_minute_selection = 2131820661;
			
			public const int material_minute_suffix = 2131820662;
			
			public const int material_motion_easing_accelerated = 2131820663;
			
			public const int material_motion_easing_decelerated = 2131820664;
			
			public const int material_motion_easing_emphasized = 2131820665;
			
			public const int material_motion_easing_linear = 2131820666;
			
			public const int material_motion_easing_standard = 2131820667;
			
			public const int material_slider_range_end = 2131820668;
			
			public const int material_slider_range_start = 2131820669;
			
			public const int material_timepicker_am = 2131820670;
			
			public const int material_timepicker_clock_mode_description = 2131820671;
			
			public const int material_timepicker_hour = 2131820672;
			
			public const int material_timepicker_minute = 2131820673;
			
			public const int material_timepicker_pm = 2131820674;
			
			public const int material_timepicker_select_time = 2131820675;
			
			public const int material_timepicker_text_input_mode_description = 2131820676;
			
			public const int mtrl_badge_numberless_content_description = 2131820677;
			
			public const int mtrl_checkbox_button_icon_path_checked = 2131820678;
			
			public const int mtrl_checkbox_button_icon_path_group_name = 2131820679;
			
			public const int mtrl_checkbox_button_icon_path_indeterminate = 2131820680;
			
			public const int mtrl_checkbox_button_icon_path_name = 2131820681;
			
			public const int mtrl_checkbox_button_path_checked = 2131820682;
			
			public const int mtrl_checkbox_button_path_group_name = 2131820683;
			
			public const int mtrl_checkbox_button_path_name = 2131820684;
			
			public const int mtrl_checkbox_button_path_unchecked = 2131820685;
			
			public const int mtrl_checkbox_state_description_checked = 2131820686;
			
			public const int mtrl_checkbox_state_description_indeterminate = 2131820687;
			
			public const int mtrl_checkbox_state_description_unchecked = 2131820688;
			
			public const int mtrl_chip_close_icon_content_description = 2131820689;
			
			public const int mtrl_exceed_max_badge_number_content_description = 2131820690;
			
			public const int mtrl_exceed_max_badge_number_suffix = 2131820691;
			
			public const int mtrl_picker_a11y_next_month = 2131820692;
			
			public const int mtrl_picker_a11y_prev_month = 2131820693;
			
			public const int mtrl_picker_announce_current_selection = 2131820694;
			
			public const int mtrl_picker_cancel = 2131820695;
			
			public const int mtrl_picker_confirm = 2131820696;
			
			public const int mtrl_picker_date_header_selected = 2131820697;
			
			public const int mtrl_picker_date_header_title = 2131820698;
			
			public const int mtrl_picker_date_header_unselected = 2131820699;
			
			public const int mtrl_picker_day_of_week_column_header = 2131820700;
			
			public const int mtrl_picker_invalid_format = 2131820701;
			
			public const int mtrl_picker_invalid_format_example = 2131820702;
			
			public const int mtrl_picker_invalid_format_use = 2131820703;
			
			public const int mtrl_picker_invalid_range = 2131820704;
			
			public const int mtrl_picker_navigate_to_year_description = 2131820705;
			
			public const int mtrl_picker_out_of_range = 2131820706;
			
			public const int mtrl_picker_range_header_only_end_selected = 2131820707;
			
			public const int mtrl_picker_range_header_only_start_selected = 2131820708;
			
			public const int mtrl_picker_range_header_selected = 2131820709;
			
			public const int mtrl_picker_range_header_title = 2131820710;
			
			public const int mtrl_picker_range_header_unselected = 2131820711;
			
			public const int mtrl_picker_save = 2131820712;
			
			public const int mtrl_picker_text_input_date_hint = 2131820713;
			
			public const int mtrl_picker_text_input_date_range_end_hint = 2131820714;
			
			public const int mtrl_picker_text_input_date_range_start_hint = 2131820715;
			
			public const int mtrl_picker_text_input_day_abbr = 2131820716;
			
			public const int mtrl_picker_text_input_month_abbr = 2131820717;
			
			public const int mtrl_picker_text_input_year_abbr = 2131820718;
			
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131820719;
			
			public const int mtrl_picker_toggle_to_day_selection = 2131820720;
			
			public const int mtrl_picker_toggle_to_text_input_mode = 2131820721;
			
			public const int mtrl_picker_toggle_to_year_selection = 2131820722;
			
			public const int mtrl_switch_thumb_group_name = 2131820723;
			
			public const int mtrl_switch_thumb_path_checked = 2131820724;
			
			public const int mtrl_switch_thumb_path_morphing = 2131820725;
			
			public const int mtrl_switch_thumb_path_name = 2131820726;
			
			public const int mtrl_switch_thumb_path_pressed = 2131820727;
			
			public const int mtrl_switch_thumb_path_unchecked = 2131820728;
			
			public const int mtrl_switch_track_decoration_path = 2131820729;
			
			public const int mtrl_switch_track_path = 2131820730;
			
			public const int mtrl_timepicker_cancel = 2131820731;
			
			public const int mtrl_timepicker_confirm = 2131820732;
			
			public const int n_socio = 2131820733;
			
			public const int n_tessera_federazione = 2131820734;
			
			public const int navigation_drawer_close = 2131820735;
			
			public const int navigation_drawer_open = 2131820736;
			
			public const int news = 2131820737;
			
			public const int next = 2131820738;
			
			public const int numero_telefono = 2131820739;
			
			public const int orari_corsi = 2131820740;
			
			public const int orari_reception = 2131820741;
			
			public const int password_toggle_content_description = 2131820742;
			
			public const int path_password_eye = 2131820743;
			
			public const int path_password_eye_mask_strike_through = 2131820744;
			
			public const int path_password_eye_mask_visible = 2131820745;
			
			public const int path_password_strike_through = 2131820746;
			
			public const int prenotazioni = 2131820747;
			
			public const int prenotazioni_e_sospensioni = 2131820748;
			
			public const int presenze = 2131820749;
			
			public const int previous = 2131820750;
			
			public const int programma_acquafitness = 2131820751;
			
			public const int programma_fedelt = 2131820752;
			
			public const int project_id = 2131820753;
			
			public const int promozioni = 2131820754;
			
			public const int promozioni_e_convenzioni = 2131820755;
			
			public const int rate = 2131820756;
			
			public const int rate_pag = 2131820757;
			
			public const int regali = 2131820758;
			
			public const int regolamenti = 2131820759;
			
			public const int scadenza_certificato = 2131820760;
			
			public const int search_menu_title = 2131820761;
			
			public const int sito = 2131820762;
			
			public const int sospendi_abb = 2131820763;
			
			public const int status_bar_notification_info_overflow = 2131820764;
			
			public const int utente = 2131820765;
			
			public const int via = 2131820766;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
