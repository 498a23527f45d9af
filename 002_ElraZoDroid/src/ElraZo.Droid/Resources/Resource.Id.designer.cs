#pragma warning disable 1591

namespace ElraZo.Droid {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			public const int Abbonamenti = 2131296257;
			
			public const int abbonamenti = 2131296283;
			
			public const int abbonamenti_spinner = 2131296284;
			
			public const int abbonamenti_textView = 2131296285;
			
			public const int abbonamento = 2131296286;
			
			public const int accedi = 2131296287;
			
			public const int accedi_New_login = 2131296288;
			
			public const int accelerate = 2131296289;
			
			public const int accessibility_action_clickable_span = 2131296290;
			
			public const int accessibility_custom_action_0 = 2131296291;
			
			public const int accessibility_custom_action_1 = 2131296292;
			
			public const int accessibility_custom_action_10 = 2131296293;
			
			public const int accessibility_custom_action_11 = 2131296294;
			
			public const int accessibility_custom_action_12 = 2131296295;
			
			public const int accessibility_custom_action_13 = 2131296296;
			
			public const int accessibility_custom_action_14 = 2131296297;
			
			public const int accessibility_custom_action_15 = 2131296298;
			
			public const int accessibility_custom_action_16 = 2131296299;
			
			public const int accessibility_custom_action_17 = 2131296300;
			
			public const int accessibility_custom_action_18 = 2131296301;
			
			public const int accessibility_custom_action_19 = 2131296302;
			
			public const int accessibility_custom_action_2 = 2131296303;
			
			public const int accessibility_custom_action_20 = 2131296304;
			
			public const int accessibility_custom_action_21 = 2131296305;
			
			public const int accessibility_custom_action_22 = 2131296306;
			
			public const int accessibility_custom_action_23 = 2131296307;
			
			public const int accessibility_custom_action_24 = 2131296308;
			
			public const int accessibility_custom_action_25 = 2131296309;
			
			public const int accessibility_custom_action_26 = 2131296310;
			
			public const int accessibility_custom_action_27 = 2131296311;
			
			public const int accessibility_custom_action_28 = 2131296312;
			
			public const int accessibility_custom_action_29 = 2131296313;
			
			public const int accessibility_custom_action_3 = 2131296314;
			
			public const int accessibility_custom_action_30 = 2131296315;
			
			public const int accessibility_custom_action_31 = 2131296316;
			
			public const int accessibility_custom_action_4 = 2131296317;
			
			public const int accessibility_custom_action_5 = 2131296318;
			
			public const int accessibility_custom_action_6 = 2131296319;
			
			public const int accessibility_custom_action_7 = 2131296320;
			
			public const int accessibility_custom_action_8 = 2131296321;
			
			public const int accessibility_custom_action_9 = 2131296322;
			
			public const int acquafitness = 2131296323;
			
			public const int acquistiWeb = 2131296324;
			
			public const int action0 = 2131296325;
			
			public const int actionDown = 2131296326;
			
			public const int actionDownUp = 2131296327;
			
			public const int actionUp = 2131296328;
			
			public const int action_bar = 2131296329;
			
			public const int action_bar_activity_content = 2131296330;
			
			public const int action_bar_container = 2131296331;
			
			public const int action_bar_root = 2131296332;
			
			public const int action_bar_spinner = 2131296333;
			
			public const int action_bar_subtitle = 2131296334;
			
			public const int action_bar_title = 2131296335;
			
			public const int action_container = 2131296336;
			
			public const int action_context_bar = 2131296337;
			
			public const int action_divider = 2131296338;
			
			public const int action_image = 2131296339;
			
			public const int action_menu_divider = 2131296340;
			
			public const int action_menu_presenter = 2131296341;
			
			public const int action_mode_bar = 2131296342;
			
			public const int action_mode_bar_stub = 2131296343;
			
			public const int action_mode_close_button = 2131296344;
			
			public const int action_text = 2131296345;
			
			public const int actions = 2131296346;
			
			public const int activity_chooser_view_content = 2131296347;
			
			public const int add = 2131296348;
			
			public const int adjust_height = 2131296349;
			
			public const int adjust_width = 2131296350;
			
			public const int al = 2131296351;
			
			public const int alertTitle = 2131296352;
			
			public const int alignBounds = 2131296353;
			
			public const int aligned = 2131296355;
			
			public const int alignMargins = 2131296354;
			
			public const int all = 2131296356;
			
			public const int allStates = 2131296357;
			
			public const int ALT = 2131296256;
			
			public const int altro = 2131296358;
			
			public const int always = 2131296359;
			
			public const int amministrazione = 2131296360;
			
			public const int androidx_window_activity_scope = 2131296361;
			
			public const int animateToEnd = 2131296362;
			
			public const int animateToStart = 2131296363;
			
			public const int annullaButton = 2131296364;
			
			public const int antiClockwise = 2131296365;
			
			public const int anticipate = 2131296366;
			
			public const int app_bar = 2131296367;
			
			public const int appbar = 2131296368;
			
			public const int arc = 2131296369;
			
			public const int areaUtente = 2131296370;
			
			public const int asConfigured = 2131296371;
			
			public const int async = 2131296372;
			
			public const int attivazione = 2131296373;
			
			public const int attive = 2131296374;
			
			public const int auto = 2131296375;
			
			public const int autoComplete = 2131296376;
			
			public const int autoCompleteToEnd = 2131296377;
			
			public const int autoCompleteToStart = 2131296378;
			
			public const int backimg = 2131296379;
			
			public const int barrier = 2131296380;
			
			public const int baseline = 2131296381;
			
			public const int beginOnFirstDraw = 2131296382;
			
			public const int beginning = 2131296383;
			
			public const int bestChoice = 2131296384;
			
