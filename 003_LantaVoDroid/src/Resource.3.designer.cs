#pragma warning disable 1591

namespace LantaVo.Droid {
	
	
	public partial class Resource {
		
		public partial class String {
			
			// aapt resource value: 2131165255
			public const int AppStoreErrorNotPossibleToShow = 2131165255;
			
			// aapt resource value: 2131165256
			public const int AppStoreErrorTitle = 2131165256;
			
			// aapt resource value: 2131165257
			public const int AppTitle = 2131165257;
			
			// aapt resource value: 2131165258
			public const int BarcodeScannnerPageTitle = 2131165258;
			
			// aapt resource value: 2131165259
			public const int BiometryUtilsFaceIdHeading = 2131165259;
			
			// aapt resource value: 2131165260
			public const int BiometryUtilsFaceIdSetup = 2131165260;
			
			// aapt resource value: 2131165261
			public const int BiometryUtilsFaceIdSignIn = 2131165261;
			
			// aapt resource value: 2131165262
			public const int BiometryUtilsTouchIdSetup = 2131165262;
			
			// aapt resource value: 2131165263
			public const int BiometryUtilsTouchIdSignIn = 2131165263;
			
			// aapt resource value: 2131165264
			public const int ChangeLanguageLabelScreenTitle = 2131165264;
			
			// aapt resource value: 2131165265
			public const int ChangeLanguageSuccessulMessage = 2131165265;
			
			// aapt resource value: 2131165266
			public const int ChangeLanguageSuccessulRestart = 2131165266;
			
			// aapt resource value: 2131165267
			public const int ChangeLanguageSuccessulTitle = 2131165267;
			
			// aapt resource value: 2131165268
			public const int ChangeLanguageTableSectionTitle = 2131165268;
			
			// aapt resource value: 2131165269
			public const int ChangePasswordButtonSave = 2131165269;
			
			// aapt resource value: 2131165270
			public const int ChangePasswordLabelNewPassword = 2131165270;
			
			// aapt resource value: 2131165271
			public const int ChangePasswordLabelOldPassword = 2131165271;
			
			// aapt resource value: 2131165272
			public const int ChangePasswordLabelScreenTitle = 2131165272;
			
			// aapt resource value: 2131165273
			public const int ChangePasswordSuccessulMessage = 2131165273;
			
			// aapt resource value: 2131165274
			public const int ChangePasswordSuccessulTitle = 2131165274;
			
			// aapt resource value: 2131165275
			public const int CommonButtonAllow = 2131165275;
			
			// aapt resource value: 2131165276
			public const int CommonButtonDeny = 2131165276;
			
			// aapt resource value: 2131165277
			public const int CommonButtonMap = 2131165277;
			
			// aapt resource value: 2131165278
			public const int CommonErrorApiResponse = 2131165278;
			
			// aapt resource value: 2131165279
			public const int CommonErrorInvalidEmail = 2131165279;
			
			// aapt resource value: 2131165280
			public const int CommonErrorNetworkConnectionFail = 2131165280;
			
			// aapt resource value: 2131165281
			public const int CommonErrorNetworkError = 2131165281;
			
			// aapt resource value: 2131165282
			public const int CommonErrorNoLocation = 2131165282;
			
			// aapt resource value: 2131165283
			public const int CommonErrorTitle = 2131165283;
			
			// aapt resource value: 2131165284
			public const int CommonErrorUnexpected = 2131165284;
			
			// aapt resource value: 2131165285
			public const int CommonLabelCameraDisabled = 2131165285;
			
			// aapt resource value: 2131165286
			public const int CommonLabelCameraDisabledDescription = 2131165286;
			
			// aapt resource value: 2131165287
			public const int CommonLabelCancel = 2131165287;
			
			// aapt resource value: 2131165288
			public const int CommonLabelDone = 2131165288;
			
			// aapt resource value: 2131165289
			public const int CommonLabelHidePassword = 2131165289;
			
			// aapt resource value: 2131165290
			public const int CommonLabelNotNow = 2131165290;
			
			// aapt resource value: 2131165291
			public const int CommonLabelOk = 2131165291;
			
			// aapt resource value: 2131165292
			public const int CommonLabelSelect = 2131165292;
			
			// aapt resource value: 2131165293
			public const int CommonLabelShowPassword = 2131165293;
			
			// aapt resource value: 2131165294
			public const int CommonLabelTryAgain = 2131165294;
			
			// aapt resource value: 2131165295
			public const int CommonLabelUpdate = 2131165295;
			
			// aapt resource value: 2131165296
			public const int CommonLabelUpgrade = 2131165296;
			
			// aapt resource value: 2131165297
			public const int CommonScanErrorTitle = 2131165297;
			
			// aapt resource value: 2131165298
			public const int CountryDropDownLabelTitle = 2131165298;
			
			// aapt resource value: 2131165299
			public const int DiscoverCitySearchBarPlaceholder = 2131165299;
			
			// aapt resource value: 2131165300
			public const int DiscoverCitySearchButtonNearby = 2131165300;
			
			// aapt resource value: 2131165301
			public const int DiscoverCitySearchLabelNoEntryFound = 2131165301;
			
			// aapt resource value: 2131165302
			public const int DiscoverCitySearchLabelRecentSearches = 2131165302;
			
			// aapt resource value: 2131165303
			public const int DiscoverCitySearchLabelSearchResult = 2131165303;
			
			// aapt resource value: 2131165304
			public const int DiscoverHomeButtonEnterText = 2131165304;
			
			// aapt resource value: 2131165305
			public const int DiscoverHomeLabelDestinationInfoHeader = 2131165305;
			
			// aapt resource value: 2131165306
			public const int DiscoverHomeLabelDestinationInfoText = 2131165306;
			
			// aapt resource value: 2131165307
			public const int DiscoverHomeLabelRefundCalcHeader = 2131165307;
			
			// aapt resource value: 2131165308
			public const int DiscoverHomeLabelRefundCalcText = 2131165308;
			
			// aapt resource value: 2131165309
			public const int DiscoverHomeLabelRefundPointHeader = 2131165309;
			
			// aapt resource value: 2131165310
			public const int DiscoverHomeLabelRefundPointText = 2131165310;
			
			// aapt resource value: 2131165311
			public const int DiscoverHomeLabelShopTaxFree = 2131165311;
			
			// aapt resource value: 2131165312
			public const int DiscoverHomeLabelLantaVoInformation = 2131165312;
			
			// aapt resource value: 2131165313
			public const int DiscoverHomeLabelTopCity1 = 2131165313;
			
