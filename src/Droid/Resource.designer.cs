#pragma warning disable 1591

namespace FenleVio.Droid {
	
	
	public partial class Resource {
		
		public partial class Layout {
			
			public const int Tabbar = 2130903040;
			
			public const int Toolbar = 2130903041;
		}
		
		public partial class Styleable {
			
			public static int[] ActionBar = new int[] {
					2130771971,
					2130771973,
					2130771972,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984,
					2130771985,
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990,
					2130771991,
					2130771992,
					2130771993,
					2130771994,
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999,
					2130772000,
					2130772001,
					2130772002,
					2130772003,
					2130772004,
					2130772005,
					2130772006,
					2130772007,
					2130772008,
					2130772009,
					2130772010,
					2130772011,
					2130772012,
					2130772013};
			
			public static int[] ActionBarLayout = new int[] {
					16842931};
			
			public const int ActionBarLayout_android_layout_gravity = 2130772019;
			
			public const int ActionBar_background = 2130771971;
			
			public const int ActionBar_backgroundSplit = 1;
			
			public const int ActionBar_backgroundStacked = 2;
			
			public const int ActionBar_contentInsetEnd = 3;
			
			public const int ActionBar_contentInsetEndWithActions = 4;
			
			public const int ActionBar_contentInsetLeft = 5;
			
			public const int ActionBar_contentInsetRight = 6;
			
			public const int ActionBar_contentInsetStart = 7;
			
			public const int ActionBar_contentInsetStartWithNavigation = 8;
			
			public const int ActionBar_customNavigationLayout = 9;
			
			public const int ActionBar_displayOptions = 16;
			
			public const int ActionBar_divider = 17;
			
			public const int ActionBar_elevation = 18;
			
			public const int ActionBar_height = 19;
			
			public const int ActionBar_hideOnContentScroll = 20;
			
			public const int ActionBar_homeAsUpIndicator = 21;
			
			public const int ActionBar_homeLayout = 22;
			
			public const int ActionBar_icon = 23;
			
			public const int ActionBar_indeterminateProgressStyle = 24;
			
			public const int ActionBar_itemPadding = 25;
			
			public const int ActionBar_logo = 32;
			
			public const int ActionBar_navigationMode = 33;
			
			public const int ActionBar_popupTheme = 34;
			
			public const int ActionBar_progressBarPadding = 35;
			
			public const int ActionBar_progressBarStyle = 36;
			
			public const int ActionBar_subtitle = 37;
			
			public const int ActionBar_subtitleTextStyle = 38;
			
			public const int ActionBar_title = 39;
			
			public const int ActionBar_titleTextStyle = 40;
			
			public static int[] ActionMenuItemView = new int[] {
					16843071};
			
			public const int ActionMenuItemView_android_minWidth = 2130772021;
			
			public static int[] ActionMenuView = new int[] {
					};
			
			public static int[] ActionMode = new int[] {
					2130772024,
					2130772025,
					2130772026,
					2130772027,
					2130772028,
					2130772029};
			
			public const int ActionMode_background = 2130772024;
			
			public const int ActionMode_backgroundSplit = 1;
			
			public const int ActionMode_closeItemLayout = 2;
			
			public const int ActionMode_height = 3;
			
			public const int ActionMode_subtitleTextStyle = 4;
			
			public const int ActionMode_titleTextStyle = 5;
			
			public static int[] ActivityChooserView = new int[] {
					2130772037,
					2130772038};
			
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 2130772037;
			
			public const int ActivityChooserView_initialActivityCount = 1;
			
			public static int[] AlertDialog = new int[] {
					16842994,
					2130772040,
					2130772041,
					2130772042,
					2130772043,
					2130772044,
					2130772045};
			
			public const int AlertDialog_android_layout = 2130772040;
			
			public const int AlertDialog_buttonPanelSideLayout = 1;
			
			public const int AlertDialog_listItemLayout = 2;
			
			public const int AlertDialog_listLayout = 3;
			
			public const int AlertDialog_multiChoiceItemLayout = 4;
			
			public const int AlertDialog_showTitle = 5;
			
			public const int AlertDialog_singleChoiceItemLayout = 6;
			
			public static int[] AppBarLayout = new int[] {
					16842964,
					16843919,
					16844096,
					2130772062,
					2130772063};
			
			public static int[] AppBarLayoutStates = new int[] {
					2130772064,
					2130772065};
			
			public const int AppBarLayoutStates_state_collapsed = 2130772066;
			
			public const int AppBarLayoutStates_state_collapsible = 1;
			
			public const int AppBarLayout_android_background = 2130772054;
			
			public const int AppBarLayout_android_keyboardNavigationCluster = 2;
			
			public const int AppBarLayout_android_touchscreenBlocksFocus = 1;
			
			public const int AppBarLayout_elevation = 3;
			
			public const int AppBarLayout_expanded = 4;
			
			public static int[] AppBarLayout_Layout = new int[] {
					2130772067,
					2130772068};
			
			public const int AppBarLayout_Layout_layout_scrollFlags = 2130772069;
			
			public const int AppBarLayout_Layout_layout_scrollInterpolator = 1;
			
			public static int[] AppCompatImageView = new int[] {
					16843033,
					2130772070,
					2130772071,
					2130772072};
			
			public const int AppCompatImageView_android_src = 2130772072;
			
			public const int AppCompatImageView_srcCompat = 1;
			
			public const int AppCompatImageView_tint = 2;
			
			public const int AppCompatImageView_tintMode = 3;
			
			public static int[] AppCompatSeekBar = new int[] {
					16843074,
					2130772081,
					2130772082,
					2130772083};
			
			public const int AppCompatSeekBar_android_thumb = 2130772083;
			
			public const int AppCompatSeekBar_tickMark = 1;
			
			public const int AppCompatSeekBar_tickMarkTint = 2;
			
			public const int AppCompatSeekBar_tickMarkTintMode = 3;
			
			public static int[] AppCompatTextHelper = new int[] {
					16842804,
					16843117,
					16843118,
					16843119,
					16843120,
					16843666,
					16843667,
					2130772084};
			
			public const int AppCompatTextHelper_android_drawableBottom = 2;
			