			public const int blocking = 2131296385;
			
			public const int Borsellini = 2131296260;
			
			public const int borsellini = 2131296386;
			
			public const int bottom = 2131296387;
			
			public const int BOTTOM_END = 2131296258;
			
			public const int BOTTOM_START = 2131296259;
			
			public const int bounce = 2131296388;
			
			public const int bounceBoth = 2131296389;
			
			public const int bounceEnd = 2131296390;
			
			public const int bounceStart = 2131296391;
			
			public const int buttonPanel = 2131296392;
			
			public const int cache_measures = 2131296393;
			
			public const int calendarView = 2131296394;
			
			public const int calendar_text = 2131296395;
			
			public const int callMeasure = 2131296396;
			
			public const int cambiaMembro = 2131296397;
			
			public const int cancel_New_login = 2131296398;
			
			public const int cancel_action = 2131296399;
			
			public const int cancel_button = 2131296400;
			
			public const int carryVelocity = 2131296401;
			
			public const int categorie = 2131296402;
			
			public const int causale = 2131296403;
			
			public const int cell = 2131296404;
			
			public const int center = 2131296405;
			
			public const int centerCrop = 2131296406;
			
			public const int centerInside = 2131296407;
			
			public const int center_horizontal = 2131296408;
			
			public const int center_vertical = 2131296409;
			
			public const int chain = 2131296410;
			
			public const int chain2 = 2131296411;
			
			public const int chains = 2131296412;
			
			public const int check = 2131296413;
			
			public const int checkbox = 2131296414;
			
			public const int @checked = 2131296415;
			
			public const int chronometer = 2131296416;
			
			public const int circle_center = 2131296417;
			
			public const int clear_text = 2131296418;
			
			public const int click = 2131296419;
			
			public const int clienti_layout = 2131296420;
			
			public const int clip_horizontal = 2131296421;
			
			public const int clip_vertical = 2131296422;
			
			public const int clockwise = 2131296423;
			
			public const int closest = 2131296424;
			
			public const int codice_omaggio = 2131296425;
			
			public const int Cognome = 2131296262;
			
			public const int collapseActionView = 2131296426;
			
			public const int compress = 2131296427;
			
			public const int confirm_button = 2131296428;
			
			public const int constraint = 2131296429;
			
			public const int container = 2131296430;
			
			public const int content = 2131296432;
			
			public const int contatti = 2131296431;
			
			public const int contentPanel = 2131296433;
			
			public const int contiguous = 2131296434;
			
			public const int continuousVelocity = 2131296435;
			
			public const int convenzionati = 2131296436;
			
			public const int convenzioni = 2131296437;
			
			public const int coordinator = 2131296438;
			
			public const int corsi = 2131296439;
			
			public const int cos = 2131296440;
			
			public const int counterclockwise = 2131296441;
			
			public const int cradle = 2131296442;
			
			public const int CTRL = 2131296261;
			
			public const int currentState = 2131296443;
			
			public const int custom = 2131296444;
			
			public const int customPanel = 2131296445;
			
			public const int cut = 2131296446;
			
			public const int dal = 2131296447;
			
			public const int dark = 2131296448;
			
			public const int data = 2131296449;
			
			public const int dataAbbonamento = 2131296450;
			
			public const int dataFineAbb = 2131296451;
			
			public const int dataFineOrigine = 2131296452;
			
			public const int dataInizioAbb = 2131296453;
			
			public const int date_picker_actions = 2131296454;
			
			public const int decelerate = 2131296455;
			
			public const int decelerateAndComplete = 2131296456;
			
			public const int decor_content_parent = 2131296457;
			
			public const int default_activity_button = 2131296459;
			
			public const int decorated_disabled = 2131296458;
			
			public const int defaults = 2131296460;
			
			public const int deltaRelative = 2131296461;
			
			public const int dependency_ordering = 2131296462;
			
			public const int descrizione = 2131296463;
			
			public const int design_bottom_sheet = 2131296464;
			
			public const int design_menu_item_action_area = 2131296465;
			
			public const int design_menu_item_action_area_stub = 2131296466;
			
			public const int design_menu_item_text = 2131296467;
			
			public const int design_navigation_view = 2131296468;
			
			public const int detail_image = 2131296469;
			
			public const int detail_toolbar = 2131296470;
			
			public const int dialog_button = 2131296471;
			
			public const int dimensions = 2131296472;
			
			public const int direct = 2131296473;
			
			public const int disableHome = 2131296474;
			
			public const int disableIntraAutoTransition = 2131296475;
			
			public const int disablePostScroll = 2131296476;
			
			public const int disableScroll = 2131296477;
			
			public const int disjoint = 2131296478;
			
			public const int divider = 2131296479;
			
			public const int Documenti = 2131296263;
			
			public const int documenti = 2131296480;
			
			public const int domenica = 2131296481;
			
			public const int domenicaorario = 2131296482;
			
			public const int dovuto = 2131296483;
			
			public const int dragAnticlockwise = 2131296484;
			
			public const int dragClockwise = 2131296485;
			
			public const int dragDown = 2131296486;
			
			public const int dragEnd = 2131296487;
			
			public const int dragLeft = 2131296488;
			
			public const int dragRight = 2131296489;
			
			public const int dragStart = 2131296490;
			
			public const int dragUp = 2131296491;
			
			public const int drawer_layout = 2131296492;
			
			public const int dropdown_menu = 2131296493;
			
			public const int easeIn = 2131296494;
			
			public const int easeInOut = 2131296495;
			
			public const int easeOut = 2131296496;
			
			public const int east = 2131296497;
			
			public const int edit_query = 2131296498;
			
			public const int elastic = 2131296499;
			
			public const int elimina = 2131296500;
			