			// aapt resource value: 2131165314
			public const int DiscoverHomeLabelTopCity10 = 2131165314;
			
			// aapt resource value: 2131165315
			public const int DiscoverHomeLabelTopCity11 = 2131165315;
			
			// aapt resource value: 2131165316
			public const int DiscoverHomeLabelTopCity12 = 2131165316;
			
			// aapt resource value: 2131165317
			public const int DiscoverHomeLabelTopCity13 = 2131165317;
			
			// aapt resource value: 2131165318
			public const int DiscoverHomeLabelTopCity14 = 2131165318;
			
			// aapt resource value: 2131165319
			public const int DiscoverHomeLabelTopCity15 = 2131165319;
			
			// aapt resource value: 2131165320
			public const int DiscoverHomeLabelTopCity16 = 2131165320;
			
			// aapt resource value: 2131165321
			public const int DiscoverHomeLabelTopCity2 = 2131165321;
			
			// aapt resource value: 2131165322
			public const int DiscoverHomeLabelTopCity3 = 2131165322;
			
			// aapt resource value: 2131165323
			public const int DiscoverHomeLabelTopCity4 = 2131165323;
			
			// aapt resource value: 2131165324
			public const int DiscoverHomeLabelTopCity5 = 2131165324;
			
			// aapt resource value: 2131165325
			public const int DiscoverHomeLabelTopCity6 = 2131165325;
			
			// aapt resource value: 2131165326
			public const int DiscoverHomeLabelTopCity7 = 2131165326;
			
			// aapt resource value: 2131165327
			public const int DiscoverHomeLabelTopCity8 = 2131165327;
			
			// aapt resource value: 2131165328
			public const int DiscoverHomeLabelTopCity9 = 2131165328;
			
			// aapt resource value: 2131165329
			public const int DiscoverHomeLabelUsername = 2131165329;
			
			// aapt resource value: 2131165330
			public const int DiscoverHomeMessageDialogButtonRules = 2131165330;
			
			// aapt resource value: 2131165331
			public const int DiscoverHomeMessageDialogNewCountryMessage = 2131165331;
			
			// aapt resource value: 2131165332
			public const int DiscoverHomeMessageDialogNewCountryTitle = 2131165332;
			
			// aapt resource value: 2131165333
			public const int DiscoverMerchantDetailsButtonGetMeThere = 2131165333;
			
			// aapt resource value: 2131165334
			public const int DiscoverMerchantDetailsLabelAddress = 2131165334;
			
			// aapt resource value: 2131165335
			public const int DiscoverMerchantDetailsLabelContact = 2131165335;
			
			// aapt resource value: 2131165336
			public const int DiscoverMerchantDetailsLabelScreenTitle = 2131165336;
			
			// aapt resource value: 2131165337
			public const int DiscoverMerchantDetailsLabelTFSInfo = 2131165337;
			
			// aapt resource value: 2131165338
			public const int DiscoverMerchantDetailsLabelViewOnMap = 2131165338;
			
			// aapt resource value: 2131165339
			public const int DiscoverMerchantGeoFenceLandingErrorNoConnection = 2131165339;
			
			// aapt resource value: 2131165340
			public const int DiscoverMerchantGeoFenceLandingErrorNoMerchants = 2131165340;
			
			// aapt resource value: 2131165341
			public const int DiscoverMerchantGeoFenceLandingScreenTitle = 2131165341;
			
			// aapt resource value: 2131165342
			public const int DiscoverMerchantListCategoryFilterLabelAll = 2131165342;
			
			// aapt resource value: 2131165343
			public const int DiscoverMerchantListFilterBarLabelPrefix = 2131165343;
			
			// aapt resource value: 2131165344
			public const int DiscoverMerchantListFilterBarNearbyLabelPrefix = 2131165344;
			
			// aapt resource value: 2131165345
			public const int DiscoverMerchantListFilterHeaderLabel = 2131165345;
			
			// aapt resource value: 2131165346
			public const int DiscoverMerchantListFilterLabelTitle = 2131165346;
			
			// aapt resource value: 2131165347
			public const int DiscoverMerchantListLabelKilometer = 2131165347;
			
			// aapt resource value: 2131165348
			public const int DiscoverMerchantListLabelNearby = 2131165348;
			
			// aapt resource value: 2131165349
			public const int DiscoverMerchantListLabelNoEntryFound = 2131165349;
			
			// aapt resource value: 2131165350
			public const int DiscoverMerchantListSearchBarPlaceholder = 2131165350;
			
			// aapt resource value: 2131165351
			public const int FaceIdSettingsLabelEnableFaceId = 2131165351;
			
			// aapt resource value: 2131165354
			public const int CyroNiaCustomerServicesLabel = 2131165354;
			
			// aapt resource value: 2131165357
			public const int CyroNiaCustomerServicesLink = 2131165357;
			
			// aapt resource value: 2131165352
			public const int CyroNiaPrivacyPolicyLabel = 2131165352;
			
			// aapt resource value: 2131165355
			public const int CyroNiaPrivacyPolicyLink = 2131165355;
			
			// aapt resource value: 2131165353
			public const int CyroNiaTermsAndConditionsLabel = 2131165353;
			
			// aapt resource value: 2131165356
			public const int CyroNiaTermsAndConditionsLink = 2131165356;
			
			// aapt resource value: 2131165358
			public const int HomeBackButtonExitNotification = 2131165358;
			
			// aapt resource value: 2131165359
			public const int HomeBottomBarButtonDiscover = 2131165359;
			
			// aapt resource value: 2131165360
			public const int HomeBottomBarButtonMore = 2131165360;
			
			// aapt resource value: 2131165361
			public const int HomeBottomBarButtonProfile = 2131165361;
			
			// aapt resource value: 2131165362
			public const int HomeBottomBarButtonRefundTracker = 2131165362;
			
			// aapt resource value: 2131165363
			public const int HomeButtonLogout = 2131165363;
			
			// aapt resource value: 2131165364
			public const int InvalidRefundBands = 2131165364;
			
			// aapt resource value: 2131165365
			public const int Language = 2131165365;
			
			// aapt resource value: 2131165366
			public const int LocationPermissionButtonAllow = 2131165366;
			
			// aapt resource value: 2131165367
			public const int LocationPermissionButtonSkip = 2131165367;
			
			// aapt resource value: 2131165368
			public const int LocationPermissionLabelDescription = 2131165368;
			
			// aapt resource value: 2131165369
			public const int LocationPermissionLabelTitle = 2131165369;
			