			public const int AppCompatTextHelper_android_drawableEnd = 6;
			
			public const int AppCompatTextHelper_android_drawableLeft = 3;
			
			public const int AppCompatTextHelper_android_drawableRight = 4;
			
			public const int AppCompatTextHelper_android_drawableStart = 5;
			
			public const int AppCompatTextHelper_android_drawableTop = 1;
			
			public const int AppCompatTextHelper_android_textAppearance = 2130772088;
			
			public static int[] AppCompatTextView = new int[] {
					16842804,
					2130772098,
					2130772099,
					2130772100,
					2130772101,
					2130772102,
					2130772103,
					2130772104};
			
			public const int AppCompatTextView_android_textAppearance = 2130772102;
			
			public const int AppCompatTextView_autoSizeMaxTextSize = 1;
			
			public const int AppCompatTextView_autoSizeMinTextSize = 2;
			
			public const int AppCompatTextView_autoSizePresetSizes = 3;
			
			public const int AppCompatTextView_autoSizeStepGranularity = 4;
			
			public const int AppCompatTextView_autoSizeTextType = 5;
			
			public const int AppCompatTextView_fontFamily = 6;
			
			public const int AppCompatTextView_textAllCaps = 7;
			
			public static int[] AppCompatTheme = new int[] {
					16842839,
					16842926,
					2130772105,
					2130772106,
					2130772107,
					2130772108,
					2130772109,
					2130772110,
					2130772111,
					2130772112,
					2130772113,
					2130772114,
					2130772115,
					2130772116,
					2130772117,
					2130772118,
					2130772119,
					2130772120,
					2130772121,
					2130772122,
					2130772123,
					2130772124,
					2130772125,
					2130772126,
					2130772127,
					2130772128,
					2130772129,
					2130772130,
					2130772131,
					2130772132,
					2130772133,
					2130772134,
					2130772135,
					2130772136,
					2130772137,
					2130772138,
					2130772139,
					2130772140,
					2130772141,
					2130772142,
					2130772143,
					2130772144,
					2130772145,
					2130772146,
					2130772147,
					2130772148,
					2130772149,
					2130772150,
					2130772151,
					2130772152,
					2130772153,
					2130772154,
					2130772155,
					2130772156,
					2130772157,
					2130772158,
					2130772159,
					2130772160,
					2130772161,
					2130772162,
					2130772163,
					2130772164,
					2130772165,
					2130772166,
					2130772167,
					2130772168,
					2130772169,
					2130772170,
					2130772171,
					2130772172,
					2130772173,
					2130772174,
					2130772175,
					2130772176,
					2130772177,
					2130772178,
					2130772179,
					2130772180,
					2130772181,
					2130772182,
					2130772183,
					2130772184,
					2130772185,
					2130772186,
					2130772187,
					2130772188,
					2130772189,
					2130772190,
					2130772191,
					2130772192,
					2130772193,
					2130772194,
					2130772195,
					2130772196,
					2130772197,
					2130772198,
					2130772199,
					2130772200,
					2130772201,
					2130772202,
					2130772203,
					2130772204,
					2130772205,
					2130772206,
					2130772207,
					2130772208,
					2130772209,
					2130772210,
					2130772211,
					2130772212,
					2130772213,
					2130772214,
					2130772215,
					2130772216,
					2130772217,
					2130772218,
					2130772219,
					2130772220,
					2130772221,
					2130772222,
					2130772223,
					2130772224,
					2130772225,
					2130772226,
					2130772227,
					2130772228,
					2130772229,
					2130772230,
					2130772231,
					2130772232,
					2130772233,
					2130772234,
					2130772235,
					2130772236,
					2130772237,
					2130772238,
					2130772239};
			
			public const int AppCompatTheme_actionBarDivider = 2;
			
			public const int AppCompatTheme_actionBarItemBackground = 3;
			
			public const int AppCompatTheme_actionBarPopupTheme = 4;
			
			public const int AppCompatTheme_actionBarSize = 5;
			
			public const int AppCompatTheme_actionBarSplitStyle = 6;
			
			public const int AppCompatTheme_actionBarStyle = 7;
			
			public const int AppCompatTheme_actionBarTabBarStyle = 8;
			
			public const int AppCompatTheme_actionBarTabStyle = 9;
			
			public const int AppCompatTheme_actionBarTabTextStyle = 16;
			
			public const int AppCompatTheme_actionBarTheme = 17;
			
			public const int AppCompatTheme_actionBarWidgetTheme = 18;
			
			public const int AppCompatTheme_actionButtonStyle = 19;
			
			public const int AppCompatTheme_actionDropDownStyle = 20;
			
			public const int AppCompatTheme_actionMenuTextAppearance = 21;
			
			public const int AppCompatTheme_actionMenuTextColor = 22;
			
			public const int AppCompatTheme_actionModeBackground = 23;
			
			public const int AppCompatTheme_actionModeCloseButtonStyle = 24;
			
			public const int AppCompatTheme_actionModeCloseDrawable = 25;
			
			public const int AppCompatTheme_actionModeCopyDrawable = 32;
			
			public const int AppCompatTheme_actionModeCutDrawable = 33;
			
			public const int AppCompatTheme_actionModeFindDrawable = 34;
			
			public const int AppCompatTheme_actionModePasteDrawable = 35;
			
			public const int AppCompatTheme_actionModePopupWindowStyle = 36;
			
			public const int AppCompatTheme_actionModeSelectAllDrawable = 37;
			
			public const int AppCompatTheme_actionModeShareDrawable = 38;
			
			public const int AppCompatTheme_actionModeSplitBackground = 39;
			
			public const int AppCompatTheme_actionModeStyle = 40;
			
			public const int AppCompatTheme_actionModeWebSearchDrawable = 41;
			
			public const int AppCompatTheme_actionOverflowButtonStyle = 48;
			
			public const int AppCompatTheme_actionOverflowMenuStyle = 49;
			
			public const int AppCompatTheme_activityChooserViewStyle = 50;
			
			public const int AppCompatTheme_alertDialogButtonGroupStyle = 51;
			
			public const int AppCompatTheme_alertDialogCenterButtons = 52;
			