			public const int email = 2131296501;
			
			public const int embed = 2131296502;
			
			public const int end = 2131296503;
			
			public const int endToStart = 2131296504;
			
			public const int end_padder = 2131296505;
			
			public const int enterAlways = 2131296506;
			
			public const int enterAlwaysCollapsed = 2131296507;
			
			public const int exitUntilCollapsed = 2131296508;
			
			public const int expand_activities_button = 2131296509;
			
			public const int expanded_menu = 2131296510;
			
			public const int facebook = 2131296511;
			
			public const int fade = 2131296512;
			
			public const int faq = 2131296513;
			
			public const int fedelta = 2131296514;
			
			public const int Fedelta = 2131296265;
			
			public const int fill = 2131296515;
			
			public const int fill_horizontal = 2131296516;
			
			public const int fill_vertical = 2131296517;
			
			public const int filled = 2131296518;
			
			public const int fitCenter = 2131296519;
			
			public const int fitEnd = 2131296520;
			
			public const int fitStart = 2131296521;
			
			public const int fitToContents = 2131296522;
			
			public const int fitXY = 2131296523;
			
			public const int @fixed = 2131296524;
			
			public const int flickr = 2131296525;
			
			public const int flip = 2131296526;
			
			public const int floating = 2131296527;
			
			public const int forever = 2131296528;
			
			public const int fragment_container_view_tag = 2131296529;
			
			public const int friday = 2131296530;
			
			public const int frost = 2131296531;
			
			public const int fullscreen_header = 2131296532;
			
			public const int FUNCTION = 2131296264;
			
			public const int gallery = 2131296533;
			
			public const int gettoni = 2131296534;
			
			public const int ghost_view = 2131296535;
			
			public const int ghost_view_holder = 2131296536;
			
			public const int giorniSospensione = 2131296537;
			
			public const int giorniSospesi = 2131296538;
			
			public const int giorniText = 2131296539;
			
			public const int giorniText2 = 2131296540;
			
			public const int giorno = 2131296541;
			
			public const int giovedi = 2131296542;
			
			public const int giovediorario = 2131296543;
			
			public const int gone = 2131296544;
			
			public const int graph = 2131296545;
			
			public const int graph_wrap = 2131296546;
			
			public const int group_divider = 2131296547;
			
			public const int grouping = 2131296548;
			
			public const int groups = 2131296549;
			
			public const int guideline = 2131296550;
			
			public const int header = 2131296551;
			
			public const int headerMenu = 2131296552;
			
			public const int headerText = 2131296553;
			
			public const int header_title = 2131296554;
			
			public const int hideable = 2131296555;
			
			public const int home = 2131296556;
			
			public const int homeAsUp = 2131296557;
			
			public const int honorRequest = 2131296558;
			
			public const int horizontal = 2131296559;
			
			public const int horizontal_only = 2131296560;
			
			public const int hybrid = 2131296561;
			
			public const int icon = 2131296562;
			
			public const int icon_group = 2131296563;
			
			public const int icon_only = 2131296564;
			
			public const int ifRoom = 2131296565;
			
			public const int ignore = 2131296566;
			
			public const int ignoreRequest = 2131296567;
			
			public const int image = 2131296568;
			
			public const int imageViewCell = 2131296569;
			
			public const int image_New_login = 2131296570;
			
			public const int immediateStop = 2131296571;
			
			public const int importo = 2131296572;
			
			public const int included = 2131296573;
			
			public const int indeterminate = 2131296574;
			
			public const int info = 2131296575;
			
			public const int infoCorsi = 2131296576;
			
			public const int infoInterne = 2131296577;
			
			public const int input_email_psw = 2131296578;
			
			public const int input_layout_email_psw = 2131296579;
			
			public const int input_layout_password = 2131296580;
			
			public const int input_layout_password_New_login = 2131296581;
			
			public const int input_layout_phone_psw = 2131296582;
			
			public const int input_layout_user_psw = 2131296583;
			
			public const int input_layout_username = 2131296584;
			
			public const int input_layout_username_New_login = 2131296585;
			
			public const int input_password = 2131296586;
			
			public const int input_password_New_login = 2131296587;
			
			public const int input_phone_psw = 2131296588;
			
			public const int input_user_psw = 2131296589;
			
			public const int input_username = 2131296590;
			
			public const int inserire = 2131296591;
			
			public const int invisible = 2131296592;
			
			public const int inward = 2131296593;
			
			public const int iscritti = 2131296594;
			
			public const int iscritto = 2131296595;
			
			public const int istruttore = 2131296596;
			
			public const int istruttori = 2131296597;
			
			public const int italic = 2131296598;
			
			public const int item_touch_helper_previous_elevation = 2131296599;
			
			public const int jumpToEnd = 2131296600;
			
			public const int jumpToStart = 2131296601;
			
			public const int label_recovery_psw = 2131296602;
			
			public const int label_remember_password_New_login = 2131296603;
			
			public const int label_remember_password_login = 2131296604;
			
			public const int label_username_New_login = 2131296605;
			
			public const int labeled = 2131296606;
			
			public const int layout = 2131296607;
			
			public const int left = 2131296608;
			
			public const int leftToRight = 2131296609;
			
			public const int legacy = 2131296610;
			
			public const int lezioni = 2131296611;
			
			public const int light = 2131296612;
			
			public const int line = 2131296613;
			
			public const int line1 = 2131296614;
			
			public const int line3 = 2131296615;
			
			public const int linear = 2131296616;
			
			public const int listMode = 2131296617;
			
			public const int list_item = 2131296618;
			
			public const int lista = 2131296619;
			
			public const int locale = 2131296620;
			
			public const int login = 2131296621;
			
			public const int logo = 2131296622;
			
			public const int logout = 2131296623;
			
