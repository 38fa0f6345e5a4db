#pragma warning disable 1591

namespace LantaVo.Droid {
	
	
	/// <summary>
	///  Clase generada automáticamente. No vuelva a editarla.
	/// </summary>
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f080001
			public const int abc_config_activityDefaultDur = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int abc_config_activityShortDur = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int cancel_button_image_alpha = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int config_tooltipAnimTime = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int design_snackbar_text_max_lines = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int app_bar_elevation_anim_duration = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int bottom_sheet_slide_duration = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int hide_password_duration = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int show_password_duration = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int status_bar_notification_info_maxnum = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int default_circle_indicator_orientation = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int default_title_indicator_footer_indicator_style = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int default_title_indicator_line_position = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int default_underline_indicator_fade_delay = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int default_underline_indicator_fade_length = 2131230735;
			
			// aapt resource value: 0x7f080000
			public const int google_play_services_version = 2131230720;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_menu_item_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_mode_bar = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_close_item_material = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_activity_chooser_view = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view_list_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_alert_dialog_button_bar_material = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_expanded_menu_layout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_checkbox = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_icon = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_radio = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_popup_menu_header_item_layout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_popup_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_content_include = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_simple = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_simple_overlay_action_mode = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_screen_toolbar = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_search_dropdown_item_icons_2line = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_search_view = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int abc_select_dialog_material = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int amu_info_window = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int amu_text_bubble = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int amu_webview = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int BarcodeScanner = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int CommonCityListItemTemplate = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int CommonInfoTemplate = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int CommonListHeaderItem = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int CommonMapCardItemTemplate = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int design_bottom_navigation_item = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int design_bottom_sheet_dialog = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int design_layout_snackbar = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int design_layout_snackbar_include = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int design_layout_tab_icon = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int design_layout_tab_text = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int design_menu_item_action_area = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int design_navigation_item = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int design_navigation_item_header = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int design_navigation_item_separator = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int design_navigation_item_subheader = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int design_navigation_menu = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int design_navigation_menu_item = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int design_text_input_password_icon = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int DiscoverCitySearch = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int DiscoverHome = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int DiscoverMerchantBaiduMap = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int DiscoverMerchantDetails = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int DiscoverMerchantDetailsBaiduMap = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int DiscoverMerchantDetailsMap = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int DiscoverMerchantList = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int DiscoverMerchantListFilter = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int DiscoverMerchantListFilterItemTemplate = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int DiscoverMerchantMap = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int GeoFenceLandingFragment = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int GeoFenceLandingListFooter = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int GeoFenceLandingListHeader = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int Home = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int LoadingIndicator = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int LocationPermission = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int Main = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int MoreContactUs = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int MoreContactUsPhone = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int MoreContactUsPhoneAll = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int MoreContactUsPhoneAllFooterItem = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int MoreContactUsPhoneAllHeaderItem = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int MoreContactUsPhoneAllItemTemplate = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int MoreDestinationInfo = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int MoreDestinationInfoSpinnerTemplate = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int MoreFaqDetails = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int MoreFaqList = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int MoreFaqListItemTemplate = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int MoreHome = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int MorePrivacyPolicy = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int MoreRefundCalculator = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int MoreRefundCalculatorDisclaimer = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int MoreTfsProcessingInfo = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int MoreTfsProcessingInfoRefund = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int MoreTfsProcessingInfoShop = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int MoreTfsProcessingInfoStamp = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int notification_action = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int notification_action_tombstone = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int notification_media_action = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int notification_media_cancel_action = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int notification_template_big_media = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int notification_template_big_media_custom = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int notification_template_big_media_narrow = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int notification_template_big_media_narrow_custom = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int notification_template_custom_big = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int notification_template_icon_group = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int notification_template_lines_media = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int notification_template_media = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int notification_template_media_custom = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int notification_template_part_chronometer = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int notification_template_part_time = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int OnboardingTutorial = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int OnboardingTutorial1 = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int OnboardingTutorial2 = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int OnboardingTutorial3 = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int OnboardingTutorial4 = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int OnboardingTutorial5 = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int PassportScanner = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int PasswordResetDialog = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int ProfileAccountSettings = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int ProfileAccountSettingsChangeLanguage = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int ProfileAccountSettingsChangePassword = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int ProfileDetails = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int ProfileDetailsSpinnerTemplate = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int ProfileHome = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int ProfileMembershipCard = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int ProfileRefundMethod = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int RefundTrackerDetails = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int RefundTrackerList = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int RefundTrackerListCompleted = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int RefundTrackerListFooter = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int RefundTrackerListHeaderItemTemplate = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int RefundTrackerListItemTemplate = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int RefundTrackerPointDetails = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int RefundTrackerPointDetailsMap = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int RefundTrackerPointDetailsMapBaidu = 2130903163;
			