			// aapt resource value: 2131165370
			public const int LocationPermissionSettingDisabledButtonToSetting = 2131165370;
			
			// aapt resource value: 2131165371
			public const int LocationPermissionSettingDisabledLabelMessage = 2131165371;
			
			// aapt resource value: 2131165372
			public const int LocationPermissionSettingDisabledLabelTitle = 2131165372;
			
			// aapt resource value: 2131165373
			public const int MoreContactsFooterLabelInfo = 2131165373;
			
			// aapt resource value: 2131165374
			public const int MoreContactsFooterLabelInfoLink = 2131165374;
			
			// aapt resource value: 2131165375
			public const int MoreContactsHeaderLabelTitle = 2131165375;
			
			// aapt resource value: 2131165376
			public const int MoreContactsLabelButtonMail = 2131165376;
			
			// aapt resource value: 2131165377
			public const int MoreContactsLabelButtonPhone = 2131165377;
			
			// aapt resource value: 2131165378
			public const int MoreContactsLabelButtonSocialMedia = 2131165378;
			
			// aapt resource value: 2131165379
			public const int MoreContactsLabelButtonWeChat = 2131165379;
			
			// aapt resource value: 2131165380
			public const int MoreContactsLabelQrCode = 2131165380;
			
			// aapt resource value: 2131165381
			public const int MoreContactsLabelTitle = 2131165381;
			
			// aapt resource value: 2131165382
			public const int MoreContactsLabelTitleInfo = 2131165382;
			
			// aapt resource value: 2131165383
			public const int MoreContactsMailAddressGuestUser = 2131165383;
			
			// aapt resource value: 2131165384
			public const int MoreContactsMailAddressRegisteredUser = 2131165384;
			
			// aapt resource value: 2131165385
			public const int MoreContactsMailSubject = 2131165385;
			
			// aapt resource value: 2131165386
			public const int MoreContactsPhoneAllLabelTitle = 2131165386;
			
			// aapt resource value: 2131165387
			public const int MoreContactsPhoneLabelFeeInfo = 2131165387;
			
			// aapt resource value: 2131165388
			public const int MoreContactsPhoneLabelInfo = 2131165388;
			
			// aapt resource value: 2131165389
			public const int MoreContactsPhoneLabelIntCallCentreHeader = 2131165389;
			
			// aapt resource value: 2131165390
			public const int MoreContactsPhoneLabelIntCallCentreNumber = 2131165390;
			
			// aapt resource value: 2131165391
			public const int MoreContactsPhoneLabelLocalNumberHeader = 2131165391;
			
			// aapt resource value: 2131165392
			public const int MoreContactsPhoneLabelTitle = 2131165392;
			
			// aapt resource value: 2131165393
			public const int MoreContactsPhoneLabelWorldwideBottom = 2131165393;
			
			// aapt resource value: 2131165394
			public const int MoreContactsPhoneLabelWorldwideTop = 2131165394;
			
			// aapt resource value: 2131165395
			public const int MoreContactsSocialMediaLink = 2131165395;
			
			// aapt resource value: 2131165396
			public const int MoreContactsWeChatLink = 2131165396;
			
			// aapt resource value: 2131165397
			public const int MoreCustomsRefundGeoFenceLandingTitleCustoms = 2131165397;
			
			// aapt resource value: 2131165398
			public const int MoreCustomsRefundGeoFenceLandingTitleRefund = 2131165398;
			
			// aapt resource value: 2131165399
			public const int MoreDestinationInfoButtonContact = 2131165399;
			
			// aapt resource value: 2131165400
			public const int MoreDestinationInfoButtonProcess = 2131165400;
			
			// aapt resource value: 2131165401
			public const int MoreDestinationInfoLabelScreenTitle = 2131165401;
			
			// aapt resource value: 2131165402
			public const int MoreDestinationInfoLabelTitle = 2131165402;
			
			// aapt resource value: 2131165403
			public const int MoreFAQLabelScreenTitle = 2131165403;
			
			// aapt resource value: 2131165404
			public const int MoreHomeButtonContact = 2131165404;
			
			// aapt resource value: 2131165405
			public const int MoreHomeButtonCustomsAndRefundPoints = 2131165405;
			
			// aapt resource value: 2131165406
			public const int MoreHomeButtonDestinationInfo = 2131165406;
			
			// aapt resource value: 2131165407
			public const int MoreHomeButtonFaq = 2131165407;
			
			// aapt resource value: 2131165408
			public const int MoreHomeButtonInvite = 2131165408;
			
			// aapt resource value: 2131165409
			public const int MoreHomeButtonPrivacy = 2131165409;
			
			// aapt resource value: 2131165410
			public const int MoreHomeButtonRateApp = 2131165410;
			
			// aapt resource value: 2131165411
			public const int MoreHomeButtonRefundCalculator = 2131165411;
			
			// aapt resource value: 2131165412
			public const int MoreHomeButtonReplay = 2131165412;
			
			// aapt resource value: 2131165413
			public const int MoreHomeButtonTaxFreeProcess = 2131165413;
			
			// aapt resource value: 2131165414
			public const int MoreHomeButtonTerms = 2131165414;
			
			// aapt resource value: 2131165415
			public const int MoreHomeButtonWeChat = 2131165415;
			
			// aapt resource value: 2131165416
			public const int MoreHomeButtonWeChatLinkTarget = 2131165416;
			
			// aapt resource value: 2131165417
			public const int MoreHomeInviteFriendsLabelDescription = 2131165417;
			
			// aapt resource value: 2131165418
			public const int MoreHomeInviteFriendsLabelTitle = 2131165418;
			
			// aapt resource value: 2131165419
			public const int MoreHomeInviteFriendsLinkAndroid = 2131165419;
			
			// aapt resource value: 2131165420
			public const int MoreHomeInviteFriendsLinkIos = 2131165420;
			
			// aapt resource value: 2131165421
			public const int MoreHomeLabelScreenTitle = 2131165421;
			
			// aapt resource value: 2131165422
			public const int MoreHomeLabelSocial = 2131165422;
			
			// aapt resource value: 2131165423
			public const int MoreHomeLabelSupport = 2131165423;
			
			// aapt resource value: 2131165424
			public const int MoreHomeLabelLantaVoInformation = 2131165424;
			
			// aapt resource value: 2131165425
			public const int MorePrivacyPolicyLabelGBPrivacyPolicy = 2131165425;
			
			// aapt resource value: 2131165426
			public const int MorePrivacyPolicyLabelScreenTitle = 2131165426;
			