			public const int ltr = 2131296624;
			
			public const int lunedi = 2131296625;
			
			public const int lunediorario = 2131296626;
			
			public const int main_content = 2131296627;
			
			public const int marquee = 2131296628;
			
			public const int martedi = 2131296629;
			
			public const int martediorario = 2131296630;
			
			public const int masked = 2131296631;
			
			public const int match_constraint = 2131296632;
			
			public const int match_parent = 2131296633;
			
			public const int material_clock_display = 2131296634;
			
			public const int material_clock_face = 2131296635;
			
			public const int material_clock_hand = 2131296636;
			
			public const int material_clock_period_am_button = 2131296637;
			
			public const int material_clock_period_pm_button = 2131296638;
			
			public const int material_clock_period_toggle = 2131296639;
			
			public const int material_hour_text_input = 2131296640;
			
			public const int material_hour_tv = 2131296641;
			
			public const int material_label = 2131296642;
			
			public const int material_minute_text_input = 2131296643;
			
			public const int material_minute_tv = 2131296644;
			
			public const int material_textinput_timepicker = 2131296645;
			
			public const int material_timepicker_cancel_button = 2131296646;
			
			public const int material_timepicker_container = 2131296647;
			
			public const int material_timepicker_mode_button = 2131296648;
			
			public const int material_timepicker_ok_button = 2131296649;
			
			public const int material_timepicker_view = 2131296650;
			
			public const int material_value_index = 2131296651;
			
			public const int matrix = 2131296652;
			
			public const int mcv_pager = 2131296653;
			
			public const int media_actions = 2131296654;
			
			public const int media_controller_compat_view_tag = 2131296655;
			
			public const int Membro = 2131296267;
			
			public const int membroTipo = 2131296656;
			
			public const int mercoledi = 2131296657;
			
			public const int mercolediorario = 2131296658;
			
			public const int message = 2131296659;
			
			public const int META = 2131296266;
			
			public const int middle = 2131296660;
			
			public const int mini = 2131296661;
			
			public const int monday = 2131296662;
			
			public const int month = 2131296663;
			
			public const int month_grid = 2131296664;
			
			public const int month_navigation_bar = 2131296665;
			
			public const int month_navigation_fragment_toggle = 2131296666;
			
			public const int month_navigation_next = 2131296667;
			
			public const int month_navigation_previous = 2131296668;
			
			public const int month_title = 2131296669;
			
			public const int motion_base = 2131296670;
			
			public const int mtrl_anchor_parent = 2131296671;
			
			public const int mtrl_calendar_day_selector_frame = 2131296672;
			
			public const int mtrl_calendar_days_of_week = 2131296673;
			
			public const int mtrl_calendar_frame = 2131296674;
			
			public const int mtrl_calendar_main_pane = 2131296675;
			
			public const int mtrl_calendar_months = 2131296676;
			
			public const int mtrl_calendar_selection_frame = 2131296677;
			
			public const int mtrl_calendar_text_input_frame = 2131296678;
			
			public const int mtrl_calendar_year_selector_frame = 2131296679;
			
			public const int mtrl_card_checked_layer_id = 2131296680;
			
			public const int mtrl_child_content_container = 2131296681;
			
			public const int mtrl_internal_children_alpha_tag = 2131296682;
			
			public const int mtrl_motion_snapshot_view = 2131296683;
			
			public const int mtrl_picker_fullscreen = 2131296684;
			
			public const int mtrl_picker_header = 2131296685;
			
			public const int mtrl_picker_header_selection_text = 2131296686;
			
			public const int mtrl_picker_header_title_and_selection = 2131296687;
			
			public const int mtrl_picker_header_toggle = 2131296688;
			
			public const int mtrl_picker_text_input_date = 2131296689;
			
			public const int mtrl_picker_text_input_range_end = 2131296690;
			
			public const int mtrl_picker_text_input_range_start = 2131296691;
			
			public const int mtrl_picker_title_text = 2131296692;
			
			public const int mtrl_view_tag_bottom_padding = 2131296693;
			
			public const int multiply = 2131296694;
			
			public const int nav_view = 2131296695;
			
			public const int navigation_bar_item_active_indicator_view = 2131296696;
			
			public const int navigation_bar_item_icon_container = 2131296697;
			
			public const int navigation_bar_item_icon_view = 2131296698;
			
			public const int navigation_bar_item_labels_group = 2131296699;
			
			public const int navigation_bar_item_large_label_view = 2131296700;
			
			public const int navigation_bar_item_small_label_view = 2131296701;
			
			public const int navigation_header_container = 2131296702;
			
			public const int dalviren = 2131296703;
			
			public const int nested = 2131296704;
			
			public const int never = 2131296705;
			
			public const int neverCompleteToEnd = 2131296706;
			
			public const int neverCompleteToStart = 2131296707;
			
			public const int noScroll = 2131296708;
			
			public const int noState = 2131296709;
			
			public const int nome = 2131296710;
			
			public const int Nome = 2131296269;
			
			public const int nomeAbbonamento = 2131296711;
			
			public const int none = 2131296712;
			
			public const int normal = 2131296713;
			
			public const int north = 2131296714;
			
			public const int NO_DEBUG = 2131296268;
			
			public const int notification_background = 2131296715;
			
			public const int notification_main_column = 2131296716;
			
			public const int notification_main_column_container = 2131296717;
			
			public const int notifiche = 2131296718;
			
			public const int NumeroTessera = 2131296270;
			
			public const int nuovaDataText = 2131296719;
			
			public const int NuovaPrenotazione = 2131296271;
			
			public const int off = 2131296720;
			
			public const int omaggi = 2131296721;
			
			public const int on = 2131296722;
			
			public const int onInterceptTouchReturnSwipe = 2131296723;
			