			public const int AppCompatTheme_alertDialogStyle = 53;
			
			public const int AppCompatTheme_alertDialogTheme = 54;
			
			public const int AppCompatTheme_android_windowAnimationStyle = 1;
			
			public const int AppCompatTheme_android_windowIsFloating = 2130772117;
			
			public const int AppCompatTheme_autoCompleteTextViewStyle = 55;
			
			public const int AppCompatTheme_borderlessButtonStyle = 56;
			
			public const int AppCompatTheme_buttonBarButtonStyle = 57;
			
			public const int AppCompatTheme_buttonBarNegativeButtonStyle = 64;
			
			public const int AppCompatTheme_buttonBarNeutralButtonStyle = 65;
			
			public const int AppCompatTheme_buttonBarPositiveButtonStyle = 66;
			
			public const int AppCompatTheme_buttonBarStyle = 67;
			
			public const int AppCompatTheme_buttonStyle = 68;
			
			public const int AppCompatTheme_buttonStyleSmall = 69;
			
			public const int AppCompatTheme_checkboxStyle = 70;
			
			public const int AppCompatTheme_checkedTextViewStyle = 71;
			
			public const int AppCompatTheme_colorAccent = 72;
			
			public const int AppCompatTheme_colorBackgroundFloating = 73;
			
			public const int AppCompatTheme_colorButtonNormal = 80;
			
			public const int AppCompatTheme_colorControlActivated = 81;
			
			public const int AppCompatTheme_colorControlHighlight = 82;
			
			public const int AppCompatTheme_colorControlNormal = 83;
			
			public const int AppCompatTheme_colorError = 84;
			
			public const int AppCompatTheme_colorPrimary = 85;
			
			public const int AppCompatTheme_colorPrimaryDark = 86;
			
			public const int AppCompatTheme_colorSwitchThumbNormal = 87;
			
			public const int AppCompatTheme_controlBackground = 88;
			
			public const int AppCompatTheme_dialogPreferredPadding = 89;
			
			public const int AppCompatTheme_dialogTheme = 96;
			
			public const int AppCompatTheme_dividerHorizontal = 97;
			
			public const int AppCompatTheme_dividerVertical = 98;
			
			public const int AppCompatTheme_dropDownListViewStyle = 99;
			
			public const int AppCompatTheme_dropdownListPreferredItemHeight = 100;
			
			public const int AppCompatTheme_editTextBackground = 101;
			
			public const int AppCompatTheme_editTextColor = 102;
			
			public const int AppCompatTheme_editTextStyle = 103;
			
			public const int AppCompatTheme_homeAsUpIndicator = 104;
			
			public const int AppCompatTheme_imageButtonStyle = 105;
			
			public const int AppCompatTheme_listChoiceBackgroundIndicator = 112;
			
			public const int AppCompatTheme_listDividerAlertDialog = 113;
			
			public const int AppCompatTheme_listMenuViewStyle = 114;
			
			public const int AppCompatTheme_listPopupWindowStyle = 115;
			
			public const int AppCompatTheme_listPreferredItemHeight = 116;
			
			public const int AppCompatTheme_listPreferredItemHeightLarge = 117;
			
			public const int AppCompatTheme_listPreferredItemHeightSmall = 118;
			
			public const int AppCompatTheme_listPreferredItemPaddingLeft = 119;
			
			public const int AppCompatTheme_listPreferredItemPaddingRight = 120;
			
			public const int AppCompatTheme_panelBackground = 121;
			
			public const int AppCompatTheme_panelMenuListTheme = 128;
			
			public const int AppCompatTheme_panelMenuListWidth = 129;
			
			public const int AppCompatTheme_popupMenuStyle = 130;
			
			public const int AppCompatTheme_popupWindowStyle = 131;
			
			public const int AppCompatTheme_radioButtonStyle = 132;
			
			public const int AppCompatTheme_ratingBarStyle = 133;
			
			public const int AppCompatTheme_ratingBarStyleIndicator = 134;
			
			public const int AppCompatTheme_ratingBarStyleSmall = 135;
			
			public const int AppCompatTheme_searchViewStyle = 136;
			
			public const int AppCompatTheme_seekBarStyle = 137;
			
			public const int AppCompatTheme_selectableItemBackground = 144;
			
			public const int AppCompatTheme_selectableItemBackgroundBorderless = 145;
			
			public const int AppCompatTheme_spinnerDropDownItemStyle = 146;
			
			public const int AppCompatTheme_spinnerStyle = 147;
			
			public const int AppCompatTheme_switchStyle = 148;
			
			public const int AppCompatTheme_textAppearanceLargePopupMenu = 149;
			
			public const int AppCompatTheme_textAppearanceListItem = 150;
			
			public const int AppCompatTheme_textAppearanceListItemSecondary = 151;
			
			public const int AppCompatTheme_textAppearanceListItemSmall = 152;
			
			public const int AppCompatTheme_textAppearancePopupMenuHeader = 153;
			
			public const int AppCompatTheme_textAppearanceSearchResultSubtitle = 256;
			
			public const int AppCompatTheme_textAppearanceSearchResultTitle = 257;
			
			public const int AppCompatTheme_textAppearanceSmallPopupMenu = 258;
			
			public const int AppCompatTheme_textColorAlertDialogListItem = 259;
			
			public const int AppCompatTheme_textColorSearchUrl = 260;
			
			public const int AppCompatTheme_toolbarNavigationButtonStyle = 261;
			
			public const int AppCompatTheme_toolbarStyle = 262;
			
			public const int AppCompatTheme_tooltipForegroundColor = 263;
			
			public const int AppCompatTheme_tooltipFrameBackground = 264;
			
			public const int AppCompatTheme_windowActionBar = 265;
			
			public const int AppCompatTheme_windowActionBarOverlay = 272;
			
			public const int AppCompatTheme_windowActionModeOverlay = 273;
			
			public const int AppCompatTheme_windowFixedHeightMajor = 274;
			
			public const int AppCompatTheme_windowFixedHeightMinor = 275;
			
			public const int AppCompatTheme_windowFixedWidthMajor = 276;
			
			public const int AppCompatTheme_windowFixedWidthMinor = 277;
			
