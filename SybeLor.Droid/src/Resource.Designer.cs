#pragma warning disable 1591

namespace SybeLor.Droid {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public static void UpdateIdValues() {
			global::Gcm.Client.Resource.String.library_name = global::SybeLor.Droid.Resource.String.library_name;
		}
		
		public class Array {
			
			// aapt resource value: 0x7f070000
			public const int culture_array = 2131165184;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010004
			public const int centered = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int fillColor = 2130771973;
			
			// aapt resource value: 0x7f010007
			public const int orientation = 2130771975;
			
			// aapt resource value: 0x7f010006
			public const int pageColor = 2130771974;
			
			// aapt resource value: 0x7f010008
			public const int radius = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int snap = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int strokeColor = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int strokeWidth = 2130771979;
			
			// aapt resource value: 0x7f010000
			public const int vpiCirclePageIndicatorStyle = 2130771968;
			
			// aapt resource value: 0x7f010002
			public const int vpiTabPageIndicatorStyle = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int vpiTabTextStyle = 2130771971;
			
			// aapt resource value: 0x7f010001
			public const int vpiTitlePageIndicatorStyle = 2130771969;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f050001
			public const int default_circle_indicator_centered = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int default_circle_indicator_snap = 2131034114;
			
			// aapt resource value: 0x7f050000
			public const int ga_reportUncaughtExceptions = 2131034112;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f090000
			public const int default_circle_indicator_fill_color = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int default_circle_indicator_page_color = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int default_circle_indicator_stroke_color = 2131296258;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0a0000
			public const int default_circle_indicator_radius = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int default_circle_indicator_stroke_width = 2131361793;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int Black_Button_active = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int Blue_border_bottom = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int Blue_Button = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int Blue_Button_disabled = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int Blue_Button_normal = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int Blue_Button_textcolor = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int details_blue_down = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int details_blue_up = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int details_down = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int details_up = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int dialog_background = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int element_in_detail_folded_in = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int element_in_detail_folded_out = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int selmetra_background = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int selmetra_background_img = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int SelmetraTabBtn = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int grey_background_rounded = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int Grey_Button = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int Grey_textbox = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int hidden_home = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int home_bg = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int icon_60 = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int icon_enlarge_image = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int icon_measurement_result = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int icon_measurement_result_disabled = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int icon_search_android = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int KnowledgeTabBtn = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int left_arrow_up_indicator = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int Left_drawer_topborder = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int ListItem_border_bottom = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int ListItem_border_bottom_nav = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int ListItem_border_top = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int loading_icon = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int MeasureTabBtn = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int open_menu_closed = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int open_menu_opened = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int search_icon_knowledge = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int search_icon_measurement = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int SettingsTabBtn = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int star_gold = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int star_grey = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int step_last_icon = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int yellow_bg = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int Yellow_Button = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int Yellow_Button_normal = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int Yellow_Button_textcolor = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int ab_dots = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int ab_wifi_callout_bottomline = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int appbar_favorite = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int appbar_favorite_mark = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int btn_drill = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int btn_drill_d = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int dropdown_close = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int dropdown_open = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int ic_drawer = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int icon_lightbulb = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int icon_manual = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int icon_measurement = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int icon_measurements = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int icon_products = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int icon_tips = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int push_icon = 2130837565;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0c005c
			public const int MenuSearch = 2131492956;
			
			// aapt resource value: 0x7f0c002d
			public const int SearchResultsIcon = 2131492909;
			
			// aapt resource value: 0x7f0c002e
			public const int SearchResultsText = 2131492910;
			
			// aapt resource value: 0x7f0c000e
			public const int Text1 = 2131492878;
			
			// aapt resource value: 0x7f0c0049
			public const int aboutfluke_btnBrowse = 2131492937;
			
			// aapt resource value: 0x7f0c0047
			public const int aboutfluke_btnFeedback = 2131492935;
			
			// aapt resource value: 0x7f0c004b
			public const int aboutfluke_btnJobOpportunities = 2131492939;
			