			public const int ora = 2131296724;
			
			public const int orariCorsi = 2131296725;
			
			public const int orarioCorsi = 2131296726;
			
			public const int orarioReception = 2131296727;
			
			public const int other_months = 2131296728;
			
			public const int out_of_range = 2131296729;
			
			public const int outline = 2131296730;
			
			public const int outward = 2131296731;
			
			public const int overshoot = 2131296732;
			
			public const int packed = 2131296733;
			
			public const int pagamento = 2131296734;
			
			public const int parallax = 2131296735;
			
			public const int parent = 2131296736;
			
			public const int parentPanel = 2131296737;
			
			public const int parentRelative = 2131296738;
			
			public const int parent_matrix = 2131296739;
			
			public const int password_toggle = 2131296740;
			
			public const int path = 2131296741;
			
			public const int pathRelative = 2131296742;
			
			public const int peekHeight = 2131296743;
			
			public const int percent = 2131296744;
			
			public const int pin = 2131296745;
			
			public const int position = 2131296746;
			
			public const int posizione = 2131296747;
			
			public const int postLayout = 2131296748;
			
			public const int Prenotazioni = 2131296272;
			
			public const int prenotazioni = 2131296749;
			
			public const int presenze = 2131296750;
			
			public const int presenze_online_cloud_layout = 2131296751;
			
			public const int pressed = 2131296752;
			
			public const int profiloUtente = 2131296753;
			
			public const int programmaacqua = 2131296754;
			
			public const int progress_circular = 2131296755;
			
			public const int progress_horizontal = 2131296756;
			
			public const int promozioni = 2131296757;
			
			public const int promozionicorso = 2131296758;
			
			public const int radio = 2131296759;
			
			public const int rate = 2131296760;
			
			public const int Rate = 2131296273;
			
			public const int RateImage = 2131296274;
			
			public const int rate_dot = 2131296761;
			
			public const int ratio = 2131296762;
			
			public const int reception = 2131296763;
			
			public const int recovery_psw = 2131296764;
			
			public const int rectangles = 2131296765;
			
			public const int regali = 2131296766;
			
			public const int regolamenti = 2131296767;
			
			public const int regolamento = 2131296768;
			
			public const int reload = 2131296769;
			
			public const int remove = 2131296770;
			
			public const int reverseSawtooth = 2131296771;
			
			public const int right = 2131296772;
			
			public const int rightToLeft = 2131296773;
			
			public const int right_icon = 2131296774;
			
			public const int right_side = 2131296775;
			
			public const int rounded = 2131296776;
			
			public const int row_index_key = 2131296777;
			
			public const int rtl = 2131296778;
			
			public const int sabato = 2131296779;
			
			public const int sabatoorario = 2131296780;
			
			public const int saldo = 2131296781;
			
			public const int satellite = 2131296782;
			
			public const int saturday = 2131296783;
			
			public const int save_non_transition_alpha = 2131296784;
			
			public const int save_overlay_view = 2131296785;
			
			public const int sawtooth = 2131296786;
			
			public const int ScadenzaCertificato = 2131296280;
			
			public const int scadute = 2131296787;
			
			public const int scale = 2131296788;
			
			public const int screen = 2131296789;
			
			public const int scroll = 2131296790;
			
			public const int scrollIndicatorDown = 2131296791;
			
			public const int scrollIndicatorUp = 2131296792;
			
			public const int scrollView = 2131296793;
			
			public const int scrollable = 2131296794;
			
			public const int search = 2131296795;
			
			public const int search_badge = 2131296796;
			
			public const int search_bar = 2131296797;
			
			public const int search_button = 2131296798;
			
			public const int search_close_btn = 2131296799;
			
			public const int search_edit_frame = 2131296800;
			
			public const int search_go_btn = 2131296801;
			
			public const int search_mag_icon = 2131296802;
			
			public const int search_plate = 2131296803;
			
			public const int search_src_text = 2131296804;
			
			public const int search_voice_btn = 2131296805;
			
			public const int select = 2131296806;
			
			public const int select_dialog_listview = 2131296807;
			
			public const int selected = 2131296808;
			
			public const int selection_type = 2131296809;
			
			public const int servizi = 2131296810;
			
			public const int sharedValueSet = 2131296811;
			
			public const int sharedValueUnset = 2131296812;
			
			public const int SHIFT = 2131296275;
			
			public const int shortcut = 2131296813;
			
			public const int showCustom = 2131296814;
			
			public const int showHome = 2131296815;
			
			public const int showTitle = 2131296816;
			
			public const int SHOW_ALL = 2131296276;
			
			public const int SHOW_PATH = 2131296277;
			
			public const int SHOW_PROGRESS = 2131296278;
			
			public const int siButton = 2131296817;
			
			public const int sin = 2131296818;
			
			public const int sito = 2131296819;
			
			public const int skipCollapsed = 2131296820;
			
			public const int skipped = 2131296821;
			
			public const int slide = 2131296822;
			
			public const int snackbar_action = 2131296823;
			
			public const int snackbar_text = 2131296824;
			
			public const int snap = 2131296825;
			
			public const int snapMargins = 2131296826;
			
			public const int sosp_abbonamento = 2131296827;
			
			public const int sospendiAbb = 2131296828;
			
			public const int south = 2131296829;
			
			public const int spacer = 2131296830;
			
			public const int special_effects_controller_view_tag = 2131296831;
			
			public const int spinnerText = 2131296832;
			
			public const int splash = 2131296833;
			
			public const int spline = 2131296834;
			
			public const int split_action_bar = 2131296835;
			
			public const int spread = 2131296836;
			
			public const int spread_inside = 2131296837;
			
			public const int spring = 2131296838;
			
			public const int square = 2131296839;
			