			// aapt resource value: 0x7f03007c
			public const int RefundTrackerPointList = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int RefundTrackerPointListFilter = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int RefundTrackerPointListListTemplate = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int RefundTrackerPointMap = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int RefundTrackerPointMapBaidu = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int RefundTrackerPointSearch = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int RefundTrackerRegister = 2130903170;
			
			// aapt resource value: 0x7f030083
			public const int select_dialog_item_material = 2130903171;
			
			// aapt resource value: 0x7f030084
			public const int select_dialog_multichoice_material = 2130903172;
			
			// aapt resource value: 0x7f030085
			public const int select_dialog_singlechoice_material = 2130903173;
			
			// aapt resource value: 0x7f030086
			public const int SignIn = 2130903174;
			
			// aapt resource value: 0x7f030087
			public const int SignInHome = 2130903175;
			
			// aapt resource value: 0x7f030088
			public const int SignInPasswordRecovery = 2130903176;
			
			// aapt resource value: 0x7f030089
			public const int SignUp = 2130903177;
			
			// aapt resource value: 0x7f03008a
			public const int SignUpStep1 = 2130903178;
			
			// aapt resource value: 0x7f03008b
			public const int SignUpStep2 = 2130903179;
			
			// aapt resource value: 0x7f03008c
			public const int SignUpStep2SpinnerTemplate = 2130903180;
			
			// aapt resource value: 0x7f03008d
			public const int support_simple_spinner_dropdown_item = 2130903181;
			
			// aapt resource value: 0x7f03008e
			public const int Toolbar = 2130903182;
			
			// aapt resource value: 0x7f03008f
			public const int tooltip = 2130903183;
			
			// aapt resource value: 0x7f030090
			public const int WhereToFindDocIdDialog = 2130903184;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0e0000
			public const int homebottomnavigationmenu = 2131623936;
			
			static Menu() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f060000
			public const int al_d6f3e042d13f4cc06b77dbdb2d2dcebaf46326e6 = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int amu_ballon_gx_prefix = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int amu_basic_folder = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int amu_basic_placemark = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int amu_cdata = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int amu_default_balloon = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int amu_document_nest = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int amu_draw_order_ground_overlay = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int amu_extended_data = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int amu_ground_overlay = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int amu_ground_overlay_color = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int amu_inline_style = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int amu_multigeometry_placemarks = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int amu_multiple_placemarks = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int amu_nested_folders = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int amu_nested_multigeometry = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int amu_poly_style_boolean_alpha = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int amu_poly_style_boolean_numeric = 2131099665;
			
			// aapt resource value: 0x7f060012
			public const int amu_unknwown_folder = 2131099666;
			
			// aapt resource value: 0x7f060013
			public const int amu_unsupported = 2131099667;
			
			// aapt resource value: 0x7f060014
			public const int amu_visibility_ground_overlay = 2131099668;
			
			static Raw() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
	}
}
#pragma warning restore 1591