			// aapt resource value: 0x7f0c0045
			public const int aboutfluke_btnSupport = 2131492933;
			
			// aapt resource value: 0x7f0c0042
			public const int aboutfluke_scrollview = 2131492930;
			
			// aapt resource value: 0x7f0c0048
			public const int aboutfluke_txtBrowseTitle = 2131492936;
			
			// aapt resource value: 0x7f0c0046
			public const int aboutfluke_txtFeedbackTitle = 2131492934;
			
			// aapt resource value: 0x7f0c0043
			public const int aboutfluke_txtIntro = 2131492931;
			
			// aapt resource value: 0x7f0c004a
			public const int aboutfluke_txtJobOpportunitiesText = 2131492938;
			
			// aapt resource value: 0x7f0c004d
			public const int aboutfluke_txtMoreInfoContent = 2131492941;
			
			// aapt resource value: 0x7f0c004c
			public const int aboutfluke_txtMoreInfotitle = 2131492940;
			
			// aapt resource value: 0x7f0c0044
			public const int aboutfluke_txtSupportTitle = 2131492932;
			
			// aapt resource value: 0x7f0c0010
			public const int actionBarTitle = 2131492880;
			
			// aapt resource value: 0x7f0c001a
			public const int blockContainer = 2131492890;
			
			// aapt resource value: 0x7f0c0002
			public const int block_image = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int block_pdf_container = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int block_pdf_list = 2131492868;
			
			// aapt resource value: 0x7f0c0008
			public const int block_text = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int block_title = 2131492873;
			
			// aapt resource value: 0x7f0c0005
			public const int btnReadMore = 2131492869;
			
			// aapt resource value: 0x7f0c0011
			public const int content_frame = 2131492881;
			
			// aapt resource value: 0x7f0c0050
			public const int culture_spinner = 2131492944;
			
			// aapt resource value: 0x7f0c0017
			public const int drawer_layout = 2131492887;
			
			// aapt resource value: 0x7f0c0000
			public const int horizontal = 2131492864;
			
			// aapt resource value: 0x7f0c001d
			public const int iconNav = 2131492893;
			
			// aapt resource value: 0x7f0c0015
			public const int imageView1 = 2131492885;
			
			// aapt resource value: 0x7f0c005a
			public const int imgWithZoom = 2131492954;
			
			// aapt resource value: 0x7f0c001c
			public const int indicator = 2131492892;
			
			// aapt resource value: 0x7f0c005b
			public const int last_step = 2131492955;
			
			// aapt resource value: 0x7f0c0018
			public const int left_drawer = 2131492888;
			
			// aapt resource value: 0x7f0c0014
			public const int loading = 2131492884;
			
			// aapt resource value: 0x7f0c0016
			public const int loading_txtLoadingScreenText = 2131492886;
			
			// aapt resource value: 0x7f0c000f
			public const int markAsFavoriteButton = 2131492879;
			
			// aapt resource value: 0x7f0c001f
			public const int overlay = 2131492895;
			
			// aapt resource value: 0x7f0c0025
			public const int overlay_agreement_chkbox = 2131492901;
			
			// aapt resource value: 0x7f0c0024
			public const int overlay_agreement_container = 2131492900;
			
			// aapt resource value: 0x7f0c0026
			public const int overlay_agreement_info = 2131492902;
			
			// aapt resource value: 0x7f0c0021
			public const int overlay_content = 2131492897;
			
			// aapt resource value: 0x7f0c0027
			public const int overlay_continue_btn = 2131492903;
			
			// aapt resource value: 0x7f0c0023
			public const int overlay_privacy_btn = 2131492899;
			
			// aapt resource value: 0x7f0c0022
			public const int overlay_terms_of_use_btn = 2131492898;
			
			// aapt resource value: 0x7f0c0020
			public const int overlay_title = 2131492896;
			
			// aapt resource value: 0x7f0c002c
			public const int pdf_btnCancel = 2131492908;
			
			// aapt resource value: 0x7f0c002b
			public const int pdf_btnEmail = 2131492907;
			