			public const int src_atop = 2131296840;
			
			public const int src_in = 2131296841;
			
			public const int src_over = 2131296842;
			
			public const int standard = 2131296843;
			
			public const int start = 2131296844;
			
			public const int startHorizontal = 2131296845;
			
			public const int startToEnd = 2131296846;
			
			public const int startVertical = 2131296847;
			
			public const int staticLayout = 2131296848;
			
			public const int staticPostLayout = 2131296849;
			
			public const int stato = 2131296850;
			
			public const int status_bar_latest_event_content = 2131296851;
			
			public const int stop = 2131296852;
			
			public const int stretch = 2131296853;
			
			public const int submenuarrow = 2131296854;
			
			public const int submit_area = 2131296855;
			
			public const int sunday = 2131296856;
			
			public const int supportScrollUp = 2131296857;
			
			public const int SYM = 2131296279;
			
			public const int tabMode = 2131296858;
			
			public const int tabs = 2131296859;
			
			public const int tag_accessibility_actions = 2131296860;
			
			public const int tag_accessibility_clickable_spans = 2131296861;
			
			public const int tag_accessibility_heading = 2131296862;
			
			public const int tag_accessibility_pane_title = 2131296863;
			
			public const int tag_on_apply_window_listener = 2131296864;
			
			public const int tag_on_receive_content_listener = 2131296865;
			
			public const int tag_on_receive_content_mime_types = 2131296866;
			
			public const int tag_screen_reader_focusable = 2131296867;
			
			public const int tag_state_description = 2131296868;
			
			public const int tag_transition_group = 2131296869;
			
			public const int tag_unhandled_key_event_manager = 2131296870;
			
			public const int tag_unhandled_key_listeners = 2131296871;
			
			public const int tag_window_insets_animation_callback = 2131296872;
			
			public const int telefono = 2131296873;
			
			public const int terrain = 2131296874;
			
			public const int text = 2131296875;
			
			public const int text2 = 2131296876;
			
			public const int textEnd = 2131296877;
			
			public const int textInputLayoutPassword = 2131296878;
			
			public const int textSpacerNoButtons = 2131296879;
			
			public const int textSpacerNoTitle = 2131296880;
			
			public const int textStart = 2131296881;
			
			public const int textTop = 2131296882;
			
			public const int textView3 = 2131296883;
			
			public const int textView4 = 2131296884;
			
			public const int text_input_end_icon = 2131296885;
			
			public const int text_input_error_icon = 2131296886;
			
			public const int text_input_start_icon = 2131296887;
			
			public const int textinput_counter = 2131296888;
			
			public const int textinput_error = 2131296889;
			
			public const int textinput_helper_text = 2131296890;
			
			public const int textinput_placeholder = 2131296891;
			
			public const int textinput_prefix_text = 2131296892;
			
			public const int textinput_suffix_text = 2131296893;
			
			public const int thursday = 2131296894;
			
			public const int time = 2131296895;
			
			public const int title = 2131296896;
			
			public const int titleDividerNoCustom = 2131296897;
			
			public const int title_template = 2131296898;
			
			public const int toggle = 2131296899;
			
			public const int toolbar = 2131296900;
			
			public const int toolbar_layout = 2131296901;
			
			public const int top = 2131296902;
			
			public const int TOP_END = 2131296281;
			
			public const int TOP_START = 2131296282;
			
			public const int topPanel = 2131296903;
			
			public const int touch_outside = 2131296904;
			
			public const int transitionToEnd = 2131296905;
			
			public const int transitionToStart = 2131296906;
			
			public const int transition_current_scene = 2131296907;
			
			public const int transition_layout_save = 2131296908;
			
			public const int transition_position = 2131296909;
			
			public const int transition_scene_layoutid_cache = 2131296910;
			
			public const int transition_transform = 2131296911;
			
			public const int triangle = 2131296912;
			
			public const int tuesday = 2131296913;
			
			public const int twitter = 2131296914;
			
			public const int @unchecked = 2131296915;
			
			public const int uniform = 2131296916;
			
			public const int unlabeled = 2131296917;
			
			public const int up = 2131296918;
			
			public const int useLogo = 2131296919;
			
			public const int utente = 2131296920;
			
			public const int utilizza_codice = 2131296921;
			
			public const int venerdi = 2131296922;
			
			public const int venerdiorario = 2131296923;
			
			public const int vertical = 2131296924;
			
			public const int vertical_only = 2131296925;
			
			public const int via = 2131296926;
			
			public const int view_offset_helper = 2131296927;
			
			public const int view_transition = 2131296928;
			
			public const int view_tree_lifecycle_owner = 2131296929;
			
			public const int view_tree_on_back_pressed_dispatcher_owner = 2131296930;
			
			public const int view_tree_saved_state_registry_owner = 2131296931;
			
			public const int view_tree_view_model_store_owner = 2131296932;
			
			public const int visible = 2131296933;
			
			public const int visible_removing_fragment_view_tag = 2131296934;
			
			public const int webView = 2131296935;
			
			public const int wednesday = 2131296936;
			
			public const int week = 2131296937;
			
			public const int west = 2131296938;
			
			public const int wide = 2131296939;
			
			public const int withText = 2131296940;
			
			public const int with_icon = 2131296941;
			
			public const int withinBounds = 2131296942;
			
			public const int wrap = 2131296943;
			
			public const int wrap_content = 2131296944;
			
			public const int wrap_content_constrained = 2131296945;
			
			public const int x_left = 2131296946;
			
			public const int x_right = 2131296947;
			
			public const int youtube = 2131296948;
			
			public const int abbonamenti_spinner_nomeAbbonamento = 2131296949;
			
			public const int abbonamentoTextView = 2131296950;
			