			// aapt resource value: 2131165427
			public const int MoreRefundCalculatorButtonCalculateRefund = 2131165427;
			
			// aapt resource value: 2131165428
			public const int MoreRefundCalculatorDisclaimerScreenTitle = 2131165428;
			
			// aapt resource value: 2131165429
			public const int MoreRefundCalculatorLabelPurchaseAmount = 2131165429;
			
			// aapt resource value: 2131165430
			public const int MoreRefundCalculatorLabelScreenTitle = 2131165430;
			
			// aapt resource value: 2131165431
			public const int MoreRefundCalculatorLabelTotalSaving = 2131165431;
			
			// aapt resource value: 2131165432
			public const int MoreRefundCalculatorScreenTitle = 2131165432;
			
			// aapt resource value: 2131165433
			public const int MoreTFSProcessInfoLabelRefund = 2131165433;
			
			// aapt resource value: 2131165434
			public const int MoreTFSProcessInfoLabelRefundInfo1 = 2131165434;
			
			// aapt resource value: 2131165435
			public const int MoreTFSProcessInfoLabelRefundInfo2 = 2131165435;
			
			// aapt resource value: 2131165436
			public const int MoreTFSProcessInfoLabelRefundInfo3 = 2131165436;
			
			// aapt resource value: 2131165437
			public const int MoreTFSProcessInfoLabelScreenTitle = 2131165437;
			
			// aapt resource value: 2131165438
			public const int MoreTFSProcessInfoLabelShop = 2131165438;
			
			// aapt resource value: 2131165439
			public const int MoreTFSProcessInfoLabelShopInfo1 = 2131165439;
			
			// aapt resource value: 2131165440
			public const int MoreTFSProcessInfoLabelShopInfo2 = 2131165440;
			
			// aapt resource value: 2131165441
			public const int MoreTFSProcessInfoLabelStamp = 2131165441;
			
			// aapt resource value: 2131165442
			public const int MoreTFSProcessInfoLabelStampInfo1 = 2131165442;
			
			// aapt resource value: 2131165443
			public const int MoreTFSProcessInfoLabelStampInfo2 = 2131165443;
			
			// aapt resource value: 2131165444
			public const int NameContainsNonLatinChars = 2131165444;
			
			// aapt resource value: 2131165445
			public const int OnboardingTutorialButtonGetStarted = 2131165445;
			
			// aapt resource value: 2131165446
			public const int OnboardingTutorialPage1LabelSubTitle = 2131165446;
			
			// aapt resource value: 2131165447
			public const int OnboardingTutorialPage1LabelTitle = 2131165447;
			
			// aapt resource value: 2131165448
			public const int OnboardingTutorialPage2LabelSubTitle = 2131165448;
			
			// aapt resource value: 2131165449
			public const int OnboardingTutorialPage2LabelTitle = 2131165449;
			
			// aapt resource value: 2131165450
			public const int OnboardingTutorialPage3LabelSubTitle = 2131165450;
			
			// aapt resource value: 2131165451
			public const int OnboardingTutorialPage3LabelTitle = 2131165451;
			
			// aapt resource value: 2131165452
			public const int OnboardingTutorialPage4LabelSubTitle = 2131165452;
			
			// aapt resource value: 2131165453
			public const int OnboardingTutorialPage4LabelTitle = 2131165453;
			
			// aapt resource value: 2131165454
			public const int OnboardingTutorialPage5LabelSubTitleRefund = 2131165454;
			
			// aapt resource value: 2131165455
			public const int OnboardingTutorialPage5LabelSubTitleShop = 2131165455;
			
			// aapt resource value: 2131165456
			public const int OnboardingTutorialPage5LabelSubTitleStamp = 2131165456;
			
			// aapt resource value: 2131165457
			public const int OnboardingTutorialPage5LabelTitle = 2131165457;
			
			// aapt resource value: 2131165458
			public const int PassportScannnerPageTitle = 2131165458;
			
			// aapt resource value: 2131165459
			public const int PasswordRecoveryButtonResetPassword = 2131165459;
			
			// aapt resource value: 2131165460
			public const int PasswordRecoveryErrorTitle = 2131165460;
			
			// aapt resource value: 2131165461
			public const int PasswordRecoveryLabelDisclaimer = 2131165461;
			
			// aapt resource value: 2131165462
			public const int PasswordRecoveryLabelMailAddress = 2131165462;
			
			// aapt resource value: 2131165463
			public const int PasswordRecoveryLabelScreenTitle = 2131165463;
			
			// aapt resource value: 2131165464
			public const int PasswordRecoveryLabelSuccessfulInstructions = 2131165464;
			
			// aapt resource value: 2131165465
			public const int PasswordRecoveryLabelSuccessfulTitle = 2131165465;
			
			// aapt resource value: 2131165466
			public const int ProfileAccountSettingsButtonChangeMail = 2131165466;
			
			// aapt resource value: 2131165467
			public const int ProfileAccountSettingsButtonChangePassword = 2131165467;
			
			// aapt resource value: 2131165468
			public const int ProfileAccountSettingsButtonClearCache = 2131165468;
			
			// aapt resource value: 2131165469
			public const int ProfileAccountSettingsButtonFaceId = 2131165469;
			
			// aapt resource value: 2131165470
			public const int ProfileAccountSettingsButtonLogout = 2131165470;
			
			// aapt resource value: 2131165471
			public const int ProfileAccountSettingsButtonTouchId = 2131165471;
			
			// aapt resource value: 2131165472
			public const int ProfileAccountSettingsLabelClearCacheInfo = 2131165472;
			
			// aapt resource value: 2131165473
			public const int ProfileAccountSettingsLabelClearCacheTitle = 2131165473;
			
			// aapt resource value: 2131165474
			public const int ProfileAccountSettingsLabelScreenTitle = 2131165474;
			
			// aapt resource value: 2131165475
			public const int ProfileAccountSettingsSwitchTouchId = 2131165475;
			
			// aapt resource value: 2131165476
			public const int ProfileAddRefundMethodLabelScreenTitle = 2131165476;
			
			// aapt resource value: 2131165477
			public const int ProfileDetailsButtonSave = 2131165477;
			
			// aapt resource value: 2131165478
			public const int ProfileDetailsButtonScanPassport = 2131165478;
			
			// aapt resource value: 2131165479
			public const int ProfileDetailsLabelCountryOfIssue = 2131165479;
			
			// aapt resource value: 2131165480
			public const int ProfileDetailsLabelCountryOfResidence = 2131165480;
			