			public const int AppCompatTheme_windowMinWidthMajor = 278;
			
			public const int AppCompatTheme_windowMinWidthMinor = 279;
			
			public const int AppCompatTheme_windowNoTitle = 280;
			
			public static int[] BottomNavigationView = new int[] {
					2130772501,
					2130772502,
					2130772503,
					2130772504,
					2130772505};
			
			public const int BottomNavigationView_elevation = 2130772501;
			
			public const int BottomNavigationView_itemBackground = 1;
			
			public const int BottomNavigationView_itemIconTint = 2;
			
			public const int BottomNavigationView_itemTextColor = 3;
			
			public const int BottomNavigationView_menu = 4;
			
			public static int[] BottomSheetBehavior_Layout = new int[] {
					2130772506,
					2130772510,
					2130772513};
			
			public const int BottomSheetBehavior_Layout_behavior_hideable = 2130772513;
			
			public const int BottomSheetBehavior_Layout_behavior_peekHeight = 1;
			
			public const int BottomSheetBehavior_Layout_behavior_skipCollapsed = 2;
			
			public static int[] ButtonBarLayout = new int[] {
					2130772514};
			
			public const int ButtonBarLayout_allowStacking = 2130772517;
			
			public static int[] CardView = new int[] {
					16843071,
					16843072,
					2130772515,
					2130772516,
					2130772517,
					2130772518,
					2130772519,
					2130772520,
					2130772521,
					2130772522,
					2130772523,
					2130772524,
					2130772525,
					2130772526,
					2130772527,
					2130772528,
					2130772529,
					2130772530};
			
			public const int CardView_android_minHeight = 1;
			
			public const int CardView_android_minWidth = 2130772519;
			
			public const int CardView_cardBackgroundColor = 2;
			
			public const int CardView_cardCornerRadius = 3;
			
			public const int CardView_cardElevation = 4;
			
			public const int CardView_cardMaxElevation = 5;
			
			public const int CardView_cardPreventCornerOverlap = 6;
			
			public const int CardView_cardUseCompatPadding = 7;
			
			public const int CardView_contentPadding = 8;
			
			public const int CardView_contentPaddingBottom = 9;
			
			public const int CardView_contentPaddingLeft = 16;
			
			public const int CardView_contentPaddingRight = 17;
			
			public const int CardView_contentPaddingTop = 18;
			
			public static int[] CollapsingToolbarLayout = new int[] {
					2130772531,
					2130772532,
					2130772533,
					2130772534,
					2130772535,
					2130772536,
					2130772537,
					2130772538,
					2130772539,
					2130772540,
					2130772541,
					2130772542,
					2130772543,
					2130772544,
					2130772545,
					2130772546,
					2130772547,
					2130772548,
					2130772549,
					2130772550,
					2130772551,
					2130772552};
			
			public static int[] CollapsingToolbarLayout_Layout = new int[] {
					2130772553,
					2130772554};
			
			public const int CollapsingToolbarLayout_Layout_layout_collapseMode = 2130772568;
			
			public const int CollapsingToolbarLayout_Layout_layout_collapseParallaxMultiplier = 1;
			
			public const int CollapsingToolbarLayout_collapsedTitleGravity = 2130772545;
			
			public const int CollapsingToolbarLayout_collapsedTitleTextAppearance = 1;
			
			public const int CollapsingToolbarLayout_contentScrim = 2;
			
			public const int CollapsingToolbarLayout_expandedTitleGravity = 3;
			
			public const int CollapsingToolbarLayout_expandedTitleMargin = 4;
			
			public const int CollapsingToolbarLayout_expandedTitleMarginBottom = 5;
			
			public const int CollapsingToolbarLayout_expandedTitleMarginEnd = 6;
			
			public const int CollapsingToolbarLayout_expandedTitleMarginStart = 7;
			
			public const int CollapsingToolbarLayout_expandedTitleMarginTop = 8;
			
			public const int CollapsingToolbarLayout_expandedTitleTextAppearance = 9;
			
			public const int CollapsingToolbarLayout_scrimAnimationDuration = 16;
			
			public const int CollapsingToolbarLayout_scrimVisibleHeightTrigger = 17;
			
			public const int CollapsingToolbarLayout_statusBarScrim = 18;
			
			public const int CollapsingToolbarLayout_title = 19;
			
			public const int CollapsingToolbarLayout_titleEnabled = 20;
			
			public const int CollapsingToolbarLayout_toolbarId = 21;
			
			public static int[] ColorStateListItem = new int[] {
					16843173,
					16843551,
					2130772577};
			
			public const int ColorStateListItem_alpha = 2;
			
			public const int ColorStateListItem_android_alpha = 1;
			
			public const int ColorStateListItem_android_color = 2130772577;
			
			public static int[] CompoundButton = new int[] {
					16843015,
					2130772578,
					2130772579,
					2130772580};
			
			public const int CompoundButton_android_button = 2130772581;
			
			public const int CompoundButton_buttonTint = 1;
			
			public const int CompoundButton_buttonTintMode = 2;
			
			public static int[] CoordinatorLayout = new int[] {
					2130772583,
					2130772584};
			
			public static int[] CoordinatorLayout_Layout = new int[] {
					16842931,
					2130772586,
					2130772587,
					2130772588,
					2130772589,
					2130772590,
					2130772591};
			
			public const int CoordinatorLayout_Layout_android_layout_gravity = 2130772594;
			
			public const int CoordinatorLayout_Layout_layout_anchor = 1;
			
			public const int CoordinatorLayout_Layout_layout_anchorGravity = 2;
			
			public const int CoordinatorLayout_Layout_layout_behavior = 3;
			
			public const int CoordinatorLayout_Layout_layout_dodgeInsetEdges = 4;
			
			public const int CoordinatorLayout_Layout_layout_insetEdge = 5;
			
			public const int CoordinatorLayout_Layout_layout_keyline = 6;
			
			public const int CoordinatorLayout_keylines = 2130772585;
			
			public const int CoordinatorLayout_statusBarBackground = 1;
			
			public static int[] DesignTheme = new int[] {
					2130772609,
					2130772610,
					2130772611};
			