			public const int action_chose_rate = 2131296951;
			
			public const int bustaPrezzoHtml = 2131296952;
			
			public const int button1 = 2131296953;
			
			public const int button2 = 2131296954;
			
			public const int button3 = 2131296955;
			
			public const int calendarioView = 2131296956;
			
			public const int cardView_servizi_al = 2131296957;
			
			public const int cardView_servizi_attive = 2131296958;
			
			public const int cardView_servizi_dal = 2131296959;
			
			public const int cardView_servizi_lezioni = 2131296960;
			
			public const int cardView_servizi_nome = 2131296961;
			
			public const int cardView_servizi_rimaste = 2131296962;
			
			public const int cardView_servizi_scadute = 2131296963;
			
			public const int causaleEdittext = 2131296964;
			
			public const int checkImageView = 2131296965;
			
			public const int clientiId = 2131296966;
			
			public const int codiceEdittext = 2131296967;
			
			public const int commentiListView = 2131296968;
			
			public const int corsiRV = 2131296969;
			
			public const int corso = 2131296970;
			
			public const int data_fine_abb = 2131296971;
			
			public const int data_fine_origine_abb = 2131296972;
			
			public const int data_inizio_abb = 2131296973;
			
			public const int dataAbbonamentoText = 2131296974;
			
			public const int dataTextView = 2131296975;
			
			public const int deleteNotification = 2131296976;
			
			public const int divider2 = 2131296977;
			
			public const int editText1 = 2131296978;
			
			public const int giorni = 2131296979;
			
			public const int giorni_spinner = 2131296980;
			
			public const int header_text = 2131296981;
			
			public const int imageView = 2131296982;
			
			public const int Info = 2131296983;
			
			public const int infoInterneId = 2131296984;
			
			public const int iscrittiId = 2131296985;
			
			public const int Istruttori = 2131296986;
			
			public const int lista_prenotazioni = 2131296987;
			
			public const int listaMembri = 2131296988;
			
			public const int listView = 2131296989;
			
			public const int mainContent = 2131296990;
			
			public const int membro_icon = 2131296991;
			
			public const int membro_select = 2131296992;
			
			public const int membro_utente_principale = 2131296993;
			
			public const int nav_abbonamenti = 2131296994;
			
			public const int nav_acquafitness = 2131296995;
			
			public const int nav_acquistai = 2131296996;
			
			public const int nav_altro = 2131296997;
			
			public const int nav_amministrazione = 2131296998;
			
			public const int nav_borsellini = 2131296999;
			
			public const int nav_cambiamembro = 2131297000;
			
			public const int nav_contatti = 2131297001;
			
			public const int nav_convenzioni = 2131297002;
			
			public const int nav_documenti = 2131297003;
			
			public const int nav_faq = 2131297004;
			
			public const int nav_gallery = 2131297005;
			
			public const int nav_gettoni = 2131297006;
			
			public const int nav_istruttori = 2131297007;
			
			public const int nav_login = 2131297008;
			
			public const int nav_logout = 2131297009;
			
			public const int nav_loyalty = 2131297010;
			
			public const int nav_notifiche = 2131297011;
			
			public const int nav_orari = 2131297012;
			
			public const int nav_orari_corsi = 2131297013;
			
			public const int nav_pagaRate = 2131297014;
			
			public const int nav_pagaRateDot = 2131297015;
			
			public const int nav_prenotazioni = 2131297016;
			
			public const int nav_profilo = 2131297017;
			
			public const int nav_promozioni = 2131297018;
			
			public const int nav_reception = 2131297019;
			
			public const int nav_regali = 2131297020;
			
			public const int nav_regolamenti = 2131297021;
			
			public const int nav_sospensioni = 2131297022;
			
			public const int nestedScrollView = 2131297023;
			
			public const int nomeAbbonamentoText = 2131297024;
			
			public const int nomeTextView = 2131297025;
			
			public const int ologo1 = 2131297026;
			
			public const int ologo2 = 2131297027;
			
			public const int ologo3 = 2131297028;
			
			public const int ologo4 = 2131297029;
			
			public const int ologo5 = 2131297030;
			
			public const int ologo6 = 2131297031;
			
			public const int ologo7 = 2131297032;
			
			public const int Orario = 2131297033;
			
			public const int orario = 2131297034;
			
			public const int overflow = 2131297035;
			
			public const int password = 2131297036;
			
			public const int polizza_informazioni = 2131297037;
			
			public const int presenza_online_cloud = 2131297038;
			
			public const int presenzeId = 2131297039;
			
			public const int profilo = 2131297040;
			
			public const int Programma = 2131297041;
			
			public const int Reception = 2131297042;
			
			public const int regali_chosing = 2131297043;
			
			public const int remember_password = 2131297044;
			
			public const int sede = 2131297045;
			
			public const int sfida = 2131297046;
			
			public const int spinner1 = 2131297047;
			
			public const int spinnerCategoria = 2131297048;
			
			public const int spinnerServizi = 2131297049;
			
			public const int spinnerServizio = 2131297050;
			
			public const int texsstato = 2131297051;
			
			public const int text_cognome = 2131297052;
			
			public const int text_membro = 2131297053;
			
			public const int text_nome = 2131297054;
			
			public const int textView2 = 2131297055;
			
			public const int tv_iscritto = 2131297056;
			
			public const int tvDati = 2131297057;
			
			public const int txt_numero_iscritti = 2131297058;
			
			public const int txtdata = 2131297059;
			
			public const int txtistruttore = 2131297060;
			
			public const int txtnome = 2131297061;
			
			public const int txtNomeCognome = 2131297062;
			
			public const int txtorario = 2131297063;
			
			public const int txtPunti = 2131297064;
			
			public const int username = 2131297065;
			
