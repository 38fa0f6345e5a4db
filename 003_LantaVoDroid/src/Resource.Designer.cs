#pragma warning disable 1591

namespace LantaVo.Droid {
	
	
	/// <summary>
	///  Wrapper class for aapt tool utility (automatically generated)
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Id {
			
			// aapt resource value: 0x7f0c003e
			public const int ALT = 2131427390;
			
			// aapt resource value: 0x7f0c00b0
			public const int PelmerelScanView = 2131427504;
			
			// aapt resource value: 0x7f0c00af
			public const int BaseToolbar = 2131427503;
			
			// aapt resource value: 0x7f0c025b
			public const int BaseToolbarTitle = 2131427931;
			
			// aapt resource value: 0x7f0c003f
			public const int CTRL = 2131427391;
			
			// aapt resource value: 0x7f0c0180
			public const int ChangePasswordButtonSave = 2131427712;
			
			// aapt resource value: 0x7f0c0188
			public const int ChangePasswordButtonShowNewPassword = 2131427720;
			
			// aapt resource value: 0x7f0c0185
			public const int ChangePasswordButtonShowOldPassword = 2131427717;
			
			// aapt resource value: 0x7f0c0187
			public const int ChangePasswordEditTextNewPassword = 2131427719;
			
			// aapt resource value: 0x7f0c0184
			public const int ChangePasswordEditTextOldPassword = 2131427716;
			
			// aapt resource value: 0x7f0c0186
			public const int ChangePasswordInputLayoutNewPassword = 2131427718;
			
			// aapt resource value: 0x7f0c0183
			public const int ChangePasswordInputLayoutOldPassword = 2131427715;
			
			// aapt resource value: 0x7f0c0182
			public const int ChangePasswordLayoutInput = 2131427714;
			
			// aapt resource value: 0x7f0c017f
			public const int ChangePasswordRootPanel = 2131427711;
			
			// aapt resource value: 0x7f0c0181
			public const int ChangePasswordScrollViewRoot = 2131427713;
			
			// aapt resource value: 0x7f0c00b1
			public const int CommonCityListItemTemplateCountryFlag = 2131427505;
			
			// aapt resource value: 0x7f0c00b2
			public const int CommonCityListItemTemplatePointName = 2131427506;
			
			// aapt resource value: 0x7f0c00b3
			public const int CommonInfoTemplateLabelHeadline = 2131427507;
			
			// aapt resource value: 0x7f0c00b4
			public const int CommonInfoTemplateLabelText = 2131427508;
			
			// aapt resource value: 0x7f0c00b5
			public const int CommonListHeaderItemRootFrame = 2131427509;
			
			// aapt resource value: 0x7f0c00b6
			public const int CommonListHeaderItemText = 2131427510;
			
			// aapt resource value: 0x7f0c00b9
			public const int CommonMapCardItemTemplateImageArrow = 2131427513;
			
			// aapt resource value: 0x7f0c00bb
			public const int CommonMapCardItemTemplateLabelAddress = 2131427515;
			
			// aapt resource value: 0x7f0c00b8
			public const int CommonMapCardItemTemplateLabelDistance = 2131427512;
			
			// aapt resource value: 0x7f0c00ba
			public const int CommonMapCardItemTemplateLabelName = 2131427514;
			
			// aapt resource value: 0x7f0c00b7
			public const int CommonMapCardItemTemplateLabelPointType = 2131427511;
			
			// aapt resource value: 0x7f0c00cb
			public const int DiscoverCitySearchButtonNearby = 2131427531;
			
			// aapt resource value: 0x7f0c00ca
			public const int DiscoverCitySearchInputSearchText = 2131427530;
			
			// aapt resource value: 0x7f0c00cc
			public const int DiscoverCitySearchLabeNoEntry = 2131427532;
			
			// aapt resource value: 0x7f0c00cd
			public const int DiscoverCitySearchResultList = 2131427533;
			
			// aapt resource value: 0x7f0c00d1
			public const int DiscoverHomeButonSearch = 2131427537;
			
			// aapt resource value: 0x7f0c00d2
			public const int DiscoverHomeCardViewDestinationInfo = 2131427538;
			
			// aapt resource value: 0x7f0c00d6
			public const int DiscoverHomeCardViewRefundCalc = 2131427542;
			
			// aapt resource value: 0x7f0c00da
			public const int DiscoverHomeCardViewRefundPoints = 2131427546;
			
			// aapt resource value: 0x7f0c00d3
			public const int DiscoverHomeDestinationInfoImage = 2131427539;
			
			// aapt resource value: 0x7f0c00d0
			public const int DiscoverHomeLabelCityName = 2131427536;
			
			// aapt resource value: 0x7f0c00d4
			public const int DiscoverHomeLabelDestinationInfoHeader = 2131427540;
			
			// aapt resource value: 0x7f0c00d5
			public const int DiscoverHomeLabelDestinationInfoText = 2131427541;
			
			// aapt resource value: 0x7f0c00d8
			public const int DiscoverHomeLabelRefundCalcHeader = 2131427544;
			
			// aapt resource value: 0x7f0c00d9
			public const int DiscoverHomeLabelRefundCalcText = 2131427545;
			
			// aapt resource value: 0x7f0c00dc
			public const int DiscoverHomeLabelRefundPointHeader = 2131427548;
			
			// aapt resource value: 0x7f0c00dd
			public const int DiscoverHomeLabelRefundPointText = 2131427549;
			
			// aapt resource value: 0x7f0c00cf
			public const int DiscoverHomeLabelShopTaxFree = 2131427535;
			
			// aapt resource value: 0x7f0c00ce
			public const int DiscoverHomeLabelUsername = 2131427534;
			
			// aapt resource value: 0x7f0c00d7
			public const int DiscoverHomeRefundCalcImage = 2131427543;
			
			// aapt resource value: 0x7f0c00db
			public const int DiscoverHomeRefundPointImage = 2131427547;
			
			// aapt resource value: 0x7f0c00de
			public const int DiscoverMerchantBaiduMapMapControl = 2131427550;
			
			// aapt resource value: 0x7f0c00df
			public const int DiscoverMerchantBaiduMapMerchantList = 2131427551;
			
			// aapt resource value: 0x7f0c00ef
			public const int DiscoverMerchantDetailsBaiduMapControl = 2131427567;
			
			// aapt resource value: 0x7f0c00f1
			public const int DiscoverMerchantDetailsBaiduMapImageArrow = 2131427569;
			
			// aapt resource value: 0x7f0c00f3
			public const int DiscoverMerchantDetailsBaiduMapLabelAddress = 2131427571;
			
			// aapt resource value: 0x7f0c00f0
			public const int DiscoverMerchantDetailsBaiduMapLabelDistance = 2131427568;
			
			// aapt resource value: 0x7f0c00f2
			public const int DiscoverMerchantDetailsBaiduMapLabelName = 2131427570;
			
			// aapt resource value: 0x7f0c00e0
			public const int DiscoverMerchantDetailsButtonGetMeThere = 2131427552;
			
			// aapt resource value: 0x7f0c00e6
			public const int DiscoverMerchantDetailsButtonPhoneNumber = 2131427558;
			
			// aapt resource value: 0x7f0c00e4
			public const int DiscoverMerchantDetailsButtonViewOnMap = 2131427556;
			
			// aapt resource value: 0x7f0c00eb
			public const int DiscoverMerchantDetailsCardViewDestinationInfo = 2131427563;
			
			// aapt resource value: 0x7f0c00e7
			public const int DiscoverMerchantDetailsCardViewRefundCalc = 2131427559;
			
			// aapt resource value: 0x7f0c00ec
			public const int DiscoverMerchantDetailsDestinationInfoImage = 2131427564;
			
			// aapt resource value: 0x7f0c00e5
			public const int DiscoverMerchantDetailsHeaderContact = 2131427557;
			
			// aapt resource value: 0x7f0c00e3
			public const int DiscoverMerchantDetailsLabelAddress = 2131427555;
			
			// aapt resource value: 0x7f0c00ed
			public const int DiscoverMerchantDetailsLabelDestinationInfoHeader = 2131427565;
			
			// aapt resource value: 0x7f0c00ee
			public const int DiscoverMerchantDetailsLabelDestinationInfoText = 2131427566;
			
			// aapt resource value: 0x7f0c00e9
			public const int DiscoverMerchantDetailsLabelRefundCalcHeader = 2131427561;
			
			// aapt resource value: 0x7f0c00ea
			public const int DiscoverMerchantDetailsLabelRefundCalcText = 2131427562;
			
			// aapt resource value: 0x7f0c00e2
			public const int DiscoverMerchantDetailsLabelTopBrands = 2131427554;
			
			// aapt resource value: 0x7f0c00e1
			public const int DiscoverMerchantDetailsLabelName = 2131427553;
			
			// aapt resource value: 0x7f0c00f5
			public const int DiscoverMerchantDetailsMapAddressCard = 2131427573;
			
			// aapt resource value: 0x7f0c00fa
			public const int DiscoverMerchantDetailsMapButtonGo = 2131427578;
			
			// aapt resource value: 0x7f0c00f7
			public const int DiscoverMerchantDetailsMapImageArrow = 2131427575;
			
			// aapt resource value: 0x7f0c00f9
			public const int DiscoverMerchantDetailsMapLabelAddress = 2131427577;
			
			// aapt resource value: 0x7f0c00f6
			public const int DiscoverMerchantDetailsMapLabelDistance = 2131427574;
			
			// aapt resource value: 0x7f0c00f8
			public const int DiscoverMerchantDetailsMapLabelName = 2131427576;
			
			// aapt resource value: 0x7f0c00f4
			public const int DiscoverMerchantDetailsMapMapControl = 2131427572;
			
			// aapt resource value: 0x7f0c00e8
			public const int DiscoverMerchantDetailsRefundCalcImage = 2131427560;
			
			// aapt resource value: 0x7f0c00fc
			public const int DiscoverMerchantListButtonFilter = 2131427580;
			
			// aapt resource value: 0x7f0c00fd
			public const int DiscoverMerchantListButtonHeader = 2131427581;
			
			// aapt resource value: 0x7f0c0102
			public const int DiscoverMerchantListButtonMap = 2131427586;
			
			// aapt resource value: 0x7f0c0104
			public const int DiscoverMerchantListFilterButtonAll = 2131427588;
			
			// aapt resource value: 0x7f0c0105
			public const int DiscoverMerchantListFilterCategoryList = 2131427589;
			
			// aapt resource value: 0x7f0c0103
			public const int DiscoverMerchantListFilterClose = 2131427587;
			
			// aapt resource value: 0x7f0c0106
			public const int DiscoverMerchantListFilterItemTemplateCategoryName = 2131427590;
			
			// aapt resource value: 0x7f0c0100
			public const int DiscoverMerchantListLabeNoEntry = 2131427584;
			
			// aapt resource value: 0x7f0c00fe
			public const int DiscoverMerchantListLabelHeader = 2131427582;
			
			// aapt resource value: 0x7f0c0101
			public const int DiscoverMerchantListResultList = 2131427585;
			
			// aapt resource value: 0x7f0c00ff
			public const int DiscoverMerchantListSearchInput = 2131427583;
			
			// aapt resource value: 0x7f0c00fb
			public const int DiscoverMerchantListToolbarContent = 2131427579;
			
			// aapt resource value: 0x7f0c0109
			public const int DiscoverMerchantMapButtonGo = 2131427593;
			
			// aapt resource value: 0x7f0c0107
			public const int DiscoverMerchantMapMapControl = 2131427591;
			
			// aapt resource value: 0x7f0c0108
			public const int DiscoverMerchantMapMerchantList = 2131427592;
			
			// aapt resource value: 0x7f0c0040
			public const int FUNCTION = 2131427392;
			
			// aapt resource value: 0x7f0c010c
			public const int GeoFenceLandingButtonRetry = 2131427596;
			
			// aapt resource value: 0x7f0c010b
			public const int GeoFenceLandingErrorMessage = 2131427595;
			
			// aapt resource value: 0x7f0c010f
			public const int GeoFenceLandingLocationDescription = 2131427599;
			
			// aapt resource value: 0x7f0c010d
			public const int GeoFenceLandingLocationHeroImage = 2131427597;
			
			// aapt resource value: 0x7f0c010e
			public const int GeoFenceLandingLocationTitle = 2131427598;
			
			// aapt resource value: 0x7f0c010a
			public const int GeoFenceLandingMerchantList = 2131427594;
			
			// aapt resource value: 0x7f0c0112
			public const int HomeBottomNavigation = 2131427602;
			
			// aapt resource value: 0x7f0c0260
			public const int HomeBottomNavigationMenuItemDiscover = 2131427936;
			
			// aapt resource value: 0x7f0c0263
			public const int HomeBottomNavigationMenuItemMore = 2131427939;
			
			// aapt resource value: 0x7f0c0262
			public const int HomeBottomNavigationMenuItemProfile = 2131427938;
			
			// aapt resource value: 0x7f0c0261
			public const int HomeBottomNavigationMenuItemRefund = 2131427937;
			
			// aapt resource value: 0x7f0c0111
			public const int HomeContentFrame = 2131427601;
			
			// aapt resource value: 0x7f0c0110
			public const int HomeRootLayout = 2131427600;
			
			// aapt resource value: 0x7f0c0113
			public const int LoadingIndicatorFrame = 2131427603;
			
			// aapt resource value: 0x7f0c0114
			public const int LoadingIndicatorProgressBar = 2131427604;
			
			// aapt resource value: 0x7f0c011a
			public const int LocationPermissionButtonAllow = 2131427610;
			
			// aapt resource value: 0x7f0c0119
			public const int LocationPermissionButtonDeny = 2131427609;
			
			// aapt resource value: 0x7f0c0116
			public const int LocationPermissionCardPattern = 2131427606;
			
			// aapt resource value: 0x7f0c0115
			public const int LocationPermissionIcon = 2131427605;
			
			// aapt resource value: 0x7f0c0117
			public const int LocationPermissionLabelHeader = 2131427607;
			
			// aapt resource value: 0x7f0c0118
			public const int LocationPermissionLabelInfo = 2131427608;
			
			// aapt resource value: 0x7f0c0041
			public const int META = 2131427393;
			
			// aapt resource value: 0x7f0c011d
			public const int MainAvailableCitiesTextView = 2131427613;
			
			// aapt resource value: 0x7f0c011c
			public const int MainScrollViewAvailableCitiesTextView = 2131427612;
			
			// aapt resource value: 0x7f0c011b
			public const int MainWelcomeMessage = 2131427611;
			
			// aapt resource value: 0x7f0c01ba
			public const int MembershipCardButtonClose = 2131427770;
			
			// aapt resource value: 0x7f0c014d
			public const int MoreButtonContact = 2131427661;
			
			// aapt resource value: 0x7f0c0148
			public const int MoreButtonCustomsAndRefundPoints = 2131427656;
			
			// aapt resource value: 0x7f0c0146
			public const int MoreButtonDestinationInfo = 2131427654;
			
			// aapt resource value: 0x7f0c0149
			public const int MoreButtonFaq = 2131427657;
			
			// aapt resource value: 0x7f0c014e
			public const int MoreButtonInvite = 2131427662;
			
			// aapt resource value: 0x7f0c014c
			public const int MoreButtonPrivacy = 2131427660;
			
			// aapt resource value: 0x7f0c0150
			public const int MoreButtonRate = 2131427664;
			
			// aapt resource value: 0x7f0c0147
			public const int MoreButtonRefundCalculator = 2131427655;
			
			// aapt resource value: 0x7f0c014a
			public const int MoreButtonReplay = 2131427658;
			
			// aapt resource value: 0x7f0c014f
			public const int MoreButtonSocialLink = 2131427663;
			
			// aapt resource value: 0x7f0c0145
			public const int MoreButtonTaxFreeProcess = 2131427653;
			
			// aapt resource value: 0x7f0c014b
			public const int MoreButtonTerms = 2131427659;
			
			// aapt resource value: 0x7f0c0120
			public const int MoreContactUsButtonMail = 2131427616;
			
			// aapt resource value: 0x7f0c0121
			public const int MoreContactUsButtonPhone = 2131427617;
			
			// aapt resource value: 0x7f0c0122
			public const int MoreContactUsButtonSocialLink = 2131427618;
			
			// aapt resource value: 0x7f0c0133
			public const int MoreContactUsFooterItemText = 2131427635;
			
			// aapt resource value: 0x7f0c0124
			public const int MoreContactUsImageWeChatIcon = 2131427620;
			
			// aapt resource value: 0x7f0c0126
			public const int MoreContactUsImageWeChatQrImage = 2131427622;
			
			// aapt resource value: 0x7f0c0134
			public const int MoreContactUsItemTemplateCountryFlag = 2131427636;
			
			// aapt resource value: 0x7f0c0135
			public const int MoreContactUsItemTemplateCountryName = 2131427637;
			
			// aapt resource value: 0x7f0c0136
			public const int MoreContactUsItemTemplatePhoneNumber = 2131427638;
			
			// aapt resource value: 0x7f0c011f
			public const int MoreContactUsLabelHeader = 2131427615;
			
			// aapt resource value: 0x7f0c0132
			public const int MoreContactUsPhoneAllListViewNumbers = 2131427634;
			
			// aapt resource value: 0x7f0c0128
			public const int MoreContactUsPhoneInternationalNumber = 2131427624;
			
			// aapt resource value: 0x7f0c012a
			public const int MoreContactUsPhoneLabelIntNbr = 2131427626;
			
			// aapt resource value: 0x7f0c0129
			public const int MoreContactUsPhoneLabelIntNbrHeader = 2131427625;
			
			// aapt resource value: 0x7f0c012e
			public const int MoreContactUsPhoneLabelLocalNbr = 2131427630;
			
			// aapt resource value: 0x7f0c012d
			public const int MoreContactUsPhoneLabelLocalNbrHeader = 2131427629;
			
			// aapt resource value: 0x7f0c0131
			public const int MoreContactUsPhoneLabelWorldWideNumbersBottom = 2131427633;
			
			// aapt resource value: 0x7f0c0130
			public const int MoreContactUsPhoneLabelWorldWideNumbersTop = 2131427632;
			
			// aapt resource value: 0x7f0c012c
			public const int MoreContactUsPhoneLayoutLocalNumber = 2131427628;
			
			// aapt resource value: 0x7f0c012f
			public const int MoreContactUsPhoneLayoutWorldWideNumbers = 2131427631;
			
			// aapt resource value: 0x7f0c012b
			public const int MoreContactUsPhoneRelativeLayoutLocalNumber = 2131427627;
			
			// aapt resource value: 0x7f0c0123
			public const int MoreContactUsRelativeLayoutWeChat = 2131427619;
			
			// aapt resource value: 0x7f0c0125
			public const int MoreContactUsTextViewWeChat = 2131427621;
			
			// aapt resource value: 0x7f0c0127
			public const int MoreContactUsTextViewWeChatClickImage = 2131427623;
			
			// aapt resource value: 0x7f0c013d
			public const int MoreDestinationInfoButtonContact = 2131427645;
			
			// aapt resource value: 0x7f0c013c
			public const int MoreDestinationInfoButtonProcess = 2131427644;
			
			// aapt resource value: 0x7f0c0139
			public const int MoreDestinationInfoImageCity = 2131427641;
			
			// aapt resource value: 0x7f0c013a
			public const int MoreDestinationInfoLabelHeader = 2131427642;
			
			// aapt resource value: 0x7f0c013b
			public const int MoreDestinationInfoLayoutInfos = 2131427643;
			
			// aapt resource value: 0x7f0c0138
			public const int MoreDestinationInfoScrollViewer = 2131427640;
			
			// aapt resource value: 0x7f0c0137
			public const int MoreDestinationInfoSpinnerCountry = 2131427639;
			
			// aapt resource value: 0x7f0c013e
			public const int MoreDestinationInfoSpinnerTemplateCountryFlagContainer = 2131427646;
			
			// aapt resource value: 0x7f0c013f
			public const int MoreDestinationInfoSpinnerTemplateCountryName = 2131427647;
			
			// aapt resource value: 0x7f0c015d
			public const int MoreDisclaimerLayoutInfos = 2131427677;
			
			// aapt resource value: 0x7f0c0140
			public const int MoreFaqDetailsLabelHeadline = 2131427648;
			
			// aapt resource value: 0x7f0c0141
			public const int MoreFaqDetailsLabelText = 2131427649;
			
			// aapt resource value: 0x7f0c0142
			public const int MoreFaqListContentList = 2131427650;
			
			// aapt resource value: 0x7f0c0143
			public const int MoreFaqListItemTemplateArrow = 2131427651;
			
			// aapt resource value: 0x7f0c0144
			public const int MoreFaqListItemTemplateText = 2131427652;
			
			// aapt resource value: 0x7f0c0151
			public const int MorePrivacyPolicyLayoutInfos = 2131427665;
			
			// aapt resource value: 0x7f0c0153
			public const int MoreRefundCalculatorSpinnerCountry = 2131427667;
			
			// aapt resource value: 0x7f0c015e
			public const int MoreTfsProcessingInfoIndicator = 2131427678;
			
			// aapt resource value: 0x7f0c015f
			public const int MoreTfsProcessingInfoTfsProcess = 2131427679;
			
			// aapt resource value: 0x7f0c0175
			public const int OnboardingTutorialButtonGetStartet = 2131427701;
			
			// aapt resource value: 0x7f0c0176
			public const int OnboardingTutorialIndicator = 2131427702;
			
			// aapt resource value: 0x7f0c0173
			public const int OnboardingTutorialRootLayout = 2131427699;
			
			// aapt resource value: 0x7f0c0174
			public const int OnboardingTutorialViewPager = 2131427700;
			
			// aapt resource value: 0x7f0c0177
			public const int PasswordResetDialogContainer = 2131427703;
			
			// aapt resource value: 0x7f0c0179
			public const int ProfileAccountSettingsButtonChangeLanguage = 2131427705;
			
			// aapt resource value: 0x7f0c017e
			public const int ProfileAccountSettingsButtonChangeLanguageChinese = 2131427710;
			
			// aapt resource value: 0x7f0c017c
			public const int ProfileAccountSettingsButtonChangeLanguageEnglish = 2131427708;
			
			// aapt resource value: 0x7f0c017d
			public const int ProfileAccountSettingsButtonChangeLanguageRussian = 2131427709;
			
			// aapt resource value: 0x7f0c0178
			public const int ProfileAccountSettingsButtonChangePassword = 2131427704;
			
			// aapt resource value: 0x7f0c017a
			public const int ProfileAccountSettingsButtonClearCache = 2131427706;
			
			// aapt resource value: 0x7f0c017b
			public const int ProfileAccountSettingsButtonLogout = 2131427707;
			
			// aapt resource value: 0x7f0c01ae
			public const int ProfileButtonCard = 2131427758;
			
			// aapt resource value: 0x7f0c01a8
			public const int ProfileDetailsButtonSave = 2131427752;
			
			// aapt resource value: 0x7f0c018b
			public const int ProfileDetailsButtonScanPassport = 2131427723;
			
			// aapt resource value: 0x7f0c018e
			public const int ProfileDetailsEditTextFirstName = 2131427726;
			
			// aapt resource value: 0x7f0c0190
			public const int ProfileDetailsEditTextLastName = 2131427728;
			
			// aapt resource value: 0x7f0c01a3
			public const int ProfileDetailsEditTextMobileNumber = 2131427747;
			
			// aapt resource value: 0x7f0c01a1
			public const int ProfileDetailsEditTextMobileNumberDialcode = 2131427745;
			
			// aapt resource value: 0x7f0c0198
			public const int ProfileDetailsEditTextPassportExpiryDate = 2131427736;
			
			// aapt resource value: 0x7f0c0192
			public const int ProfileDetailsEditTextPassportNumber = 2131427730;
			
			// aapt resource value: 0x7f0c019d
			public const int ProfileDetailsEditTextPostalCode = 2131427741;
			
			// aapt resource value: 0x7f0c019b
			public const int ProfileDetailsEditTextStreet = 2131427739;
			
			// aapt resource value: 0x7f0c019f
			public const int ProfileDetailsEditTextTown = 2131427743;
			
			// aapt resource value: 0x7f0c0199
			public const int ProfileDetailsFrameClickCatcherPassportExpiryDate = 2131427737;
			
			// aapt resource value: 0x7f0c018a
			public const int ProfileDetailsFrameScanPassport = 2131427722;
			
			// aapt resource value: 0x7f0c01a6
			public const int ProfileDetailsLabelDisclaimer = 2131427750;
			
			// aapt resource value: 0x7f0c01a7
			public const int ProfileDetailsLabelOptOut = 2131427751;
			
			// aapt resource value: 0x7f0c018c
			public const int ProfileDetailsLayoutInput = 2131427724;
			
			// aapt resource value: 0x7f0c0189
			public const int ProfileDetailsScrollViewRoot = 2131427721;
			
			// aapt resource value: 0x7f0c0193
			public const int ProfileDetailsSpinnerCountryOfIssue = 2131427731;
			
			// aapt resource value: 0x7f0c0194
			public const int ProfileDetailsSpinnerCountryOfIssueHint = 2131427732;
			
			// aapt resource value: 0x7f0c0195
			public const int ProfileDetailsSpinnerCountryOfResidence = 2131427733;
			
			// aapt resource value: 0x7f0c0196
			public const int ProfileDetailsSpinnerCountryOfResidenceHint = 2131427734;
			
			// aapt resource value: 0x7f0c01a4
			public const int ProfileDetailsSpinnerGender = 2131427748;
			
			// aapt resource value: 0x7f0c01a5
			public const int ProfileDetailsSpinnerHint = 2131427749;
			
			// aapt resource value: 0x7f0c01a9
			public const int ProfileDetailsSpinnerTemplateText = 2131427753;
			
			// aapt resource value: 0x7f0c018d
			public const int ProfileDetailsTextInputLayoutFirstName = 2131427725;
			
			// aapt resource value: 0x7f0c018f
			public const int ProfileDetailsTextInputLayoutLastName = 2131427727;
			
			// aapt resource value: 0x7f0c01a2
			public const int ProfileDetailsTextInputLayoutMobileNumber = 2131427746;
			
			// aapt resource value: 0x7f0c01a0
			public const int ProfileDetailsTextInputLayoutMobileNumberDialcode = 2131427744;
			
			// aapt resource value: 0x7f0c0197
			public const int ProfileDetailsTextInputLayoutPassportExpiryDate = 2131427735;
			
			// aapt resource value: 0x7f0c0191
			public const int ProfileDetailsTextInputLayoutPassportNumber = 2131427729;
			
			// aapt resource value: 0x7f0c019c
			public const int ProfileDetailsTextInputLayoutPostalCode = 2131427740;
			
			// aapt resource value: 0x7f0c019a
			public const int ProfileDetailsTextInputLayoutStreet = 2131427738;
			
			// aapt resource value: 0x7f0c019e
			public const int ProfileDetailsTextInputLayoutTown = 2131427742;
			
			// aapt resource value: 0x7f0c01b5
			public const int ProfileHomeButtonAccountRefundMethod = 2131427765;
			
			// aapt resource value: 0x7f0c01b4
			public const int ProfileHomeButtonAccountSettings = 2131427764;
			
			// aapt resource value: 0x7f0c01b8
			public const int ProfileHomeCreateAccountBtn = 2131427768;
			
			// aapt resource value: 0x7f0c01b1
			public const int ProfileHomeImageUserArrow = 2131427761;
			
			// aapt resource value: 0x7f0c01b3
			public const int ProfileHomeLabelUserMail = 2131427763;
			
			// aapt resource value: 0x7f0c01b2
			public const int ProfileHomeLabelUserName = 2131427762;
			
			// aapt resource value: 0x7f0c01ab
			public const int ProfileHomeLayoutCard = 2131427755;
			
			// aapt resource value: 0x7f0c01b6
			public const int ProfileHomeLayoutGuest = 2131427766;
			
			// aapt resource value: 0x7f0c01b7
			public const int ProfileHomeLayoutGuestButtons = 2131427767;
			
			// aapt resource value: 0x7f0c01e7
			public const int ProfileHomeLayoutGuestButtonsCompleted = 2131427815;
			
			// aapt resource value: 0x7f0c01e5
			public const int ProfileHomeLayoutUserButtonsCompleted = 2131427813;
			
			// aapt resource value: 0x7f0c01b9
			public const int ProfileHomeLoginBtn = 2131427769;
			
			// aapt resource value: 0x7f0c01b0
			public const int ProfileHomeRelativeLayoutProfileDetails = 2131427760;
			
			// aapt resource value: 0x7f0c01aa
			public const int ProfileHomeScrollViewRegisteredUser = 2131427754;
			
			// aapt resource value: 0x7f0c01bf
			public const int ProfileMembershipCardImageBarcode = 2131427775;
			
			// aapt resource value: 0x7f0c01c0
			public const int ProfileMembershipCardLabelCardNumber = 2131427776;
			
			// aapt resource value: 0x7f0c01bd
			public const int ProfileMembershipCardLabelCountryOfIssue = 2131427773;
			
			// aapt resource value: 0x7f0c01be
			public const int ProfileMembershipCardLabelCountryOfResidence = 2131427774;
			
			// aapt resource value: 0x7f0c01bb
			public const int ProfileMembershipCardLabelName = 2131427771;
			
			// aapt resource value: 0x7f0c01bc
			public const int ProfileMembershipCardLabelPassportNumber = 2131427772;
			
			// aapt resource value: 0x7f0c01c1
			public const int ProfileRefundMethodButtonChangeMail = 2131427777;
			
			// aapt resource value: 0x7f0c01ac
			public const int ProfileRootLabelMembershipCardId = 2131427756;
			
			// aapt resource value: 0x7f0c01ad
			public const int ProfileRootLabelMembershipCardName = 2131427757;
			
			// aapt resource value: 0x7f0c0157
			public const int RefundCalculatorEditTextPurchaseAmount = 2131427671;
			
			// aapt resource value: 0x7f0c0158
			public const int RefundCalculatorHeaderLayout = 2131427672;
			
			// aapt resource value: 0x7f0c0159
			public const int RefundCalculatorHeaderTotalSaving = 2131427673;
			
			// aapt resource value: 0x7f0c0156
			public const int RefundCalculatorInputLayoutPurchaseAmount = 2131427670;
			
			// aapt resource value: 0x7f0c0154
			public const int RefundCalculatorInputPanel = 2131427668;
			
			// aapt resource value: 0x7f0c015c
			public const int RefundCalculatorLabelRefundAmount = 2131427676;
			
			// aapt resource value: 0x7f0c015b
			public const int RefundCalculatorLabelRefundCurrency = 2131427675;
			
			// aapt resource value: 0x7f0c0155
			public const int RefundCalculatorLabelUsersCurrencyPurchaseAmount = 2131427669;
			
			// aapt resource value: 0x7f0c015a
			public const int RefundCalculatorLabelUsersCurrencyTotalSaving = 2131427674;
			
			// aapt resource value: 0x7f0c0152
			public const int RefundCalculatorRootPanel = 2131427666;
			
			// aapt resource value: 0x7f0c01c2
			public const int RefundTrackerDetailStatusBar = 2131427778;
			
			// aapt resource value: 0x7f0c01d9
			public const int RefundTrackerDetailsButtonContact = 2131427801;
			
			// aapt resource value: 0x7f0c01ce
			public const int RefundTrackerDetailsButtonCustomsPoints = 2131427790;
			
			// aapt resource value: 0x7f0c01d8
			public const int RefundTrackerDetailsButtonFaq = 2131427800;
			
			// aapt resource value: 0x7f0c01d7
			public const int RefundTrackerDetailsButtonProcess = 2131427799;
			
			// aapt resource value: 0x7f0c01d3
			public const int RefundTrackerDetailsHeaderPurchaseAmount = 2131427795;
			
			// aapt resource value: 0x7f0c01d4
			public const int RefundTrackerDetailsHeaderPurchaseDate = 2131427796;
			
			// aapt resource value: 0x7f0c01c3
			public const int RefundTrackerDetailsHeaderSavings = 2131427779;
			
			// aapt resource value: 0x7f0c01cf
			public const int RefundTrackerDetailsLabelDocId = 2131427791;
			
			// aapt resource value: 0x7f0c01d1
			public const int RefundTrackerDetailsLabelMerchantAddress = 2131427793;
			
			// aapt resource value: 0x7f0c01d0
			public const int RefundTrackerDetailsLabelMerchantName = 2131427792;
			
			// aapt resource value: 0x7f0c01d5
			public const int RefundTrackerDetailsLabelPurchaseAmount = 2131427797;
			
			// aapt resource value: 0x7f0c01d6
			public const int RefundTrackerDetailsLabelPurchaseDate = 2131427798;
			
			// aapt resource value: 0x7f0c01cb
			public const int RefundTrackerDetailsLabelRefundInfo = 2131427787;
			
			// aapt resource value: 0x7f0c01cd
			public const int RefundTrackerDetailsLabelRefundNonCashDescription = 2131427789;
			
			// aapt resource value: 0x7f0c01cc
			public const int RefundTrackerDetailsLabelRefundPaymentStatus = 2131427788;
			
			// aapt resource value: 0x7f0c01c5
			public const int RefundTrackerDetailsLabelSavings = 2131427781;
			
			// aapt resource value: 0x7f0c01c4
			public const int RefundTrackerDetailsLabelSavingsCurrency = 2131427780;
			
			// aapt resource value: 0x7f0c01ca
			public const int RefundTrackerDetailsLayoutDescriptions = 2131427786;
			
			// aapt resource value: 0x7f0c01c9
			public const int RefundTrackerDetailsSeperator = 2131427785;
			
			// aapt resource value: 0x7f0c01d2
			public const int RefundTrackerDetailsSeperator2 = 2131427794;
			
			// aapt resource value: 0x7f0c01c6
			public const int RefundTrackerDetailsStatusContainer = 2131427782;
			
			// aapt resource value: 0x7f0c01c7
			public const int RefundTrackerDetailsStatusIndicator = 2131427783;
			
			// aapt resource value: 0x7f0c01c8
			public const int RefundTrackerDetailsStatusLabel = 2131427784;
			
			// aapt resource value: 0x7f0c01e2
			public const int RefundTrackerEnterDocIdBtn1 = 2131427810;
			
			// aapt resource value: 0x7f0c01e9
			public const int RefundTrackerEnterDocIdBtn2 = 2131427817;
			
			// aapt resource value: 0x7f0c01f0
			public const int RefundTrackerListButtonAddPurchase = 2131427824;
			
			// aapt resource value: 0x7f0c01ed
			public const int RefundTrackerListButtonAddTransaction = 2131427821;
			
			// aapt resource value: 0x7f0c01de
			public const int RefundTrackerListButtonAddTransactionCenter = 2131427806;
			
			// aapt resource value: 0x7f0c01e6
			public const int RefundTrackerListButtonAddTransactionCompleted = 2131427814;
			
			// aapt resource value: 0x7f0c01e4
			public const int RefundTrackerListButtonViewCompleted = 2131427812;
			
			// aapt resource value: 0x7f0c01ef
			public const int RefundTrackerListCompletedList = 2131427823;
			
			// aapt resource value: 0x7f0c01ec
			public const int RefundTrackerListHeaderItemTemplateHeaderTotalSaving = 2131427820;
			
			// aapt resource value: 0x7f0c01f2
			public const int RefundTrackerListHeaderItemTemplateLabelTotalSaving = 2131427826;
			
			// aapt resource value: 0x7f0c01f1
			public const int RefundTrackerListHeaderItemTemplateLabelTotalSavingCurrency = 2131427825;
			
			// aapt resource value: 0x7f0c01dd
			public const int RefundTrackerListImageDownArrow = 2131427805;
			
			// aapt resource value: 0x7f0c01e0
			public const int RefundTrackerListImagePassport = 2131427808;
			
			// aapt resource value: 0x7f0c01db
			public const int RefundTrackerListImageShoppingBag = 2131427803;
			
			// aapt resource value: 0x7f0c01f9
			public const int RefundTrackerListItemPurchaseAmount = 2131427833;
			
			// aapt resource value: 0x7f0c01f8
			public const int RefundTrackerListItemRefundAmount = 2131427832;
			
			// aapt resource value: 0x7f0c01f6
			public const int RefundTrackerListItemSeperatorLine = 2131427830;
			
			// aapt resource value: 0x7f0c01f7
			public const int RefundTrackerListItemShopName = 2131427831;
			
			// aapt resource value: 0x7f0c01f3
			public const int RefundTrackerListItemStatusContainer = 2131427827;
			
			// aapt resource value: 0x7f0c01f4
			public const int RefundTrackerListItemStatusIndicator = 2131427828;
			
			// aapt resource value: 0x7f0c01f5
			public const int RefundTrackerListItemStatusLabel = 2131427829;
			
			// aapt resource value: 0x7f0c01dc
			public const int RefundTrackerListLabelInfo = 2131427804;
			
			// aapt resource value: 0x7f0c01ee
			public const int RefundTrackerListLayout = 2131427822;
			
			// aapt resource value: 0x7f0c01da
			public const int RefundTrackerListLayoutEmpty = 2131427802;
			
			// aapt resource value: 0x7f0c01df
			public const int RefundTrackerListLayoutEmptyGuest = 2131427807;
			
			// aapt resource value: 0x7f0c01ea
			public const int RefundTrackerListLayoutFilled = 2131427818;
			
			// aapt resource value: 0x7f0c01e3
			public const int RefundTrackerListLayoutWithCompleted = 2131427811;
			
			// aapt resource value: 0x7f0c01eb
			public const int RefundTrackerListTransactionList = 2131427819;
			
			// aapt resource value: 0x7f0c01fa
			public const int RefundTrackerPointDetailsButtonGetMeThere = 2131427834;
			
			// aapt resource value: 0x7f0c01fd
			public const int RefundTrackerPointDetailsButtonViewOnMap = 2131427837;
			
			// aapt resource value: 0x7f0c01fc
			public const int RefundTrackerPointDetailsLabelAddress = 2131427836;
			
			// aapt resource value: 0x7f0c01fb
			public const int RefundTrackerPointDetailsLabelName = 2131427835;
			
			// aapt resource value: 0x7f0c01ff
			public const int RefundTrackerPointDetailsLabelOpeningHours = 2131427839;
			
			// aapt resource value: 0x7f0c0200
			public const int RefundTrackerPointDetailsLayoutInfos = 2131427840;
			
			// aapt resource value: 0x7f0c01fe
			public const int RefundTrackerPointDetailsLayoutOpeningTimes = 2131427838;
			
			// aapt resource value: 0x7f0c0202
			public const int RefundTrackerPointDetailsMapAddressCard = 2131427842;
			
			// aapt resource value: 0x7f0c0208
			public const int RefundTrackerPointDetailsMapButtonGo = 2131427848;
			
			// aapt resource value: 0x7f0c0205
			public const int RefundTrackerPointDetailsMapImageArrow = 2131427845;
			
			// aapt resource value: 0x7f0c0207
			public const int RefundTrackerPointDetailsMapLabelAddress = 2131427847;
			
			// aapt resource value: 0x7f0c0204
			public const int RefundTrackerPointDetailsMapLabelDistance = 2131427844;
			
			// aapt resource value: 0x7f0c0206
			public const int RefundTrackerPointDetailsMapLabelName = 2131427846;
			
			// aapt resource value: 0x7f0c0203
			public const int RefundTrackerPointDetailsMapLabelPointType = 2131427843;
			
			// aapt resource value: 0x7f0c0201
			public const int RefundTrackerPointDetailsMapMapControl = 2131427841;
			
			// aapt resource value: 0x7f0c0209
			public const int RefundTrackerPointListButtonFilter = 2131427849;
			
			// aapt resource value: 0x7f0c020a
			public const int RefundTrackerPointListButtonHeader = 2131427850;
			
			// aapt resource value: 0x7f0c0213
			public const int RefundTrackerPointListButtonMap = 2131427859;
			
			// aapt resource value: 0x7f0c020c
			public const int RefundTrackerPointListContentLayout = 2131427852;
			
			// aapt resource value: 0x7f0c0215
			public const int RefundTrackerPointListFilterButtonAll = 2131427861;
			
			// aapt resource value: 0x7f0c020d
			public const int RefundTrackerPointListFilterButtonCustoms = 2131427853;
			
			// aapt resource value: 0x7f0c020f
			public const int RefundTrackerPointListFilterButtonCustomsUnderline = 2131427855;
			
			// aapt resource value: 0x7f0c020e
			public const int RefundTrackerPointListFilterButtonRefund = 2131427854;
			
			// aapt resource value: 0x7f0c0210
			public const int RefundTrackerPointListFilterButtonRefundUnderline = 2131427856;
			
			// aapt resource value: 0x7f0c0214
			public const int RefundTrackerPointListFilterClose = 2131427860;
			
			// aapt resource value: 0x7f0c0211
			public const int RefundTrackerPointListLabeNoEntry = 2131427857;
			
			// aapt resource value: 0x7f0c020b
			public const int RefundTrackerPointListLabelHeader = 2131427851;
			
			// aapt resource value: 0x7f0c0217
			public const int RefundTrackerPointListListTemplateImageArrow = 2131427863;
			
			// aapt resource value: 0x7f0c021a
			public const int RefundTrackerPointListListTemplateLabelAddress = 2131427866;
			
			// aapt resource value: 0x7f0c0216
			public const int RefundTrackerPointListListTemplateLabelDistance = 2131427862;
			
			// aapt resource value: 0x7f0c0218
			public const int RefundTrackerPointListListTemplateLabelName = 2131427864;
			
			// aapt resource value: 0x7f0c0219
			public const int RefundTrackerPointListListTemplateLabelTopBrands = 2131427865;
			
			// aapt resource value: 0x7f0c0212
			public const int RefundTrackerPointListResultList = 2131427858;
			
			// aapt resource value: 0x7f0c021d
			public const int RefundTrackerPointMapButtonGo = 2131427869;
			
			// aapt resource value: 0x7f0c021b
			public const int RefundTrackerPointMapMapControl = 2131427867;
			
			// aapt resource value: 0x7f0c021c
			public const int RefundTrackerPointMapPointList = 2131427868;
			
			// aapt resource value: 0x7f0c021f
			public const int RefundTrackerPointSearchButtonNearby = 2131427871;
			
			// aapt resource value: 0x7f0c021e
			public const int RefundTrackerPointSearchInputSearchText = 2131427870;
			
			// aapt resource value: 0x7f0c0220
			public const int RefundTrackerPointSearchLabeNoEntry = 2131427872;
			
			// aapt resource value: 0x7f0c0221
			public const int RefundTrackerPointSearchResultList = 2131427873;
			
			// aapt resource value: 0x7f0c022c
			public const int RefundTrackerRegisterButtonFindDocId = 2131427884;
			
			// aapt resource value: 0x7f0c0226
			public const int RefundTrackerRegisterButtonScan = 2131427878;
			
			// aapt resource value: 0x7f0c0223
			public const int RefundTrackerRegisterButtonTrack = 2131427875;
			
			// aapt resource value: 0x7f0c022b
			public const int RefundTrackerRegisterEditTextAmount = 2131427883;
			
			// aapt resource value: 0x7f0c0229
			public const int RefundTrackerRegisterEditTextDocId = 2131427881;
			
			// aapt resource value: 0x7f0c0227
			public const int RefundTrackerRegisterLayoutInput = 2131427879;
			
			// aapt resource value: 0x7f0c0222
			public const int RefundTrackerRegisterRootPanel = 2131427874;
			
			// aapt resource value: 0x7f0c0225
			public const int RefundTrackerRegisterScanPassport = 2131427877;
			
			// aapt resource value: 0x7f0c0224
			public const int RefundTrackerRegisterScrollViewRoot = 2131427876;
			
			// aapt resource value: 0x7f0c022a
			public const int RefundTrackerRegisterTextInputLayoutAmount = 2131427882;
			
			// aapt resource value: 0x7f0c0228
			public const int RefundTrackerRegisterTextInputLayoutDocId = 2131427880;
			
			// aapt resource value: 0x7f0c01e1
			public const int RefundTrackerScanPassportBtn1 = 2131427809;
			
			// aapt resource value: 0x7f0c01e8
			public const int RefundTrackerScanPassportBtn2 = 2131427816;
			
			// aapt resource value: 0x7f0c0042
			public const int SHIFT = 2131427394;
			
			// aapt resource value: 0x7f0c0043
			public const int SYM = 2131427395;
			
			// aapt resource value: 0x7f0c0236
			public const int SignInButtonForgotPassword = 2131427894;
			
			// aapt resource value: 0x7f0c022e
			public const int SignInButtonLogin = 2131427886;
			
			// aapt resource value: 0x7f0c0235
			public const int SignInButtonShowPassword = 2131427893;
			
			// aapt resource value: 0x7f0c0232
			public const int SignInEditTextEmail = 2131427890;
			
			// aapt resource value: 0x7f0c0234
			public const int SignInEditTextPassword = 2131427892;
			
			// aapt resource value: 0x7f0c0239
			public const int SignInHomeContinueGuestBtn = 2131427897;
			
			// aapt resource value: 0x7f0c0237
			public const int SignInHomeCreateAccountBtn = 2131427895;
			
			// aapt resource value: 0x7f0c0238
			public const int SignInHomeLoginBtn = 2131427896;
			
			// aapt resource value: 0x7f0c0231
			public const int SignInInputLayoutEmail = 2131427889;
			
			// aapt resource value: 0x7f0c0233
			public const int SignInInputLayoutPassword = 2131427891;
			
			// aapt resource value: 0x7f0c0230
			public const int SignInLayoutInput = 2131427888;
			
			// aapt resource value: 0x7f0c023a
			public const int SignInPasswordRecoveryButtonReset = 2131427898;
			
			// aapt resource value: 0x7f0c023c
			public const int SignInPasswordRecoveryEditTextEmail = 2131427900;
			
			// aapt resource value: 0x7f0c023b
			public const int SignInPasswordRecoveryInputLayoutEmail = 2131427899;
			
			// aapt resource value: 0x7f0c022d
			public const int SignInRootPanel = 2131427885;
			
			// aapt resource value: 0x7f0c022f
			public const int SignInScrollViewRoot = 2131427887;
			
			// aapt resource value: 0x7f0c023d
			public const int SignUpRootContainer = 2131427901;
			
			// aapt resource value: 0x7f0c0240
			public const int SignUpStep1ButtonNextStep = 2131427904;
			
			// aapt resource value: 0x7f0c0246
			public const int SignUpStep1ButtonShowPassword = 2131427910;
			
			// aapt resource value: 0x7f0c0243
			public const int SignUpStep1EditTextEmail = 2131427907;
			
			// aapt resource value: 0x7f0c0245
			public const int SignUpStep1EditTextPassword = 2131427909;
			
			// aapt resource value: 0x7f0c023e
			public const int SignUpStep1FragmentContainer = 2131427902;
			
			// aapt resource value: 0x7f0c023f
			public const int SignUpStep1RootPanel = 2131427903;
			
			// aapt resource value: 0x7f0c0241
			public const int SignUpStep1ScrollViewRoot = 2131427905;
			
			// aapt resource value: 0x7f0c0242
			public const int SignUpStep1TextInputLayoutEmail = 2131427906;
			
			// aapt resource value: 0x7f0c0244
			public const int SignUpStep1TextInputLayoutPassword = 2131427908;
			
			// aapt resource value: 0x7f0c024a
			public const int SignUpStep2ButtonScanPassport = 2131427914;
			
			// aapt resource value: 0x7f0c025a
			public const int SignUpStep2ButtonSignUp = 2131427930;
			
			// aapt resource value: 0x7f0c0259
			public const int SignUpStep2CheckboxToc = 2131427929;
			
			// aapt resource value: 0x7f0c0254
			public const int SignUpStep2EditTextCountryOfIssue = 2131427924;
			
			// aapt resource value: 0x7f0c0257
			public const int SignUpStep2EditTextCountryOfResidence = 2131427927;
			
			// aapt resource value: 0x7f0c024d
			public const int SignUpStep2EditTextFirstName = 2131427917;
			
			// aapt resource value: 0x7f0c024f
			public const int SignUpStep2EditTextLastName = 2131427919;
			
			// aapt resource value: 0x7f0c0251
			public const int SignUpStep2EditTextPassportNumber = 2131427921;
			
			// aapt resource value: 0x7f0c0249
			public const int SignUpStep2FrameScanPassport = 2131427913;
			
			// aapt resource value: 0x7f0c0258
			public const int SignUpStep2LabelToc = 2131427928;
			
			// aapt resource value: 0x7f0c024b
			public const int SignUpStep2LayoutInput = 2131427915;
			
			// aapt resource value: 0x7f0c0247
			public const int SignUpStep2RootPanel = 2131427911;
			
			// aapt resource value: 0x7f0c0248
			public const int SignUpStep2ScrollViewRoot = 2131427912;
			
			// aapt resource value: 0x7f0c0253
			public const int SignUpStep2SpinnerCountryOfIssue = 2131427923;
			
			// aapt resource value: 0x7f0c0256
			public const int SignUpStep2SpinnerCountryOfResidence = 2131427926;
			
			// aapt resource value: 0x7f0c0252
			public const int SignUpStep2TextInputLayoutCountryOfIssue = 2131427922;
			
			// aapt resource value: 0x7f0c0255
			public const int SignUpStep2TextInputLayoutCountryOfResidence = 2131427925;
			
			// aapt resource value: 0x7f0c024c
			public const int SignUpStep2TextInputLayoutFirstName = 2131427916;
			
			// aapt resource value: 0x7f0c024e
			public const int SignUpStep2TextInputLayoutLastName = 2131427918;
			
			// aapt resource value: 0x7f0c0250
			public const int SignUpStep2TextInputLayoutPassportNumber = 2131427920;
			
			// aapt resource value: 0x7f0c025d
			public const int WhereToFindDocIdContainer = 2131427933;
			
			// aapt resource value: 0x7f0c0163
			public const int action0 = 2131427683;
			
			// aapt resource value: 0x7f0c009e
			public const int action_bar = 2131427486;
			
			// aapt resource value: 0x7f0c0001
			public const int action_bar_activity_content = 2131427329;
			
			// aapt resource value: 0x7f0c009d
			public const int action_bar_container = 2131427485;
			
			// aapt resource value: 0x7f0c0099
			public const int action_bar_root = 2131427481;
			
			// aapt resource value: 0x7f0c0002
			public const int action_bar_spinner = 2131427330;
			
			// aapt resource value: 0x7f0c007e
			public const int action_bar_subtitle = 2131427454;
			
			// aapt resource value: 0x7f0c007d
			public const int action_bar_title = 2131427453;
			
			// aapt resource value: 0x7f0c0160
			public const int action_container = 2131427680;
			
			// aapt resource value: 0x7f0c009f
			public const int action_context_bar = 2131427487;
			
			// aapt resource value: 0x7f0c0167
			public const int action_divider = 2131427687;
			
			// aapt resource value: 0x7f0c0161
			public const int action_image = 2131427681;
			
			// aapt resource value: 0x7f0c0003
			public const int action_menu_divider = 2131427331;
			
			// aapt resource value: 0x7f0c0004
			public const int action_menu_presenter = 2131427332;
			
			// aapt resource value: 0x7f0c009b
			public const int action_mode_bar = 2131427483;
			
			// aapt resource value: 0x7f0c009a
			public const int action_mode_bar_stub = 2131427482;
			
			// aapt resource value: 0x7f0c007f
			public const int action_mode_close_button = 2131427455;
			
			// aapt resource value: 0x7f0c0162
			public const int action_text = 2131427682;
			
			// aapt resource value: 0x7f0c0170
			public const int actions = 2131427696;
			
			// aapt resource value: 0x7f0c0080
			public const int activity_chooser_view_content = 2131427456;
			
			// aapt resource value: 0x7f0c0033
			public const int add = 2131427379;
			
			// aapt resource value: 0x7f0c0023
			public const int adjust_height = 2131427363;
			
			// aapt resource value: 0x7f0c0024
			public const int adjust_width = 2131427364;
			
			// aapt resource value: 0x7f0c0092
			public const int alertTitle = 2131427474;
			
			// aapt resource value: 0x7f0c005d
			public const int all = 2131427421;
			
			// aapt resource value: 0x7f0c0044
			public const int always = 2131427396;
			
			// aapt resource value: 0x7f0c001d
			public const int amu_text = 2131427357;
			
			// aapt resource value: 0x7f0c0061
			public const int async = 2131427425;
			
			// aapt resource value: 0x7f0c0028
			public const int auto = 2131427368;
			
			// aapt resource value: 0x7f0c0072
			public const int back = 2131427442;
			
			// aapt resource value: 0x7f0c003b
			public const int beginning = 2131427387;
			
			// aapt resource value: 0x7f0c006b
			public const int blink = 2131427435;
			
			// aapt resource value: 0x7f0c0062
			public const int blocking = 2131427426;
			
			// aapt resource value: 0x7f0c0049
			public const int bottom = 2131427401;
			
			// aapt resource value: 0x7f0c0075
			public const int bottom_half = 2131427445;
			
			// aapt resource value: 0x7f0c0079
			public const int bottom_left = 2131427449;
			
			// aapt resource value: 0x7f0c007a
			public const int bottom_right = 2131427450;
			
			// aapt resource value: 0x7f0c0085
			public const int buttonPanel = 2131427461;
			
			// aapt resource value: 0x7f0c0164
			public const int cancel_action = 2131427684;
			
			// aapt resource value: 0x7f0c0050
			public const int center = 2131427408;
			
			// aapt resource value: 0x7f0c0051
			public const int center_horizontal = 2131427409;
			
			// aapt resource value: 0x7f0c0052
			public const int center_vertical = 2131427410;
			
			// aapt resource value: 0x7f0c0095
			public const int checkbox = 2131427477;
			
			// aapt resource value: 0x7f0c016c
			public const int chronometer = 2131427692;
			
			// aapt resource value: 0x7f0c0059
			public const int clip_horizontal = 2131427417;
			
			// aapt resource value: 0x7f0c005a
			public const int clip_vertical = 2131427418;
			
			// aapt resource value: 0x7f0c0045
			public const int collapseActionView = 2131427397;
			
			// aapt resource value: 0x7f0c00be
			public const int container = 2131427518;
			
			// aapt resource value: 0x7f0c0088
			public const int contentPanel = 2131427464;
			
			// aapt resource value: 0x7f0c0067
			public const int contour_point = 2131427431;
			
			// aapt resource value: 0x7f0c0068
			public const int contour_rect = 2131427432;
			
			// aapt resource value: 0x7f0c0069
			public const int contour_underline = 2131427433;
			
			// aapt resource value: 0x7f0c00bf
			public const int coordinator = 2131427519;
			
			// aapt resource value: 0x7f0c008f
			public const int custom = 2131427471;
			
			// aapt resource value: 0x7f0c008e
			public const int customPanel = 2131427470;
			
			// aapt resource value: 0x7f0c0029
			public const int dark = 2131427369;
			
			// aapt resource value: 0x7f0c009c
			public const int decor_content_parent = 2131427484;
			
			// aapt resource value: 0x7f0c0082
			public const int default_activity_button = 2131427458;
			
			// aapt resource value: 0x7f0c00c1
			public const int design_bottom_sheet = 2131427521;
			
			// aapt resource value: 0x7f0c00c8
			public const int design_menu_item_action_area = 2131427528;
			
			// aapt resource value: 0x7f0c00c7
			public const int design_menu_item_action_area_stub = 2131427527;
			
			// aapt resource value: 0x7f0c00c6
			public const int design_menu_item_text = 2131427526;
			
			// aapt resource value: 0x7f0c00c5
			public const int design_navigation_view = 2131427525;
			
			// aapt resource value: 0x7f0c002d
			public const int disableHome = 2131427373;
			
			// aapt resource value: 0x7f0c00a0
			public const int edit_query = 2131427488;
			
			// aapt resource value: 0x7f0c003c
			public const int end = 2131427388;
			
			// aapt resource value: 0x7f0c0172
			public const int end_padder = 2131427698;
			
			// aapt resource value: 0x7f0c004b
			public const int enterAlways = 2131427403;
			
			// aapt resource value: 0x7f0c004c
			public const int enterAlwaysCollapsed = 2131427404;
			
			// aapt resource value: 0x7f0c004d
			public const int exitUntilCollapsed = 2131427405;
			
			// aapt resource value: 0x7f0c0081
			public const int expand_activities_button = 2131427457;
			
			// aapt resource value: 0x7f0c0094
			public const int expanded_menu = 2131427476;
			
			// aapt resource value: 0x7f0c0073
			public const int external = 2131427443;
			
			// aapt resource value: 0x7f0c005b
			public const int fill = 2131427419;
			
			// aapt resource value: 0x7f0c005c
			public const int fill_horizontal = 2131427420;
			
			// aapt resource value: 0x7f0c0053
			public const int fill_vertical = 2131427411;
			
			// aapt resource value: 0x7f0c005f
			public const int @fixed = 2131427423;
			
			// aapt resource value: 0x7f0c0063
			public const int forever = 2131427427;
			
			// aapt resource value: 0x7f0c01af
			public const int frameLayout2 = 2131427759;
			
			// aapt resource value: 0x7f0c0074
			public const int front = 2131427444;
			
			// aapt resource value: 0x7f0c000a
			public const int ghost_view = 2131427338;
			
			// aapt resource value: 0x7f0c0005
			public const int home = 2131427333;
			
			// aapt resource value: 0x7f0c002e
			public const int homeAsUp = 2131427374;
			
			// aapt resource value: 0x7f0c001e
			public const int hybrid = 2131427358;
			
			// aapt resource value: 0x7f0c0084
			public const int icon = 2131427460;
			
			// aapt resource value: 0x7f0c0171
			public const int icon_group = 2131427697;
			
			// aapt resource value: 0x7f0c0025
			public const int icon_only = 2131427365;
			
			// aapt resource value: 0x7f0c0046
			public const int ifRoom = 2131427398;
			
			// aapt resource value: 0x7f0c0077
			public const int image = 2131427447;
			
			// aapt resource value: 0x7f0c016d
			public const int info = 2131427693;
			
			// aapt resource value: 0x7f0c0064
			public const int italic = 2131427428;
			
			// aapt resource value: 0x7f0c0000
			public const int item_touch_helper_previous_elevation = 2131427328;
			
			// aapt resource value: 0x7f0c006c
			public const int kitt = 2131427436;
			
			// aapt resource value: 0x7f0c00bd
			public const int largeLabel = 2131427517;
			
			// aapt resource value: 0x7f0c0054
			public const int left = 2131427412;
			
			// aapt resource value: 0x7f0c002a
			public const int light = 2131427370;
			
			// aapt resource value: 0x7f0c0017
			public const int line1 = 2131427351;
			
			// aapt resource value: 0x7f0c0018
			public const int line3 = 2131427352;
			
			// aapt resource value: 0x7f0c002b
			public const int listMode = 2131427371;
			
			// aapt resource value: 0x7f0c0083
			public const int list_item = 2131427459;
			
			// aapt resource value: 0x7f0c0078
			public const int manual = 2131427448;
			
			// aapt resource value: 0x7f0c025f
			public const int masked = 2131427935;
			
			// aapt resource value: 0x7f0c0166
			public const int media_actions = 2131427686;
			
			// aapt resource value: 0x7f0c025c
			public const int message = 2131427932;
			
			// aapt resource value: 0x7f0c003d
			public const int middle = 2131427389;
			
			// aapt resource value: 0x7f0c005e
			public const int mini = 2131427422;
			
			// aapt resource value: 0x7f0c0034
			public const int multiply = 2131427380;
			
			// aapt resource value: 0x7f0c00c4
			public const int navigation_header_container = 2131427524;
			
			// aapt resource value: 0x7f0c0047
			public const int never = 2131427399;
			
			// aapt resource value: 0x7f0c001f
			public const int none = 2131427359;
			
			// aapt resource value: 0x7f0c0020
			public const int normal = 2131427360;
			
			// aapt resource value: 0x7f0c016f
			public const int notification_background = 2131427695;
			
			// aapt resource value: 0x7f0c0169
			public const int notification_main_column = 2131427689;
			
			// aapt resource value: 0x7f0c0168
			public const int notification_main_column_container = 2131427688;
			
			// aapt resource value: 0x7f0c0057
			public const int parallax = 2131427415;
			
			// aapt resource value: 0x7f0c0087
			public const int parentPanel = 2131427463;
			
			// aapt resource value: 0x7f0c000b
			public const int parent_matrix = 2131427339;
			
			// aapt resource value: 0x7f0c0058
			public const int pin = 2131427416;
			
			// aapt resource value: 0x7f0c011e
			public const int progressIndicator = 2131427614;
			
			// aapt resource value: 0x7f0c0006
			public const int progress_circular = 2131427334;
			
			// aapt resource value: 0x7f0c0007
			public const int progress_horizontal = 2131427335;
			
			// aapt resource value: 0x7f0c006d
			public const int pulse = 2131427437;
			
			// aapt resource value: 0x7f0c006e
			public const int pulse_random = 2131427438;
			
			// aapt resource value: 0x7f0c0097
			public const int radio = 2131427479;
			
			// aapt resource value: 0x7f0c006a
			public const int rect = 2131427434;
			
			// aapt resource value: 0x7f0c006f
			public const int resize = 2131427439;
			
			// aapt resource value: 0x7f0c0055
			public const int right = 2131427413;
			
			// aapt resource value: 0x7f0c016e
			public const int right_icon = 2131427694;
			
			// aapt resource value: 0x7f0c016a
			public const int right_side = 2131427690;
			
			// aapt resource value: 0x7f0c0021
			public const int satellite = 2131427361;
			
			// aapt resource value: 0x7f0c000c
			public const int save_image_matrix = 2131427340;
			
			// aapt resource value: 0x7f0c000d
			public const int save_non_transition_alpha = 2131427341;
			
			// aapt resource value: 0x7f0c000e
			public const int save_scale_type = 2131427342;
			
			// aapt resource value: 0x7f0c0035
			public const int screen = 2131427381;
			
			// aapt resource value: 0x7f0c004e
			public const int scroll = 2131427406;
			
			// aapt resource value: 0x7f0c008d
			public const int scrollIndicatorDown = 2131427469;
			
			// aapt resource value: 0x7f0c0089
			public const int scrollIndicatorUp = 2131427465;
			
			// aapt resource value: 0x7f0c008a
			public const int scrollView = 2131427466;
			
			// aapt resource value: 0x7f0c0060
			public const int scrollable = 2131427424;
			
			// aapt resource value: 0x7f0c00a2
			public const int search_badge = 2131427490;
			
			// aapt resource value: 0x7f0c00a1
			public const int search_bar = 2131427489;
			
			// aapt resource value: 0x7f0c00a3
			public const int search_button = 2131427491;
			
			// aapt resource value: 0x7f0c00a8
			public const int search_close_btn = 2131427496;
			
			// aapt resource value: 0x7f0c00a4
			public const int search_edit_frame = 2131427492;
			
			// aapt resource value: 0x7f0c00aa
			public const int search_go_btn = 2131427498;
			
			// aapt resource value: 0x7f0c00a5
			public const int search_mag_icon = 2131427493;
			
			// aapt resource value: 0x7f0c00a6
			public const int search_plate = 2131427494;
			
			// aapt resource value: 0x7f0c00a7
			public const int search_src_text = 2131427495;
			
			// aapt resource value: 0x7f0c00ab
			public const int search_voice_btn = 2131427499;
			
			// aapt resource value: 0x7f0c00ac
			public const int select_dialog_listview = 2131427500;
			
			// aapt resource value: 0x7f0c0096
			public const int shortcut = 2131427478;
			
			// aapt resource value: 0x7f0c002f
			public const int showCustom = 2131427375;
			
			// aapt resource value: 0x7f0c0030
			public const int showHome = 2131427376;
			
			// aapt resource value: 0x7f0c0031
			public const int showTitle = 2131427377;
			
			// aapt resource value: 0x7f0c00bc
			public const int smallLabel = 2131427516;
			
			// aapt resource value: 0x7f0c00c3
			public const int snackbar_action = 2131427523;
			
			// aapt resource value: 0x7f0c00c2
			public const int snackbar_text = 2131427522;
			
			// aapt resource value: 0x7f0c004f
			public const int snap = 2131427407;
			
			// aapt resource value: 0x7f0c0086
			public const int spacer = 2131427462;
			
			// aapt resource value: 0x7f0c0008
			public const int split_action_bar = 2131427336;
			
			// aapt resource value: 0x7f0c0036
			public const int src_atop = 2131427382;
			
			// aapt resource value: 0x7f0c0037
			public const int src_in = 2131427383;
			
			// aapt resource value: 0x7f0c0038
			public const int src_over = 2131427384;
			
			// aapt resource value: 0x7f0c0026
			public const int standard = 2131427366;
			
			// aapt resource value: 0x7f0c0056
			public const int start = 2131427414;
			
			// aapt resource value: 0x7f0c0165
			public const int status_bar_latest_event_content = 2131427685;
			
			// aapt resource value: 0x7f0c0098
			public const int submenuarrow = 2131427480;
			
			// aapt resource value: 0x7f0c00a9
			public const int submit_area = 2131427497;
			
			// aapt resource value: 0x7f0c002c
			public const int tabMode = 2131427372;
			
			// aapt resource value: 0x7f0c0019
			public const int tag_transition_group = 2131427353;
			
			// aapt resource value: 0x7f0c0022
			public const int terrain = 2131427362;
			
			// aapt resource value: 0x7f0c001a
			public const int text = 2131427354;
			
			// aapt resource value: 0x7f0c001b
			public const int text2 = 2131427355;
			
			// aapt resource value: 0x7f0c008c
			public const int textSpacerNoButtons = 2131427468;
			
			// aapt resource value: 0x7f0c008b
			public const int textSpacerNoTitle = 2131427467;
			
			// aapt resource value: 0x7f0c00c9
			public const int text_input_password_toggle = 2131427529;
			
			// aapt resource value: 0x7f0c0014
			public const int textinput_counter = 2131427348;
			
			// aapt resource value: 0x7f0c0015
			public const int textinput_error = 2131427349;
			
			// aapt resource value: 0x7f0c016b
			public const int time = 2131427691;
			
			// aapt resource value: 0x7f0c001c
			public const int title = 2131427356;
			
			// aapt resource value: 0x7f0c0093
			public const int titleDividerNoCustom = 2131427475;
			
			// aapt resource value: 0x7f0c0091
			public const int title_template = 2131427473;
			
			// aapt resource value: 0x7f0c004a
			public const int top = 2131427402;
			
			// aapt resource value: 0x7f0c0090
			public const int topPanel = 2131427472;
			
			// aapt resource value: 0x7f0c0076
			public const int top_half = 2131427446;
			
			// aapt resource value: 0x7f0c007b
			public const int top_left = 2131427451;
			
			// aapt resource value: 0x7f0c007c
			public const int top_right = 2131427452;
			
			// aapt resource value: 0x7f0c00c0
			public const int touch_outside = 2131427520;
			
			// aapt resource value: 0x7f0c000f
			public const int transition_current_scene = 2131427343;
			
			// aapt resource value: 0x7f0c0010
			public const int transition_layout_save = 2131427344;
			
			// aapt resource value: 0x7f0c0011
			public const int transition_position = 2131427345;
			
			// aapt resource value: 0x7f0c0012
			public const int transition_scene_layoutid_cache = 2131427346;
			
			// aapt resource value: 0x7f0c0013
			public const int transition_transform = 2131427347;
			
			// aapt resource value: 0x7f0c0070
			public const int traverse_multi = 2131427440;
			
			// aapt resource value: 0x7f0c0071
			public const int traverse_single = 2131427441;
			
			// aapt resource value: 0x7f0c0065
			public const int triangle = 2131427429;
			
			// aapt resource value: 0x7f0c0066
			public const int underline = 2131427430;
			
			// aapt resource value: 0x7f0c0039
			public const int uniform = 2131427385;
			
			// aapt resource value: 0x7f0c0009
			public const int up = 2131427337;
			
			// aapt resource value: 0x7f0c0032
			public const int useLogo = 2131427378;
			
			// aapt resource value: 0x7f0c0016
			public const int view_offset_helper = 2131427350;
			
			// aapt resource value: 0x7f0c025e
			public const int visible = 2131427934;
			
			// aapt resource value: 0x7f0c00ae
			public const int webview = 2131427502;
			
			// aapt resource value: 0x7f0c0027
			public const int wide = 2131427367;
			
			// aapt resource value: 0x7f0c00ad
			public const int window = 2131427501;
			
			// aapt resource value: 0x7f0c0048
			public const int withText = 2131427400;
			
			// aapt resource value: 0x7f0c003a
			public const int wrap_content = 2131427386;
		}
	}
}
#pragma warning restore 1591