			public const int DesignTheme_bottomSheetDialogTheme = 2130772608;
			
			public const int DesignTheme_bottomSheetStyle = 1;
			
			public const int DesignTheme_textColorError = 2;
			
			public static int[] DrawerArrowToggle = new int[] {
					2130772612,
					2130772613,
					2130772614,
					2130772615,
					2130772616,
					2130772617,
					2130772618,
					2130772619};
			
			public const int DrawerArrowToggle_arrowHeadLength = 2130772612;
			
			public const int DrawerArrowToggle_arrowShaftLength = 1;
			
			public const int DrawerArrowToggle_barLength = 2;
			
			public const int DrawerArrowToggle_color = 3;
			
			public const int DrawerArrowToggle_drawableSize = 4;
			
			public const int DrawerArrowToggle_gapBetweenBars = 5;
			
			public const int DrawerArrowToggle_spinBars = 6;
			
			public const int DrawerArrowToggle_thickness = 7;
			
			public static int[] FloatingActionButton = new int[] {
					2130772627,
					2130772628,
					2130772629,
					2130772630,
					2130772631,
					2130772632,
					2130772633,
					2130772634};
			
			public static int[] FloatingActionButton_Behavior_Layout = new int[] {
					2130772738};
			
			public const int FloatingActionButton_Behavior_Layout_behavior_autoHide = 2130772738;
			
			public const int FloatingActionButton_backgroundTint = 2130772627;
			
			public const int FloatingActionButton_backgroundTintMode = 1;
			
			public const int FloatingActionButton_borderWidth = 2;
			
			public const int FloatingActionButton_elevation = 3;
			
			public const int FloatingActionButton_fabSize = 4;
			
			public const int FloatingActionButton_pressedTranslationZ = 5;
			
			public const int FloatingActionButton_rippleColor = 6;
			
			public const int FloatingActionButton_useCompatPadding = 7;
			
			public static int[] FontFamily = new int[] {
					2130772740,
					2130772741,
					2130772742,
					2130772743,
					2130772744,
					2130772745};
			
			public static int[] FontFamilyFont = new int[] {
					16844082,
					16844083,
					16844095,
					2130772746,
					2130772747,
					2130772748};
			
			public const int FontFamilyFont_android_font = 2130772753;
			
			public const int FontFamilyFont_android_fontStyle = 2;
			
			public const int FontFamilyFont_android_fontWeight = 1;
			
			public const int FontFamilyFont_font = 3;
			
			public const int FontFamilyFont_fontStyle = 4;
			
			public const int FontFamilyFont_fontWeight = 5;
			
			public const int FontFamily_fontProviderAuthority = 2130772740;
			
			public const int FontFamily_fontProviderCerts = 1;
			
			public const int FontFamily_fontProviderFetchStrategy = 2;
			
			public const int FontFamily_fontProviderFetchTimeout = 3;
			
			public const int FontFamily_fontProviderPackage = 4;
			
			public const int FontFamily_fontProviderQuery = 5;
			
			public static int[] ForegroundLinearLayout = new int[] {
					16843017,
					16843264,
					2130772749};
			
			public const int ForegroundLinearLayout_android_foreground = 2130772760;
			
			public const int ForegroundLinearLayout_android_foregroundGravity = 1;
			
			public const int ForegroundLinearLayout_foregroundInsidePadding = 2;
			
			public static int[] LinearLayoutCompat = new int[] {
					16842927,
					16842948,
					16843046,
					16843047,
					16843048,
					2130772750,
					2130772751,
					2130772752,
					2130772753};
			
			public const int LinearLayoutCompat_android_baselineAligned = 2;
			
			public const int LinearLayoutCompat_android_baselineAlignedChildIndex = 3;
			
			public const int LinearLayoutCompat_android_gravity = 2130772770;
			
			public const int LinearLayoutCompat_android_orientation = 1;
			
			public const int LinearLayoutCompat_android_weightSum = 4;
			
			public const int LinearLayoutCompat_divider = 5;
			
			public const int LinearLayoutCompat_dividerPadding = 6;
			
			public static int[] LinearLayoutCompat_Layout = new int[] {
					16842931,
					16842996,
					16842997,
					16843137};
			
			public const int LinearLayoutCompat_Layout_android_layout_gravity = 2130772786;
			
			public const int LinearLayoutCompat_Layout_android_layout_height = 2;
			
			public const int LinearLayoutCompat_Layout_android_layout_weight = 3;
			
			public const int LinearLayoutCompat_Layout_android_layout_width = 1;
			
			public const int LinearLayoutCompat_measureWithLargestChild = 7;
			
			public const int LinearLayoutCompat_showDividers = 8;
			
			public static int[] ListPopupWindow = new int[] {
					16843436,
					16843437};
			
			public const int ListPopupWindow_android_dropDownHorizontalOffset = 2130772791;
			
			public const int ListPopupWindow_android_dropDownVerticalOffset = 1;
			
			public static int[] LoadingImageView = new int[] {
					2130772793,
					2130772794,
					2130772795};
			
			public const int LoadingImageView_circleCrop = 2130772800;
			
			public const int LoadingImageView_imageAspectRatio = 1;
			
			public const int LoadingImageView_imageAspectRatioAdjust = 2;
			
			public static int[] MapAttrs = new int[] {
					2130772797,
					2130772804,
					2130772805,
					2130772806,
					2130772807,
					2130772808,
					2130772809,
					2130772810,
					2130772811,
					2130772812,
					2130772813,
					2130772814,
					2130772815,
					2130772816,
					2130772817,
					2130772818,
					2130772819,
					2130772820,
					2130772821,
					2130772822,
					2130772823,
					2130772824,
					2130772825,
					2130772826,
					2130772827};
			
			public const int MapAttrs_ambientEnabled = 2130772804;
			
			public const int MapAttrs_cameraBearing = 1;
			
			public const int MapAttrs_cameraMaxZoomPreference = 2;
			
			public const int MapAttrs_cameraMinZoomPreference = 3;
			
			public const int MapAttrs_cameraTargetLat = 4;
			
			public const int MapAttrs_cameraTargetLng = 5;
			
			public const int MapAttrs_cameraTilt = 6;
			