			public const int utenteLabel = 2131297066;
			
			public const int utilizzaButton = 2131297067;
			
			public const int variableIndexLabel = 2131297068;
			
			public const int wv = 2131297069;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Animation {
			
			public const int animation_enter = 2130772009;
			
			public const int animation_leave = 2130772010;
			
			public const int back_in = 2130772011;
			
			public const int back_out = 2130772012;
			
			public const int FadeIn = 2130772013;
			
			public const int FadeOut = 2130772014;
			
			public const int pull_down_in = 2130772015;
			
			public const int pull_down_out = 2130772016;
			
			public const int pull_up_in = 2130772017;
			
			public const int pull_up_out = 2130772018;
			
			public const int push_left_in = 2130772019;
			
			public const int push_left_out = 2130772020;
			
			public const int push_right_in = 2130772021;
			
			public const int push_right_out = 2130772022;
			
			public const int slide_in_right = 2130772023;
			
			public const int Slide_Left_Fade_In = 2130772024;
			
			public const int Slide_Left_Out = 2130772025;
			
			public const int Slide_Out_Left = 2130772026;
			
			public const int slide_out_left = 2130772027;
			
			public const int slide_out_right = 2130772028;
			
			public const int Slide_Right_Fade_In = 2130772029;
			
			public const int SlideInBack = 2130772030;
			
			public const int SlideOutBack = 2130772031;
			
		}
		
		public partial class Color {
			
			public const int Arancio = 2131099648;
			
			public const int colorNoPrenotazione = 2131099649;
			
			public const int colorPrenotato = 2131099650;
			
			public const int colorPrenotazione = 2131099651;
			
			public const int colorPrenotazioneInAttesa = 2131099652;
			
			public const int Red = 2131099653;
			
		}
		
		public partial class Drawable {
			
			public const int calendarabbon = 2131231037;
			
			public const int calendario_abbonamento = 2131231038;
			
			public const int calendario_combinato = 2131231039;
			
			public const int calendario_lista_singola = 2131231040;
			
			public const int calendario_pren_singola = 2131231041;
			
			public const int calendario_sospeso = 2131231042;
			
			public const int calendarsospe = 2131231043;
			
			public const int ELRAZO_LOGO2017570 = 2131231044;
			
			public const int navheader_contatti = 2131231045;
			
			public const int nuovologotondo = 2131231046;
			
			public const int rounded_border_background_white_border = 2131231047;
			
			public const int rounded_border_background_white_border_full = 2131231048;
			
			public const int rounded_border_background_white_border_waiting_list = 2131231049;
			
			public const int selector_task_disabled = 2131231050;
			
			public const int top = 2131231051;
			
		}
		
		public partial class Layout {
			
			public const int AbbonamentoSpinner = 2131493028;
			
			public const int activity_abbonamenti_sospesi = 2131493029;
			
			public const int activity_altro_menu = 2131493031;
			
			public const int activity_card_list = 2131493032;
			
			public const int activity_checkpw = 2131493033;
			
			public const int activity_corsi = 2131493034;
			
			public const int activity_dettaglio_iscritti = 2131493035;
			
			public const int activity_iscritti = 2131493036;
			
			public const int activity_legenda_borsellini = 2131493037;
			
			public const int activity_legenda_iscritti = 2131493038;
			
			public const int activity_listabasic = 2131493039;
			
			public const int activity_news_base = 2131493040;
			
			public const int activity_news_detail = 2131493041;
			
			public const int activity_promozioni_menu = 2131493042;
			
			public const int activity_storico_prenotazioni = 2131493043;
			
			public const int ActivityLegenda2 = 2131493044;
			
			public const int ActivityNuovaPrenotazione = 2131493045;
			
			public const int ActivityOrari = 2131493046;
			
			public const int amministrazione_menu = 2131493047;
			
			public const int BustaPrezzoLayout = 2131493048;
			
			public const int cardview_servizi = 2131493049;
			
			public const int ConvenzioniLayout = 2131493050;
			
			public const int corsimenu_activity = 2131493051;
			
			public const int fragment_sospensioneabbonamento = 2131493052;
			
			public const int gettoniitem = 2131493053;
			
			public const int iscritto_item = 2131493054;
			
			public const int item_abbonamento = 2131493055;
			
			public const int item_borselllino = 2131493056;
			
			public const int item_card_new = 2131493057;
			
			public const int item_iscritto = 2131493058;
			
			public const int item_loyalty = 2131493059;
			
			public const int item_news = 2131493060;
			
			public const int item_news_notifiche = 2131493061;
			
			public const int item_prenotazione_attiva = 2131493062;
			
			public const int item_prenotazione_passata = 2131493063;
			
			public const int lista_clienti_activity = 2131493064;
			
			public const int listview_prenotazioni = 2131493065;
			
			public const int listview_provinciali = 2131493066;
			
			public const int login_activity = 2131493067;
			
			public const int login_layout = 2131493068;
			
			public const int membri_activity = 2131493069;
			
			public const int membri_cardview = 2131493070;
			
			public const int prenotazioni_fragment = 2131493071;
			
			public const int RataListItem = 2131493072;
			
			public const int RegaliLayout = 2131493073;
			
			public const int SospensioneAbbonamentoLayout = 2131493074;
			
		}
		
		public partial class Menu {
			
			public const int actionbar3 = 2131623942;
			
			public const int area_clienti_menu = 2131623943;
			
			public const int informazioni = 2131623944;
			
			public const int LegendaMenu = 2131623945;
			
			public const int menu_refresh = 2131623946;
			
			public const int NotificheMenu = 2131623947;
			
			public const int prenotazioni = 2131623948;
			
			public const int rataDaPagareMenu = 2131623949;
			
		}
	}
}
#pragma warning restore 1591