			// aapt resource value: 0x7f0c002a
			public const int pdf_buttonView = 2131492906;
			
			// aapt resource value: 0x7f0c0028
			public const int pdf_message = 2131492904;
			
			// aapt resource value: 0x7f0c000a
			public const int relativeLayout1 = 2131492874;
			
			// aapt resource value: 0x7f0c0006
			public const int result_text = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int result_value = 2131492871;
			
			// aapt resource value: 0x7f0c0012
			public const int rowCount = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int rowTitle = 2131492883;
			
			// aapt resource value: 0x7f0c0019
			public const int scrollViewBlocks = 2131492889;
			
			// aapt resource value: 0x7f0c004e
			public const int settings_scrollView = 2131492942;
			
			// aapt resource value: 0x7f0c0059
			public const int settings_subscribe_btn = 2131492953;
			
			// aapt resource value: 0x7f0c0056
			public const int settings_subscribe_checkandtext = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int settings_subscribe_chkbox = 2131492951;
			
			// aapt resource value: 0x7f0c0051
			public const int settings_txtculture_content = 2131492945;
			
			// aapt resource value: 0x7f0c004f
			public const int settings_txtculture_title = 2131492943;
			
			// aapt resource value: 0x7f0c0054
			public const int settings_txtemail_content = 2131492948;
			
			// aapt resource value: 0x7f0c0052
			public const int settings_txtemail_title = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int settings_txtfield_email = 2131492947;
			
			// aapt resource value: 0x7f0c0058
			public const int settings_txtsubscribe_info = 2131492952;
			
			// aapt resource value: 0x7f0c0055
			public const int settings_txtsubscribe_title = 2131492949;
			
			// aapt resource value: 0x7f0c003b
			public const int splash_aboutfluke_tag = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int splash_aboutfluke_title = 2131492924;
			
			// aapt resource value: 0x7f0c003e
			public const int splash_advice_content = 2131492926;
			
			// aapt resource value: 0x7f0c003d
			public const int splash_advice_title = 2131492925;
			
			// aapt resource value: 0x7f0c002f
			public const int splash_container = 2131492911;
			
			// aapt resource value: 0x7f0c0035
			public const int splash_knowledge_tag = 2131492917;
			
			// aapt resource value: 0x7f0c0036
			public const int splash_knowledge_title = 2131492918;
			
			// aapt resource value: 0x7f0c003a
			public const int splash_layout_aboutfluke = 2131492922;
			
			// aapt resource value: 0x7f0c0034
			public const int splash_layout_knowledge = 2131492916;
			
			// aapt resource value: 0x7f0c0031
			public const int splash_layout_measuring = 2131492913;
			
			// aapt resource value: 0x7f0c0037
			public const int splash_layout_settings = 2131492919;
			
			// aapt resource value: 0x7f0c0032
			public const int splash_measure_tag = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public const int splash_measure_title = 2131492915;
			
			// aapt resource value: 0x7f0c003f
			public const int splash_moreinfo_btn = 2131492927;
			
			// aapt resource value: 0x7f0c0030
			public const int splash_scroll = 2131492912;
			
			// aapt resource value: 0x7f0c0038
			public const int splash_settings_tag = 2131492920;
			
			// aapt resource value: 0x7f0c0039
			public const int splash_settings_title = 2131492921;
			
			// aapt resource value: 0x7f0c001b
			public const int stepPager = 2131492891;
			
			// aapt resource value: 0x7f0c0040
			public const int tab_icon = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int tab_title = 2131492929;
			
			// aapt resource value: 0x7f0c0029
			public const int textView1 = 2131492905;
			
			// aapt resource value: 0x7f0c000b
			public const int toggleButton = 2131492875;
			
			// aapt resource value: 0x7f0c000d
			public const int toggleContainer = 2131492877;
			
			// aapt resource value: 0x7f0c000c
			public const int toggleTitle = 2131492876;
			
			// aapt resource value: 0x7f0c001e
			public const int txtNav = 2131492894;
			