			public const int MapAttrs_cameraZoom = 7;
			
			public const int MapAttrs_latLngBoundsNorthEastLatitude = 8;
			
			public const int MapAttrs_latLngBoundsNorthEastLongitude = 9;
			
			public const int MapAttrs_latLngBoundsSouthWestLatitude = 16;
			
			public const int MapAttrs_latLngBoundsSouthWestLongitude = 17;
			
			public const int MapAttrs_liteMode = 18;
			
			public const int MapAttrs_mapType = 19;
			
			public const int MapAttrs_uiCompass = 20;
			
			public const int MapAttrs_uiMapToolbar = 21;
			
			public const int MapAttrs_uiRotateGestures = 22;
			
			public const int MapAttrs_uiScrollGestures = 23;
			
			public const int MapAttrs_uiTiltGestures = 24;
			
			public const int MapAttrs_uiZoomControls = 25;
			
			public const int MapAttrs_uiZoomGestures = 32;
			
			public const int MapAttrs_useViewLifecycle = 33;
			
			public const int MapAttrs_zOrderOnTop = 34;
			
			public static int[] MediaRouteButton = new int[] {
					16843071,
					16843072,
					2130772829,
					2130772830};
			
			public const int MediaRouteButton_android_minHeight = 1;
			
			public const int MediaRouteButton_android_minWidth = 2130772840;
			
			public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
			
			public const int MediaRouteButton_mediaRouteButtonTint = 3;
			
			public static int[] MenuGroup = new int[] {
					16842766,
					16842960,
					16843156,
					16843230,
					16843231,
					16843232};
			
			public const int MenuGroup_android_checkableBehavior = 5;
			
			public const int MenuGroup_android_enabled = 2130772851;
			
			public const int MenuGroup_android_id = 1;
			
			public const int MenuGroup_android_menuCategory = 3;
			
			public const int MenuGroup_android_orderInCategory = 4;
			
			public const int MenuGroup_android_visible = 2;
			
			public static int[] MenuItem = new int[] {
					16843233,
					16843234,
					16843235,
					16843236,
					16843237,
					16843238,
					16843239,
					16843240,
					16843241,
					16843242,
					16843243,
					16843244,
					16843245,
					16843246,
					16843247,
					16843248,
					16843249,
					16843250,
					2130772853,
					2130772854,
					2130772855,
					2130772856,
					2130772857,
					2130772858,
					2130772859,
					2130772860,
					2130772861,
					2130772862,
					2130772863,
					2130772864,
					2130772865,
					2130772866,
					2130772867,
					2130772868,
					2130772869};
			
			public const int MenuItem_actionLayout = 19;
			
			public const int MenuItem_actionProviderClass = 20;
			
			public const int MenuItem_actionViewClass = 21;
			
			public const int MenuItem_alphabeticModifiers = 22;
			
			public const int MenuItem_android_alphabeticShortcut = 9;
			
			public const int MenuItem_android_checkable = 17;
			
			public const int MenuItem_android_checked = 3;
			
			public const int MenuItem_android_enabled = 1;
			
			public const int MenuItem_android_icon = 2130772864;
			
			public const int MenuItem_android_id = 2;
			
			public const int MenuItem_android_menuCategory = 5;
			
			public const int MenuItem_android_numericShortcut = 16;
			
			public const int MenuItem_android_onClick = 18;
			
			public const int MenuItem_android_orderInCategory = 6;
			
			public const int MenuItem_android_title = 7;
			
			public const int MenuItem_android_titleCondensed = 8;
			
			public const int MenuItem_android_visible = 4;
			
			public const int MenuItem_contentDescription = 23;
			
			public const int MenuItem_iconTint = 24;
			
			public const int MenuItem_iconTintMode = 25;
			
			public const int MenuItem_numericModifiers = 32;
			
			public const int MenuItem_showAsAction = 33;
			
			public const int MenuItem_tooltipText = 34;
			
			public static int[] MenuView = new int[] {
					16842926,
					16843052,
					16843053,
					16843054,
					16843055,
					16843056,
					16843057,
					2130772993,
					2130772994};
			
			public const int MenuView_android_headerBackground = 4;
			
			public const int MenuView_android_horizontalDivider = 2;
			
			public const int MenuView_android_itemBackground = 5;
			
			public const int MenuView_android_itemIconDisabledAlpha = 6;
			
			public const int MenuView_android_itemTextAppearance = 1;
			
			public const int MenuView_android_verticalDivider = 3;
			
			public const int MenuView_android_windowAnimationStyle = 2130772996;
			
			public const int MenuView_preserveIconSpacing = 7;
			
			public const int MenuView_subMenuArrow = 8;
			
			public static int[] NavigationView = new int[] {
					16842964,
					16842973,
					16843039,
					2131165385,
					2130773010,
					2130773011,
					2130773012,
					2130773013,
					2130773014,
					2130773015};
			
			public const int NavigationView_android_background = 2130773012;
			
			public const int NavigationView_android_fitsSystemWindows = 1;
			
			public const int NavigationView_android_maxWidth = 2;
			
			public const int NavigationView_elevation = 3;
			
			public const int NavigationView_headerLayout = 4;
			
			public const int NavigationView_itemBackground = 5;
			
			public const int NavigationView_itemIconTint = 6;
			
			public const int NavigationView_itemTextAppearance = 7;
			
			public const int NavigationView_itemTextColor = 8;
			
			public const int NavigationView_menu = 9;
			
			public static int[] PopupWindow = new int[] {
					16843126,
					16843465,
					2130773030};
			
			public static int[] PopupWindowBackgroundState = new int[] {
					2130773031};
			
			public const int PopupWindowBackgroundState_state_above_anchor = 2130773033;
			
			public const int PopupWindow_android_popupAnimationStyle = 1;
			
			public const int PopupWindow_android_popupBackground = 2130773029;
			
			public const int PopupWindow_overlapAnchor = 2;
			
			public static int[] RecycleListView = new int[] {
					2130773039,
					2130773040};
			
			public const int RecycleListView_paddingBottomNoButtons = 2130773041;
			
			public const int RecycleListView_paddingTopNoTitle = 1;
			