			// aapt resource value: 2131165481
			public const int ProfileDetailsLabelDisclaimer = 2131165481;
			
			// aapt resource value: 2131165482
			public const int ProfileDetailsLabelFirstName = 2131165482;
			
			// aapt resource value: 2131165483
			public const int ProfileDetailsLabelGender = 2131165483;
			
			// aapt resource value: 2131165484
			public const int ProfileDetailsLabelGenderFemale = 2131165484;
			
			// aapt resource value: 2131165485
			public const int ProfileDetailsLabelGenderMale = 2131165485;
			
			// aapt resource value: 2131165486
			public const int ProfileDetailsLabelLastName = 2131165486;
			
			// aapt resource value: 2131165487
			public const int ProfileDetailsLabelMobileNumber = 2131165487;
			
			// aapt resource value: 2131165488
			public const int ProfileDetailsLabelMobileNumberPrefix = 2131165488;
			
			// aapt resource value: 2131165489
			public const int ProfileDetailsLabelOptionalInfos = 2131165489;
			
			// aapt resource value: 2131165490
			public const int ProfileDetailsLabelPassport = 2131165490;
			
			// aapt resource value: 2131165491
			public const int ProfileDetailsLabelPassportExpiryDate = 2131165491;
			
			// aapt resource value: 2131165492
			public const int ProfileDetailsLabelPassportExpiryDateDelete = 2131165492;
			
			// aapt resource value: 2131165493
			public const int ProfileDetailsLabelPassportExpiryDateSelect = 2131165493;
			
			// aapt resource value: 2131165494
			public const int ProfileDetailsLabelPostalCode = 2131165494;
			
			// aapt resource value: 2131165495
			public const int ProfileDetailsLabelPrefix = 2131165495;
			
			// aapt resource value: 2131165496
			public const int ProfileDetailsLabelScreenTitle = 2131165496;
			
			// aapt resource value: 2131165497
			public const int ProfileDetailsLabelStreet = 2131165497;
			
			// aapt resource value: 2131165498
			public const int ProfileDetailsLabelTown = 2131165498;
			
			// aapt resource value: 2131165499
			public const int ProfileDetailsLabelOptOut1 = 2131165499;
			
			// aapt resource value: 2131165500
			public const int ProfileDetailsLabelOptOut3 = 2131165500;
			
			// aapt resource value: 2131165501
			public const int ProfileHomeButtonAccountRefundMethod = 2131165501;
			
			// aapt resource value: 2131165502
			public const int ProfileHomeButtonAccountSettings = 2131165502;
			
			// aapt resource value: 2131165503
			public const int ProfileHomeButtonLogin = 2131165503;
			
			// aapt resource value: 2131165504
			public const int ProfileHomeButtonPersonalDetails = 2131165504;
			
			// aapt resource value: 2131165505
			public const int ProfileHomeButtonShowMembershipCard = 2131165505;
			
			// aapt resource value: 2131165506
			public const int ProfileHomeButtonSignUp = 2131165506;
			
			// aapt resource value: 2131165507
			public const int ProfileHomeLabelDescription = 2131165507;
			
			// aapt resource value: 2131165508
			public const int ProfileHomeLabelPersonalDetails = 2131165508;
			
			// aapt resource value: 2131165509
			public const int ProfileHomeLabelScreenTitle = 2131165509;
			
			// aapt resource value: 2131165510
			public const int ProfileHomeLabelSettings = 2131165510;
			
			// aapt resource value: 2131165511
			public const int ProfileHomeLabelTitle = 2131165511;
			
			// aapt resource value: 2131165512
			public const int ProfileHomeNavbarLabelTitle = 2131165512;
			
			// aapt resource value: 2131165513
			public const int ProfileMembershipCardLabelCountryOfIssue = 2131165513;
			
			// aapt resource value: 2131165514
			public const int ProfileMembershipCardLabelCountryOfResidence = 2131165514;
			
			// aapt resource value: 2131165515
			public const int ProfileMembershipCardLabelHeader = 2131165515;
			
			// aapt resource value: 2131165516
			public const int ProfileMembershipCardLabelName = 2131165516;
			
			// aapt resource value: 2131165517
			public const int ProfileMembershipCardLabelPassportNumber = 2131165517;
			
			// aapt resource value: 2131165518
			public const int ProfileRefundMethodButtonAdd = 2131165518;
			
			// aapt resource value: 2131165519
			public const int ProfileRefundMethodButtonDelete = 2131165519;
			
			// aapt resource value: 2131165520
			public const int ProfileRefundMethodButtonEdit = 2131165520;
			
			// aapt resource value: 2131165521
			public const int ProfileRefundMethodLabelCardAndWallet = 2131165521;
			
			// aapt resource value: 2131165522
			public const int ProfileRefundMethodLabelScreenTitle = 2131165522;
			
			// aapt resource value: 2131165523
			public const int RefundCalculatorErrorAmountIsToSmall = 2131165523;
			
			// aapt resource value: 2131165524
			public const int RefundCalculatorLabelScreenTitle = 2131165524;
			
			// aapt resource value: 2131165525
			public const int RefundManualNotAvailableForCountry = 2131165525;
			
			// aapt resource value: 2131165526
			public const int RefundTrackerDetailsLabelButtonContact = 2131165526;
			
			// aapt resource value: 2131165527
			public const int RefundTrackerDetailsLabelButtonFaq = 2131165527;
			
			// aapt resource value: 2131165528
			public const int RefundTrackerDetailsLabelButtonFindPoints = 2131165528;
			
			// aapt resource value: 2131165529
			public const int RefundTrackerDetailsLabelButtonTaxProcess = 2131165529;
			
			// aapt resource value: 2131165530
			public const int RefundTrackerDetailsLabelDocId = 2131165530;
			
			// aapt resource value: 2131165531
			public const int RefundTrackerDetailsLabelPossibleSavings = 2131165531;
			
			// aapt resource value: 2131165532
			public const int RefundTrackerDetailsLabelPurchaseAmount = 2131165532;
			
			// aapt resource value: 2131165533
			public const int RefundTrackerDetailsLabelPurchaseDate = 2131165533;
			
			// aapt resource value: 2131165534
			public const int RefundTrackerDetailsLabelPurchaseDetails = 2131165534;
			
			// aapt resource value: 2131165535
			public const int RefundTrackerDetailsLabelSavings = 2131165535;
			
			// aapt resource value: 2131165536
			public const int RefundTrackerDetailsLabelScreenTitle = 2131165536;
			
			// aapt resource value: 2131165537
			public const int RefundTrackerDetailsLabelSupport = 2131165537;
			