			// aapt resource value: 0x7f0c0001
			public const int vertical = 2131492865;
			
			// aapt resource value: 0x7f0c005d
			public const int ButtonMarkAsFavorite = 2131492957;
			
			// aapt resource value: 0x7f0c005e
			public const int Cancel = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int CultureSpinner = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int DisplayName = 2131492960;
			
			// aapt resource value: 0x7f0c0061
			public const int Icon = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int Name = 2131492962;
			
			// aapt resource value: 0x7f0c0063
			public const int NavIcon = 2131492963;
			
			// aapt resource value: 0x7f0c0064
			public const int NavText = 2131492964;
			
			// aapt resource value: 0x7f0c0065
			public const int Pdfs = 2131492965;
			
			// aapt resource value: 0x7f0c0066
			public const int Share = 2131492966;
			
			// aapt resource value: 0x7f0c0067
			public const int ShowOverview = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int Title = 2131492968;
			
			// aapt resource value: 0x7f0c0069
			public const int View = 2131492969;
			
			// aapt resource value: 0x7f0c006a
			public const int agreeCheckBox = 2131492970;
			
			// aapt resource value: 0x7f0c006b
			public const int allowToSendEmail = 2131492971;
			
			// aapt resource value: 0x7f0c006c
			public const int blockScrollView = 2131492972;
			
			// aapt resource value: 0x7f0c006d
			public const int blockTitle = 2131492973;
			
			// aapt resource value: 0x7f0c006e
			public const int blockcontent_btn = 2131492974;
			
			// aapt resource value: 0x7f0c006f
			public const int btnAbout = 2131492975;
			
			// aapt resource value: 0x7f0c0070
			public const int btnAboutTxt = 2131492976;
			
			// aapt resource value: 0x7f0c0071
			public const int btnAcceptTAC = 2131492977;
			
			// aapt resource value: 0x7f0c0072
			public const int btnAcceptTAC2 = 2131492978;
			
			// aapt resource value: 0x7f0c0073
			public const int btnKnowldgeTitulo = 2131492979;
			
			// aapt resource value: 0x7f0c0074
			public const int btnKnowldgeTxt = 2131492980;
			
			// aapt resource value: 0x7f0c0075
			public const int btnKnowledge = 2131492981;
			
			// aapt resource value: 0x7f0c0076
			public const int btnMeasure = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int btnMeasureTitulo = 2131492983;
			
			// aapt resource value: 0x7f0c0078
			public const int btnMeasureTxt = 2131492984;
			
			// aapt resource value: 0x7f0c0079
			public const int btnNewsLetter = 2131492985;
			
			// aapt resource value: 0x7f0c007a
			public const int btnNewsLetterTitulo = 2131492986;
			
			// aapt resource value: 0x7f0c007b
			public const int btnNewsLetterTxt = 2131492987;
			
			// aapt resource value: 0x7f0c007c
			public const int btnPrivacy = 2131492988;
			
			// aapt resource value: 0x7f0c007d
			public const int btnSystemTitulo = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int btnSystemTxt = 2131492990;
			
			// aapt resource value: 0x7f0c007f
			public const int btnTerms = 2131492991;
			
			// aapt resource value: 0x7f0c0080
			public const int container = 2131492992;
			
			// aapt resource value: 0x7f0c0081
			public const int container_parent = 2131492993;
			
			// aapt resource value: 0x7f0c0082
			public const int contentImage = 2131492994;
			
			// aapt resource value: 0x7f0c0083
			public const int continueClicked = 2131492995;
			
			// aapt resource value: 0x7f0c0084
			public const int continueClickedContainter = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public const int emailInfoTextView = 2131492997;
			
			// aapt resource value: 0x7f0c0086
			public const int emailText = 2131492998;
			
			// aapt resource value: 0x7f0c0087
			public const int emailTitleTextView = 2131492999;
			
			// aapt resource value: 0x7f0c0088
			public const int imgViewZoom = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int kb_measurelist_title = 2131493001;
			