			public static int[] RecyclerView = new int[] {
					16842948,
					16842987,
					2130773042,
					2130773043,
					2130773044,
					2130773045,
					2130773046,
					2130773047,
					2130773048,
					2130773049};
			
			public const int RecyclerView_android_descendantFocusability = 1;
			
			public const int RecyclerView_android_orientation = 2130773044;
			
			public const int RecyclerView_fastScrollEnabled = 2;
			
			public const int RecyclerView_fastScrollHorizontalThumbDrawable = 3;
			
			public const int RecyclerView_fastScrollHorizontalTrackDrawable = 4;
			
			public const int RecyclerView_fastScrollVerticalThumbDrawable = 5;
			
			public const int RecyclerView_fastScrollVerticalTrackDrawable = 6;
			
			public const int RecyclerView_layoutManager = 7;
			
			public const int RecyclerView_reverseLayout = 8;
			
			public const int RecyclerView_spanCount = 9;
			
			public const int RecyclerView_stackFromEnd = 16;
			
			public static int[] ScrimInsetsFrameLayout = new int[] {
					2130773060};
			
			public const int ScrimInsetsFrameLayout_insetForeground = 2130773062;
			
			public static int[] ScrollingViewBehavior_Layout = new int[] {
					2130773062};
			
			public const int ScrollingViewBehavior_Layout_behavior_overlapTop = 2130773064;
			
			public static int[] SearchView = new int[] {
					16842970,
					16843039,
					16843296,
					16843364,
					2130773070,
					2130773071,
					2130773072,
					2130773073,
					2130773074,
					2130773075,
					2130773076,
					2130773077,
					2130773078,
					2130773079,
					2130773080,
					2130773081,
					2130773082,
					2130773083};
			
			public const int SearchView_android_focusable = 2130773072;
			
			public const int SearchView_android_imeOptions = 3;
			
			public const int SearchView_android_inputType = 2;
			
			public const int SearchView_android_maxWidth = 1;
			
			public const int SearchView_closeIcon = 4;
			
			public const int SearchView_commitIcon = 5;
			
			public const int SearchView_defaultQueryHint = 6;
			
			public const int SearchView_goIcon = 7;
			
			public const int SearchView_iconifiedByDefault = 8;
			
			public const int SearchView_layout = 9;
			
			public const int SearchView_queryBackground = 16;
			
			public const int SearchView_queryHint = 17;
			
			public const int SearchView_searchHintIcon = 18;
			
			public const int SearchView_searchIcon = 19;
			
			public const int SearchView_submitBackground = 20;
			
			public const int SearchView_suggestionRowLayout = 21;
			
			public const int SearchView_voiceIcon = 22;
			
			public static int[] SignInButton = new int[] {
					2130773088,
					2130773089,
					2130773090};
			
			public const int SignInButton_buttonSize = 2130773096;
			
			public const int SignInButton_colorScheme = 1;
			
			public const int SignInButton_scopeUris = 2;
			
			public static int[] SnackbarLayout = new int[] {
					16842931,
					2130773098,
					2130773099};
			
			public const int SnackbarLayout_android_maxWidth = 2130773106;
			
			public const int SnackbarLayout_elevation = 1;
			
			public const int SnackbarLayout_maxActionInlineWidth = 2;
			
			public static int[] Spinner = new int[] {
					16842930,
					16843126,
					16843131,
					16843362,
					2130773109};
			
			public const int Spinner_android_dropDownWidth = 3;
			
			public const int Spinner_android_entries = 2130773110;
			
			public const int Spinner_android_popupBackground = 1;
			
			public const int Spinner_android_prompt = 2;
			
			public const int Spinner_popupTheme = 4;
			
			public static int[] SwitchCompat = new int[] {
					16843044,
					16843045,
					16843074,
					2130773114,
					2130773115,
					2130773116,
					2130773117,
					2130773118,
					2130773119,
					2130773120,
					2130773121,
					2130773122,
					2130773123,
					2130773124};
			
			public const int SwitchCompat_android_textOff = 1;
			
			public const int SwitchCompat_android_textOn = 2130773122;
			
			public const int SwitchCompat_android_thumb = 2;
			
			public const int SwitchCompat_showText = 3;
			
			public const int SwitchCompat_splitTrack = 4;
			
			public const int SwitchCompat_switchMinWidth = 5;
			
			public const int SwitchCompat_switchPadding = 6;
			
			public const int SwitchCompat_switchTextAppearance = 7;
			
			public const int SwitchCompat_thumbTextPadding = 8;
			
			public const int SwitchCompat_thumbTint = 9;
			
			public const int SwitchCompat_thumbTintMode = 16;
			
			public const int SwitchCompat_track = 17;
			
			public const int SwitchCompat_trackTint = 18;
			
			public const int SwitchCompat_trackTintMode = 19;
			
			public static int[] TabItem = new int[] {
					16842754,
					16842994,
					16843087};
			
			public const int TabItem_android_icon = 2130773143;
			
			public const int TabItem_android_layout = 1;
			
			public const int TabItem_android_text = 2;
			
			public static int[] TabLayout = new int[] {
					2130773140,
					2130773141,
					2130773142,
					2130773143,
					2130773144,
					2130773145,
					2130773146,
					2130773147,
					2130773148,
					2130773149,
					2130773150,
					2130773151,
					2130773152,
					2130773153,
					2130773154,
					2130773155,
					2130773156,
					2130773157,
					2130773158,
					2130773159};
			
			public const int TabLayout_tabBackground = 2130773249;
			
			public const int TabLayout_tabContentStart = 1;
			
			public const int TabLayout_tabGravity = 2;
			
			public const int TabLayout_tabIndicatorColor = 3;
			
			public const int TabLayout_tabIndicatorHeight = 4;
			
			public const int TabLayout_tabMaxWidth = 5;
			
			public const int TabLayout_tabMinWidth = 6;
			
			public const int TabLayout_tabMode = 7;
			
			public const int TabLayout_tabPadding = 8;
			
			public const int TabLayout_tabPaddingBottom = 9;
			
			public const int TabLayout_tabPaddingEnd = 16;
			
			public const int TabLayout_tabPaddingStart = 17;
			