			// aapt resource value: 2131165538
			public const int RefundTrackerLabelAddNewRefund = 2131165538;
			
			// aapt resource value: 2131165539
			public const int RefundTrackerLabelAddPurchase = 2131165539;
			
			// aapt resource value: 2131165540
			public const int RefundTrackerLabelCompletedScreenTitle = 2131165540;
			
			// aapt resource value: 2131165541
			public const int RefundTrackerLabelNoRefundsFound = 2131165541;
			
			// aapt resource value: 2131165542
			public const int RefundTrackerLabelNoRefundsFoundForGuest = 2131165542;
			
			// aapt resource value: 2131165543
			public const int RefundTrackerLabelScreenTitle = 2131165543;
			
			// aapt resource value: 2131165544
			public const int RefundTrackerLabelTotalSaving = 2131165544;
			
			// aapt resource value: 2131165545
			public const int RefundTrackerLabelTotalSavingExplaination = 2131165545;
			
			// aapt resource value: 2131165546
			public const int RefundTrackerLabelViewCompleted = 2131165546;
			
			// aapt resource value: 2131165547
			public const int RefundTrackerNoCustomsOfficeLabelMessage = 2131165547;
			
			// aapt resource value: 2131165548
			public const int RefundTrackerNoRefundOfficeLabelMessage = 2131165548;
			
			// aapt resource value: 2131165549
			public const int RefundTrackerPointDetailsButtonGetMeThere = 2131165549;
			
			// aapt resource value: 2131165550
			public const int RefundTrackerPointDetailsLabelAddress = 2131165550;
			
			// aapt resource value: 2131165551
			public const int RefundTrackerPointDetailsLabelInfo = 2131165551;
			
			// aapt resource value: 2131165552
			public const int RefundTrackerPointDetailsLabelOpening = 2131165552;
			
			// aapt resource value: 2131165553
			public const int RefundTrackerPointDetailsLabelTitleCustoms = 2131165553;
			
			// aapt resource value: 2131165554
			public const int RefundTrackerPointDetailsLabelTitleRefund = 2131165554;
			
			// aapt resource value: 2131165555
			public const int RefundTrackerPointDetailsLabelViewOnMap = 2131165555;
			
			// aapt resource value: 2131165556
			public const int RefundTrackerPointListDialogMessage = 2131165556;
			
			// aapt resource value: 2131165557
			public const int RefundTrackerPointListFilterLabelAll = 2131165557;
			
			// aapt resource value: 2131165558
			public const int RefundTrackerPointListFilterLabelCustoms = 2131165558;
			
			// aapt resource value: 2131165559
			public const int RefundTrackerPointListFilterLabelRefunds = 2131165559;
			
			// aapt resource value: 2131165560
			public const int RefundTrackerPointListFilterLabelTitle = 2131165560;
			
			// aapt resource value: 2131165561
			public const int RefundTrackerPointListLabelKilometer = 2131165561;
			
			// aapt resource value: 2131165562
			public const int RefundTrackerPointListLabelListHeader = 2131165562;
			
			// aapt resource value: 2131165563
			public const int RefundTrackerPointListLabelListHeaderAll = 2131165563;
			
			// aapt resource value: 2131165564
			public const int RefundTrackerPointListLabelListHeaderCustoms = 2131165564;
			
			// aapt resource value: 2131165565
			public const int RefundTrackerPointListLabelListHeaderRefunds = 2131165565;
			
			// aapt resource value: 2131165566
			public const int RefundTrackerPointListLabelNearby = 2131165566;
			
			// aapt resource value: 2131165567
			public const int RefundTrackerPointListLabelNoEntryFound = 2131165567;
			
			// aapt resource value: 2131165568
			public const int RefundTrackerPointMapCardTypeLabelCustoms = 2131165568;
			
			// aapt resource value: 2131165569
			public const int RefundTrackerPointMapCardTypeLabelRefundPoint = 2131165569;
			
			// aapt resource value: 2131165570
			public const int RefundTrackerPointSearchBarPlaceholder = 2131165570;
			
			// aapt resource value: 2131165571
			public const int RefundTrackerPointSearchButtonNearby = 2131165571;
			
			// aapt resource value: 2131165572
			public const int RefundTrackerPointSearchLabelNoEntryFound = 2131165572;
			
			// aapt resource value: 2131165573
			public const int RefundTrackerPointSearchLabelRecentSearches = 2131165573;
			
			// aapt resource value: 2131165574
			public const int RefundTrackerPointSearchLabelSearchResult = 2131165574;
			
			// aapt resource value: 2131165575
			public const int RefundTrackerRegisterButtonFindDocId = 2131165575;
			
			// aapt resource value: 2131165576
			public const int RefundTrackerRegisterButtonScanBarcode = 2131165576;
			
			// aapt resource value: 2131165577
			public const int RefundTrackerRegisterButtonTrackRefund = 2131165577;
			
			// aapt resource value: 2131165578
			public const int RefundTrackerRegisterErrorAmountDoesNotMatch = 2131165578;
			
			// aapt resource value: 2131165579
			public const int RefundTrackerRegisterErrorDocIdNotFound = 2131165579;
			
			// aapt resource value: 2131165580
			public const int RefundTrackerRegisterErrorFieldInvalidFormat = 2131165580;
			
			// aapt resource value: 2131165581
			public const int RefundTrackerRegisterErrorFieldInvalidLength = 2131165581;
			
			// aapt resource value: 2131165582
			public const int RefundTrackerRegisterErrorFieldValueMissing = 2131165582;
			
			// aapt resource value: 2131165583
			public const int RefundTrackerRegisterLabelDocId = 2131165583;
			
			// aapt resource value: 2131165584
			public const int RefundTrackerRegisterLabelPurchaseAmount = 2131165584;
			
			// aapt resource value: 2131165585
			public const int RefundTrackerRegisterLabelScreenTitle = 2131165585;
			
			// aapt resource value: 2131165586
			public const int RefundTrackerVerificationSuccessfulMessage = 2131165586;
			
			// aapt resource value: 2131165587
			public const int RefundTrackerVerificationSuccessfulTitle = 2131165587;
			
			// aapt resource value: 2131165588
			public const int RefundTrackerAccountExistsMessage = 2131165588;
			
			// aapt resource value: 2131165589
			public const int RefundTrackerAccountExistsTitle = 2131165589;
			
			// aapt resource value: 2131165590
			public const int RefundTrackerNoPurchaseFoundMessage = 2131165590;
			