			// aapt resource value: 0x7f0c008a
			public const int keyLabel = 2131493002;
			
			// aapt resource value: 0x7f0c008b
			public const int languageInfoTextView = 2131493003;
			
			// aapt resource value: 0x7f0c008c
			public const int languageTitleTextView = 2131493004;
			
			// aapt resource value: 0x7f0c008d
			public const int linearLayout4 = 2131493005;
			
			// aapt resource value: 0x7f0c008e
			public const int mdialog_aboutH1 = 2131493006;
			
			// aapt resource value: 0x7f0c008f
			public const int mdialog_aboutH2 = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int mdialog_aboutH3 = 2131493008;
			
			// aapt resource value: 0x7f0c0091
			public const int mdialog_aboutH41 = 2131493009;
			
			// aapt resource value: 0x7f0c0092
			public const int mdialog_aboutH5 = 2131493010;
			
			// aapt resource value: 0x7f0c0093
			public const int mdialog_aboutH51 = 2131493011;
			
			// aapt resource value: 0x7f0c0094
			public const int mdialog_aboutHV = 2131493012;
			
			// aapt resource value: 0x7f0c0095
			public const int mdialog_aboutP1 = 2131493013;
			
			// aapt resource value: 0x7f0c0096
			public const int mdialog_aboutP2 = 2131493014;
			
			// aapt resource value: 0x7f0c0097
			public const int mdialog_aboutP3 = 2131493015;
			
			// aapt resource value: 0x7f0c0098
			public const int mdialog_aboutP4 = 2131493016;
			
			// aapt resource value: 0x7f0c0099
			public const int measurementRow_title = 2131493017;
			
			// aapt resource value: 0x7f0c009a
			public const int navigationDrawer = 2131493018;
			
			// aapt resource value: 0x7f0c009b
			public const int navigationMenu = 2131493019;
			
			// aapt resource value: 0x7f0c009c
			public const int newsletterTextView = 2131493020;
			
			// aapt resource value: 0x7f0c009d
			public const int overlayTitle = 2131493021;
			
			// aapt resource value: 0x7f0c009e
			public const int scrollView1 = 2131493022;
			
			// aapt resource value: 0x7f0c009f
			public const int search = 2131493023;
			
			// aapt resource value: 0x7f0c00a0
			public const int splashScroll = 2131493024;
			
			// aapt resource value: 0x7f0c00a1
			public const int subscribeButton = 2131493025;
			
			// aapt resource value: 0x7f0c00a2
			public const int toggle_button = 2131493026;
			
			// aapt resource value: 0x7f0c00a3
			public const int toggle_container = 2131493027;
			
			// aapt resource value: 0x7f0c00a4
			public const int toggle_header = 2131493028;
			
			// aapt resource value: 0x7f0c00a5
			public const int toggle_title = 2131493029;
			
			// aapt resource value: 0x7f0c00a6
			public const int tvPointClick1 = 2131493030;
			
			// aapt resource value: 0x7f0c00a7
			public const int tvPointClick2 = 2131493031;
			
			// aapt resource value: 0x7f0c00a8
			public const int tv_load = 2131493032;
			
			// aapt resource value: 0x7f0c00a9
			public const int txtContent = 2131493033;
			
			// aapt resource value: 0x7f0c00aa
			public const int txtMoreInfoSplash = 2131493034;
			
			// aapt resource value: 0x7f0c00ab
			public const int txtMoreInfoSplashSub = 2131493035;
			
			// aapt resource value: 0x7f0c00ac
			public const int valueLabel = 2131493036;
			