			public const int TabLayout_tabPaddingTop = 18;
			
			public const int TabLayout_tabSelectedTextColor = 19;
			
			public const int TabLayout_tabTextAppearance = 20;
			
			public const int TabLayout_tabTextColor = 21;
			
			public static int[] TextAppearance = new int[] {
					16842901,
					16842902,
					16842903,
					16842904,
					16842905,
					16843105,
					16843106,
					16843107,
					16843108,
					16843692,
					16844165,
					2130773160,
					2130773161};
			
			public const int TextAppearance_android_fontFamily = 16;
			
			public const int TextAppearance_android_shadowColor = 6;
			
			public const int TextAppearance_android_shadowDx = 7;
			
			public const int TextAppearance_android_shadowDy = 8;
			
			public const int TextAppearance_android_shadowRadius = 9;
			
			public const int TextAppearance_android_textColor = 3;
			
			public const int TextAppearance_android_textColorHint = 4;
			
			public const int TextAppearance_android_textColorLink = 5;
			
			public const int TextAppearance_android_textSize = 2130773272;
			
			public const int TextAppearance_android_textStyle = 2;
			
			public const int TextAppearance_android_typeface = 1;
			
			public const int TextAppearance_fontFamily = 17;
			
			public const int TextAppearance_textAllCaps = 18;
			
			public static int[] TextInputLayout = new int[] {
					2130773162,
					16843087,
					2130773165,
					2130773166,
					2130773167,
					2130773168,
					2130773169,
					2130773170,
					2130773171,
					2130773172,
					2130773173,
					2130773174,
					2130773175,
					2130773176,
					2130773177,
					2130773178,
					2130773179,
					2130773180,
					2130773181,
					2130773182,
					2130773183,
					2130773184};
			
			public const int TextInputLayout_android_hint = 1;
			
			public const int TextInputLayout_android_textColorHint = 2130773298;
			
			public const int TextInputLayout_counterEnabled = 2;
			
			public const int TextInputLayout_counterMaxLength = 3;
			
			public const int TextInputLayout_counterOverflowTextAppearance = 4;
			
			public const int TextInputLayout_counterTextAppearance = 5;
			
			public const int TextInputLayout_errorEnabled = 6;
			
			public const int TextInputLayout_errorTextAppearance = 7;
			
			public const int TextInputLayout_hintAnimationEnabled = 8;
			
			public const int TextInputLayout_hintEnabled = 9;
			
			public const int TextInputLayout_hintTextAppearance = 16;
			
			public const int TextInputLayout_passwordToggleContentDescription = 17;
			
			public const int TextInputLayout_passwordToggleDrawable = 18;
			
			public const int TextInputLayout_passwordToggleEnabled = 19;
			
			public const int TextInputLayout_passwordToggleTint = 20;
			
			public const int TextInputLayout_passwordToggleTintMode = 21;
			
			public static int[] Toolbar = new int[] {
					16842927,
					16843072,
					2130773283,
					2130773284,
					2130773285,
					2130773286,
					2130773287,
					2130773288,
					2130773289,
					2130773290,
					2130773291,
					2130773292,
					2130773293,
					2130773294,
					2130773295,
					2130773296,
					2130773297,
					2130773298,
					2130773299,
					2130773300,
					2130773301,
					2130773302,
					2130773303,
					2130773304,
					2130773305,
					2130773306,
					2130773307,
					2130773308,
					2130773309};
			
			public const int Toolbar_android_gravity = 2130773321;
			
			public const int Toolbar_android_minHeight = 1;
			
			public const int Toolbar_buttonGravity = 2;
			
			public const int Toolbar_collapseContentDescription = 3;
			
			public const int Toolbar_collapseIcon = 4;
			
			public const int Toolbar_contentInsetEnd = 5;
			
			public const int Toolbar_contentInsetEndWithActions = 6;
			
			public const int Toolbar_contentInsetLeft = 7;
			
			public const int Toolbar_contentInsetRight = 8;
			
			public const int Toolbar_contentInsetStart = 9;
			
			public const int Toolbar_contentInsetStartWithNavigation = 16;
			
			public const int Toolbar_logo = 17;
			
			public const int Toolbar_logoDescription = 18;
			
			public const int Toolbar_maxButtonHeight = 19;
			
			public const int Toolbar_navigationContentDescription = 20;
			
			public const int Toolbar_navigationIcon = 21;
			
			public const int Toolbar_popupTheme = 22;
			
			public const int Toolbar_subtitle = 23;
			
			public const int Toolbar_subtitleTextAppearance = 24;
			
			public const int Toolbar_subtitleTextColor = 25;
			
			public const int Toolbar_title = 32;
			
			public const int Toolbar_titleMargin = 33;
			
			public const int Toolbar_titleMarginBottom = 34;
			
			public const int Toolbar_titleMarginEnd = 35;
			
			public const int Toolbar_titleMarginStart = 36;
			
			public const int Toolbar_titleMarginTop = 37;
			
			public const int Toolbar_titleMargins = 38;
			
			public const int Toolbar_titleTextAppearance = 39;
			
			public const int Toolbar_titleTextColor = 40;
			
			public static int[] View = new int[] {
					16842752,
					16842970,
					2130773311,
					2130773312,
					2130773313};
			
			public static int[] ViewBackgroundHelper = new int[] {
					16842964,
					2130773326,
					2130773327};
			
			public const int ViewBackgroundHelper_android_background = 2130773381;
			
			public const int ViewBackgroundHelper_backgroundTint = 1;
			
			public const int ViewBackgroundHelper_backgroundTintMode = 2;
			
			public static int[] ViewStubCompat = new int[] {
					16842960,
					16842994,
					16843233};
			
			public const int ViewStubCompat_android_id = 2130773385;
			
			public const int ViewStubCompat_android_inflatedId = 2;
			
			public const int ViewStubCompat_android_layout = 1;
			
			public const int View_android_focusable = 1;
			
			public const int View_android_theme = 2130773369;
			
			public const int View_paddingEnd = 2;
			
			public const int View_paddingStart = 3;
			
			public const int View_theme = 4;
		}
	}
}
#pragma warning restore 1591