			// aapt resource value: 2131165591
			public const int RefundTrackerNoPurchaseFoundTitle = 2131165591;
			
			// aapt resource value: 2131165592
			public const int ScannerButtonCancel = 2131165592;
			
			// aapt resource value: 2131165593
			public const int ScannnerErrorInvalidRegistrationKey = 2131165593;
			
			// aapt resource value: 2131165594
			public const int ScannnerErrorInvalidScan = 2131165594;
			
			// aapt resource value: 2131165595
			public const int SignInButtonForgotPassword = 2131165595;
			
			// aapt resource value: 2131165596
			public const int SignInButtonLogin = 2131165596;
			
			// aapt resource value: 2131165597
			public const int SignInErrorAccountSuspended = 2131165597;
			
			// aapt resource value: 2131165598
			public const int SignInErrorEmptyFields = 2131165598;
			
			// aapt resource value: 2131165599
			public const int SignInErrorInvalidCredentials = 2131165599;
			
			// aapt resource value: 2131165600
			public const int SignInErrorTitle = 2131165600;
			
			// aapt resource value: 2131165601
			public const int SignInHomeButtonContinueAsGuest = 2131165601;
			
			// aapt resource value: 2131165602
			public const int SignInHomeButtonCreateAccount = 2131165602;
			
			// aapt resource value: 2131165603
			public const int SignInHomeButtonLogin = 2131165603;
			
			// aapt resource value: 2131165604
			public const int SignInHomeLabelClaim = 2131165604;
			
			// aapt resource value: 2131165605
			public const int SignInLabelMailAddress = 2131165605;
			
			// aapt resource value: 2131165606
			public const int SignInLabelPassword = 2131165606;
			
			// aapt resource value: 2131165607
			public const int SignInLabelScreenTitle = 2131165607;
			
			// aapt resource value: 2131165608
			public const int SignUpErrorFieldContainsNonLatinChars = 2131165608;
			
			// aapt resource value: 2131165609
			public const int SignUpErrorFieldInvalidFormat = 2131165609;
			
			// aapt resource value: 2131165610
			public const int SignUpErrorFieldInvalidFormatPassword = 2131165610;
			
			// aapt resource value: 2131165611
			public const int SignUpErrorFieldInvalidLength = 2131165611;
			
			// aapt resource value: 2131165612
			public const int SignUpErrorFieldInvalidValue = 2131165612;
			
			// aapt resource value: 2131165613
			public const int SignUpErrorFieldNotUnique = 2131165613;
			
			// aapt resource value: 2131165614
			public const int SignUpErrorFieldPasswordMismatch = 2131165614;
			
			// aapt resource value: 2131165615
			public const int SignUpErrorFieldUnknownValue = 2131165615;
			
			// aapt resource value: 2131165616
			public const int SignUpErrorFieldUnrecognizedCountry = 2131165616;
			
			// aapt resource value: 2131165617
			public const int SignUpErrorFieldValueMissing = 2131165617;
			
			// aapt resource value: 2131165618
			public const int SignUpErrorCheckboxNotTicked = 2131165618;
			
			// aapt resource value: 2131165619
			public const int SignUpStep1ButtonNextStep = 2131165619;
			
			// aapt resource value: 2131165620
			public const int SignUpStep1ErrorEmailNotAvailable = 2131165620;
			
			// aapt resource value: 2131165621
			public const int SignUpStep1ErrorEmptyFields = 2131165621;
			
			// aapt resource value: 2131165622
			public const int SignUpStep1ErrorTitle = 2131165622;
			
			// aapt resource value: 2131165623
			public const int SignUpStep1LabelMailAddress = 2131165623;
			
			// aapt resource value: 2131165624
			public const int SignUpStep1LabelPassword = 2131165624;
			
			// aapt resource value: 2131165625
			public const int SignUpStep1LabelScreenTitle = 2131165625;
			
			// aapt resource value: 2131165626
			public const int SignUpStep2ButtonScanPassport = 2131165626;
			
			// aapt resource value: 2131165627
			public const int SignUpStep2ButtonSignUp = 2131165627;
			
			// aapt resource value: 2131165628
			public const int SignUpStep2ErrorTitle = 2131165628;
			
			// aapt resource value: 2131165629
			public const int SignUpStep2LabelCountryOfIssue = 2131165629;
			
			// aapt resource value: 2131165630
			public const int SignUpStep2LabelCountryOfResidence = 2131165630;
			
			// aapt resource value: 2131165631
			public const int SignUpStep2LabelFirstName = 2131165631;
			
			// aapt resource value: 2131165632
			public const int SignUpStep2LabelLastName = 2131165632;
			
			// aapt resource value: 2131165633
			public const int SignUpStep2LabelPassportNumber = 2131165633;
			
			// aapt resource value: 2131165634
			public const int SignUpStep2LabelScreenTitle = 2131165634;
			
			// aapt resource value: 2131165635
			public const int SignUpStep2LabelToc = 2131165635;
			
			// aapt resource value: 2131165636
			public const int SignUpStep2LabelToc1 = 2131165636;
			
			// aapt resource value: 2131165637
			public const int SignUpStep2LabelToc3 = 2131165637;
			
			// aapt resource value: 2131165638
			public const int SignUpStep2LabelToc5 = 2131165638;
			
			// aapt resource value: 2131165639
			public const int SignUpStep2LabelToc6 = 2131165639;
			
			// aapt resource value: 2131165640
			public const int SignUpStep2RegisterSuccessfulButtonShowCard = 2131165640;
			
			// aapt resource value: 2131165641
			public const int SignUpStep2RegisterSuccessfulMessage = 2131165641;
			
			// aapt resource value: 2131165642
			public const int SignUpStep2RegisterSuccessfulTitle = 2131165642;
			
			// aapt resource value: 2131165643
			public const int TouchIdSettingsLabelEnableTouchId = 2131165643;
			
			// aapt resource value: 2131165644
			public const int WhereToFindDocIdDialogLabelInfo = 2131165644;
			
			// aapt resource value: 2131165645
			public const int WhereToFindDocIdDialogLabelTitle = 2131165645;
			
			// aapt resource value: 2131165184
			public const int gcm_defaultSenderId = 2131165184;
			
			// aapt resource value: 2131165185
			public const int google_app_id = 2131165185;
			
			// aapt resource value: 2131165186
			public const int default_web_client_id = 2131165186;
			
			// aapt resource value: 2131165187
			public const int firebase_database_url = 2131165187;
			
			// aapt resource value: 2131165188
			public const int google_api_key = 2131165188;
			