			// aapt resource value: 0x7f0c00ad
			public const int vpPager = 2131493037;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f060001
			public const int default_circle_indicator_orientation = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int ga_dispatchPeriod = 2131099648;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int BlockImage = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int BlockPDF = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int BlockReadMore = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int BlockResult = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int BlockText = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int BlockTitle = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int BlockToggleSection = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int CustomRowLayout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int FavoritesRowLayout = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int SelmetraActionBar = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int Knowledge = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int KnowledgeRowLayout = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int Loading = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int MainLayout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int MeasurementDetail = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int MeasurementPager = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int NavRow = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int Overlay = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int PdfDialog = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int SearchResultRow = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int Splash = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int Tab = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int TabAbout = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int TabMeasurement = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int TabSettings = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int ZoomImage = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int FavoritesRow = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int Loading_Dialog = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int Main = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int MeasurementFragment = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int MeasurementRow = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int MeasurementStepPager = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int activity_knowledgelist = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int activity_knowledgelist_item = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int activity_zoom_image = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int block_pdf = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int block_pdfs = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int blocktext_content_button = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int blocktext_toggle_section = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int dialog_share = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int fragment_generic_container = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int mdialog_about = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int measurement_block_image = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int measurement_block_keyvalue = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int measurement_block_text = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int measurement_block_title = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int measurement_detail = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int search_result_item = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int sliding_menu_row = 2130903088;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0b0000
			public const int Last_step = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int SearchActivityMenu = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int ContentAction = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int main = 2131427331;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f040004
			public const int about_tab = 2130968580;
			
			// aapt resource value: 0x7f040021
			public const int aboutfluke_browse_button_title = 2130968609;
			
			// aapt resource value: 0x7f040020
			public const int aboutfluke_browse_title = 2130968608;
			
			// aapt resource value: 0x7f04001e
			public const int aboutfluke_btnsupport_title = 2130968606;
			
			// aapt resource value: 0x7f040023
			public const int aboutfluke_feedback_button_title = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int aboutfluke_feedback_email_subject = 2130968612;
			
			// aapt resource value: 0x7f040022
			public const int aboutfluke_feedback_title = 2130968610;
			
			// aapt resource value: 0x7f04001c
			public const int aboutfluke_intro = 2130968604;
			
			// aapt resource value: 0x7f040026
			public const int aboutfluke_jobopportunities_button_title = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int aboutfluke_jobopportunities_link = 2130968615;
			
			// aapt resource value: 0x7f040025
			public const int aboutfluke_jobopportunities_text = 2130968613;
			
			// aapt resource value: 0x7f04002a
			public const int aboutfluke_moreinfo_content = 2130968618;
			
			// aapt resource value: 0x7f040029
			public const int aboutfluke_moreinfo_title = 2130968617;
			
			// aapt resource value: 0x7f04001f
			public const int aboutfluke_phonenumber = 2130968607;
			
			// aapt resource value: 0x7f04001d
			public const int aboutfluke_support_title = 2130968605;
			
			// aapt resource value: 0x7f040028
			public const int aboutfluke_websitelink = 2130968616;
			
			// aapt resource value: 0x7f040043
			public const int alert_button_ok = 2130968643;
			
			// aapt resource value: 0x7f040003
			public const int app_name = 2130968579;
			
			// aapt resource value: 0x7f040030
			public const int confirmed_receive_newsletter = 2130968624;
			
			// aapt resource value: 0x7f040039
			public const int culture_prompt = 2130968633;
			
			// aapt resource value: 0x7f04000a
			public const int drawer_close = 2130968586;
			
			// aapt resource value: 0x7f040009
			public const int drawer_open = 2130968585;
			
			// aapt resource value: 0x7f040002
			public const int ga_appName = 2130968578;
			
			// aapt resource value: 0x7f040001
			public const int ga_trackingId = 2130968577;
			
			// aapt resource value: 0x7f040007
			public const int knowledge_tab = 2130968583;
			
			// aapt resource value: 0x7f040000
			public const int library_name = 2130968576;
			
			// aapt resource value: 0x7f04000b
			public const int loading_screen_text = 2130968587;
			
			// aapt resource value: 0x7f040005
			public const int measurement_tab = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int measurement_title = 2130968582;
			
			// aapt resource value: 0x7f040044
			public const int my_favorites = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int my_favorites_pagetitle = 2130968645;
			
			// aapt resource value: 0x7f040042
			public const int network_offline_text = 2130968642;
			
			// aapt resource value: 0x7f04002e
			public const int newsletter_title = 2130968622;
			
			// aapt resource value: 0x7f040019
			public const int overlay_agreement = 2130968601;
			
			// aapt resource value: 0x7f04001b
			public const int overlay_close = 2130968603;
			
			// aapt resource value: 0x7f04001a
			public const int overlay_continue = 2130968602;
			
			// aapt resource value: 0x7f040018
			public const int overlay_privacy = 2130968600;
			
			// aapt resource value: 0x7f040017
			public const int overlay_terms = 2130968599;
			
			// aapt resource value: 0x7f04003f
			public const int pdf_dialog_cancel = 2130968639;
			
			// aapt resource value: 0x7f04003e
			public const int pdf_dialog_email = 2130968638;
			
			// aapt resource value: 0x7f040040
			public const int pdf_dialog_noemail_text = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int pdf_dialog_sent = 2130968641;
			
			// aapt resource value: 0x7f04003c
			public const int pdf_dialog_text = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int pdf_dialog_view = 2130968637;
			
			// aapt resource value: 0x7f04003a
			public const int pdf_section = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int read_more = 2130968635;
			
			// aapt resource value: 0x7f04002f
			public const int receive_newsletter = 2130968623;
			
			// aapt resource value: 0x7f04002c
			public const int settings_culture_content = 2130968620;
			
			// aapt resource value: 0x7f040037
			public const int settings_culture_switch_dialog_cancel = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int settings_culture_switch_dialog_confirm = 2130968632;
			
			// aapt resource value: 0x7f040036
			public const int settings_culture_switch_dialog_text = 2130968630;
			
			// aapt resource value: 0x7f040035
			public const int settings_culture_switch_dialog_title = 2130968629;
			
			// aapt resource value: 0x7f04002b
			public const int settings_culture_title = 2130968619;
			
			// aapt resource value: 0x7f040034
			public const int settings_email_content = 2130968628;
			
			// aapt resource value: 0x7f040033
			public const int settings_email_invalid = 2130968627;
			
			// aapt resource value: 0x7f04002d
			public const int settings_email_title = 2130968621;
			
			// aapt resource value: 0x7f040032
			public const int settings_placeholder_email = 2130968626;
			
			// aapt resource value: 0x7f040031
			public const int settings_subscribe = 2130968625;
			
			// aapt resource value: 0x7f040008
			public const int settings_tab = 2130968584;
			
			// aapt resource value: 0x7f040010
			public const int splash_aboutfluke_tag = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int splash_aboutfluke_title = 2130968593;
			
			// aapt resource value: 0x7f040015
			public const int splash_advice_content = 2130968597;
			
			// aapt resource value: 0x7f040014
			public const int splash_advice_title = 2130968596;
			
			// aapt resource value: 0x7f04000e
			public const int splash_knowledge_tag = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int splash_knowledge_title = 2130968591;
			
			// aapt resource value: 0x7f04000c
			public const int splash_measure_tag = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int splash_measure_title = 2130968589;
			
			// aapt resource value: 0x7f040016
			public const int splash_moreinfo_button = 2130968598;
			
			// aapt resource value: 0x7f040012
			public const int splash_settings_tag = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int splash_settings_title = 2130968595;
			
			// aapt resource value: 0x7f040046
			public const int ErrorEmailMessage = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int Language_AlertDialog_Cancenl_Button = 2130968647;
			
			// aapt resource value: 0x7f040048
			public const int Language_AlertDialog_Message = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int Language_AlertDialog_Ok_Button = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int Language_AlertDialog_Title = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public const int MAIL_Subject = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public const int MyFavorites = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public const int PHONE_Selmetra = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public const int Settings_ActionBar_Title = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public const int URL_Selmetra = 2130968655;
			
			// aapt resource value: 0x7f040050
			public const int URL_SelmetraJobOpportunities = 2130968656;
			
			// aapt resource value: 0x7f040051
			public const int drawerClosed = 2130968657;
			