			// aapt resource value: 2131165189
			public const int google_crash_reporting_api_key = 2131165189;
			
			// aapt resource value: 2131165190
			public const int google_storage_bucket = 2131165190;
			
			// aapt resource value: 2131165191
			public const int common_google_play_services_unknown_issue = 2131165191;
			
			// aapt resource value: 2131165192
			public const int common_google_play_services_enable_button = 2131165192;
			
			// aapt resource value: 2131165193
			public const int common_google_play_services_enable_text = 2131165193;
			
			// aapt resource value: 2131165194
			public const int common_google_play_services_enable_title = 2131165194;
			
			// aapt resource value: 2131165195
			public const int common_google_play_services_install_button = 2131165195;
			
			// aapt resource value: 2131165196
			public const int common_google_play_services_install_text = 2131165196;
			
			// aapt resource value: 2131165197
			public const int common_google_play_services_install_title = 2131165197;
			
			// aapt resource value: 2131165198
			public const int common_google_play_services_notification_ticker = 2131165198;
			
			// aapt resource value: 2131165199
			public const int common_google_play_services_unsupported_text = 2131165199;
			
			// aapt resource value: 2131165200
			public const int common_google_play_services_update_button = 2131165200;
			
			// aapt resource value: 2131165201
			public const int common_google_play_services_update_text = 2131165201;
			
			// aapt resource value: 2131165202
			public const int common_google_play_services_update_title = 2131165202;
			
			// aapt resource value: 2131165203
			public const int common_google_play_services_updating_text = 2131165203;
			
			// aapt resource value: 2131165204
			public const int common_google_play_services_wear_update_text = 2131165204;
			
			// aapt resource value: 2131165205
			public const int common_open_on_phone = 2131165205;
			
			// aapt resource value: 2131165206
			public const int common_signin_button_text = 2131165206;
			
			// aapt resource value: 2131165207
			public const int common_signin_button_text_long = 2131165207;
			
			// aapt resource value: 2131165208
			public const int fcm_fallback_notification_channel_label = 2131165208;
			
			// aapt resource value: 2131165209
			public const int abc_action_bar_home_description = 2131165209;
			
			// aapt resource value: 2131165210
			public const int abc_action_bar_up_description = 2131165210;
			
			// aapt resource value: 2131165211
			public const int abc_action_menu_overflow_description = 2131165211;
			
			// aapt resource value: 2131165212
			public const int abc_action_mode_done = 2131165212;
			
			// aapt resource value: 2131165213
			public const int abc_activity_chooser_view_see_all = 2131165213;
			
			// aapt resource value: 2131165214
			public const int abc_activitychooserview_choose_application = 2131165214;
			
			// aapt resource value: 2131165215
			public const int abc_capital_off = 2131165215;
			
			// aapt resource value: 2131165216
			public const int abc_capital_on = 2131165216;
			
			// aapt resource value: 2131165217
			public const int abc_search_hint = 2131165217;
			
			// aapt resource value: 2131165218
			public const int abc_searchview_description_clear = 2131165218;
			
			// aapt resource value: 2131165219
			public const int abc_searchview_description_query = 2131165219;
			
			// aapt resource value: 2131165220
			public const int abc_searchview_description_search = 2131165220;
			
			// aapt resource value: 2131165221
			public const int abc_searchview_description_submit = 2131165221;
			
			// aapt resource value: 2131165222
			public const int abc_searchview_description_voice = 2131165222;
			
			// aapt resource value: 2131165223
			public const int abc_shareactionprovider_share_with = 2131165223;
			
			// aapt resource value: 2131165224
			public const int abc_shareactionprovider_share_with_application = 2131165224;
			
			// aapt resource value: 2131165225
			public const int abc_toolbar_collapse_description = 2131165225;
			
			// aapt resource value: 2131165226
			public const int search_menu_title = 2131165226;
			
			// aapt resource value: 2131165227
			public const int abc_font_family_body_1_material = 2131165227;
			
			// aapt resource value: 2131165228
			public const int abc_font_family_body_2_material = 2131165228;
			
			// aapt resource value: 2131165229
			public const int abc_font_family_button_material = 2131165229;
			
			// aapt resource value: 2131165230
			public const int abc_font_family_caption_material = 2131165230;
			
			// aapt resource value: 2131165231
			public const int abc_font_family_display_1_material = 2131165231;
			
			// aapt resource value: 2131165232
			public const int abc_font_family_display_2_material = 2131165232;
			
			// aapt resource value: 2131165233
			public const int abc_font_family_display_3_material = 2131165233;
			
			// aapt resource value: 2131165234
			public const int abc_font_family_display_4_material = 2131165234;
			
			// aapt resource value: 2131165235
			public const int abc_font_family_headline_material = 2131165235;
			
			// aapt resource value: 2131165236
			public const int abc_font_family_menu_material = 2131165236;
			
			// aapt resource value: 2131165237
			public const int abc_font_family_subhead_material = 2131165237;
			
			// aapt resource value: 2131165238
			public const int abc_font_family_title_material = 2131165238;
			
			// aapt resource value: 2131165239
			public const int appbar_scrolling_view_behavior = 2131165239;
			
			// aapt resource value: 2131165240
			public const int bottom_sheet_behavior = 2131165240;
			
			// aapt resource value: 2131165241
			public const int character_counter_pattern = 2131165241;
			
			// aapt resource value: 2131165242
			public const int password_toggle_content_description = 2131165242;
			
			// aapt resource value: 2131165243
			public const int path_password_eye = 2131165243;
			
			// aapt resource value: 2131165244
			public const int path_password_eye_mask_strike_through = 2131165244;
			
			// aapt resource value: 2131165245
			public const int path_password_eye_mask_visible = 2131165245;
			
			// aapt resource value: 2131165246
			public const int path_password_strike_through = 2131165246;
			
			// aapt resource value: 2131165247
			public const int status_bar_notification_info_overflow = 2131165247;
			
			// aapt resource value: 2131165248
			public const int allow_camera_permission = 2131165248;
			
			// aapt resource value: 2131165249
			public const int contact_info = 2131165249;
			
			// aapt resource value: 2131165250
			public const int flash_auto = 2131165250;
			
			// aapt resource value: 2131165251
			public const int flash_off = 2131165251;
			
			// aapt resource value: 2131165252
			public const int flash_on = 2131165252;
			
			// aapt resource value: 2131165253
			public const int license_expiry_info = 2131165253;
			
			// aapt resource value: 2131165254
			public const int open_permission_settings = 2131165254;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