			// aapt resource value: 0x7f040052
			public const int drawerOpen = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int knowledge_default_step_name = 2130968659;
			
			// aapt resource value: 0x7f040054
			public const int manual_nav = 2130968660;
			
			// aapt resource value: 0x7f040055
			public const int measurements_nav = 2130968661;
			
			// aapt resource value: 0x7f040056
			public const int menu_about = 2130968662;
			
			// aapt resource value: 0x7f040057
			public const int menu_test_guide = 2130968663;
			
			// aapt resource value: 0x7f040058
			public const int products_nav = 2130968664;
			
			// aapt resource value: 0x7f040059
			public const int screenname_classsession = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public const int splash_loading = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public const int the_pdf_has_been_requested = 2130968667;
			
			// aapt resource value: 0x7f04005c
			public const int tips_nav = 2130968668;
			
			// aapt resource value: 0x7f04005d
			public const int you_need_to_add_your_email = 2130968669;
			
			// aapt resource value: 0x7f04005e
			public const int overlay_point1 = 2130968670;
			
			// aapt resource value: 0x7f04005f
			public const int overlay_point2 = 2130968671;
			
			// aapt resource value: 0x7f040060
			public const int overlay_title = 2130968672;
			
			// aapt resource value: 0x7f040061
			public const int search = 2130968673;
			
			// aapt resource value: 0x7f040062
			public const int show_overview = 2130968674;
			
			// aapt resource value: 0x7f040063
			public const int splash_moreinfo_sub = 2130968675;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f080001
			public const int SelmetraActionBar = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int SelmetraActionBarTitleText = 2131230722;
			
			// aapt resource value: 0x7f08000b
			public const int SelmetraDialog = 2131230731;
			
			// aapt resource value: 0x7f080000
			public const int SelmetraTheme = 2131230720;
			
			// aapt resource value: 0x7f080005
			public const int Font_14_Black = 2131230725;
			
			// aapt resource value: 0x7f080003
			public const int Font_15_Black = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int Font_15_White = 2131230724;
			
			// aapt resource value: 0x7f080007
			public const int Font_15_Yellow = 2131230727;
			
			// aapt resource value: 0x7f080006
			public const int Font_18_Black = 2131230726;
			
			// aapt resource value: 0x7f080009
			public const int Font_20_Black = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int Font_24_Black = 2131230730;
			
			// aapt resource value: 0x7f080008
			public const int Font_25_White = 2131230728;
			
			// aapt resource value: 0x7f08000c
			public const int Theme_PageIndicatorDefaults = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int Widget = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int Widget_CirclePageIndicator = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int dialog_share = 2131230735;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: { 0x7f010004,0x7f010005,0x7f010006,0x7f010007,0x7f010008,0x7f010009,0x7f01000a,0x7f01000b }
			public static int[] CirclePageIndicator = new int[] {
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979};
			
			// aapt resource value: 0
			public const int CirclePageIndicator_centered = 0;
			
			// aapt resource value: 1
			public const int CirclePageIndicator_fillColor = 1;
			
			// aapt resource value: 3
			public const int CirclePageIndicator_orientation = 3;
			
			// aapt resource value: 2
			public const int CirclePageIndicator_pageColor = 2;
			
			// aapt resource value: 4
			public const int CirclePageIndicator_radius = 4;
			
			// aapt resource value: 5
			public const int CirclePageIndicator_snap = 5;
			
			// aapt resource value: 6
			public const int CirclePageIndicator_strokeColor = 6;
			
			// aapt resource value: 7
			public const int CirclePageIndicator_strokeWidth = 7;
			
			// aapt resource value: { 0x7f010000,0x7f010001,0x7f010002,0x7f010003 }
			public static int[] ViewPagerIndicator = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971};
			
			// aapt resource value: 0
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			// aapt resource value: 2
			public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 2;
			
			// aapt resource value: 3
			public const int ViewPagerIndicator_vpiTabTextStyle = 3;
			
			// aapt resource value: 1
			public const int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 1;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
