namespace Bravo.Resources {
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to (Use spaces/tabs to separate aliases. No spaces/tabs in aliases)
        ///
        ///For example: John     John Var   Steve</summary>
        public static string lblLicenseHelp {
            get {
                // The text spans several lines, so the control showing it has to allow multi-line
                // text.
                return ResourceManager.GetString("lblLicenseHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 請輸入許可證號碼.
        /// </summary>
        public static string lblLicenseNo {
            get {
                return ResourceManager.GetString("lblLicenseNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Filter Item.
        /// </summary>
        public static string lblNewFilterItem {
            get {
                // The key is a literal and must match the resource entry name exactly. Renaming
                // the property alone leaves the lookup unchanged. The same holds for every
                // property here.
                return ResourceManager.GetString("lblNewFilterItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 新密碼.
        /// </summary>
        public static string lblNewPassword {
            get {
                // Pairs with lblOldPassword. The two keys stay separate so each field keeps its
                // own caption.
                return ResourceManager.GetString("lblNewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of copies.
        /// </summary>
        public static string lblNumberOfCopies {
            get {
                return ResourceManager.GetString("lblNumberOfCopies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 舊密碼.
        /// </summary>
        public static string lblOldPassword {
            get {
                // This is the counterpart of lblNewPassword.
                return ResourceManager.GetString("lblOldPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page Information.
        /// </summary>
        public static string lblPageInfo {
            get {
                return ResourceManager.GetString("lblPageInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter Information.
        /// </summary>
        public static string lblParameterInfo {
            get {
                return ResourceManager.GetString("lblParameterInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent key.
        /// </summary>
        public static string lblParentKey {
            get {
                return ResourceManager.GetString("lblParentKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 密碼：.
        /// </summary>
        public static string lblPassword {
            get {
                // The summary text ends in a full-width colon. A label built from it should not
                // add another colon.
                return ResourceManager.GetString("lblPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position on Page.
        /// </summary>
        public static string lblPositionOnPage {
            get {
                return ResourceManager.GetString("lblPositionOnPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query Builder.
        /// </summary>
        public static string lblQueryBuilder {
            get {
                return ResourceManager.GetString("lblQueryBuilder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 以網上註冊.
        /// </summary>
        public static string lblRegisterOnline {
            get {
                // The online counterpart of the mail-based register labels.
                return ResourceManager.GetString("lblRegisterOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 遠程桌面代碼：.
        /// </summary>
        public static string lblRequestPasscode {
            get {
                // Like lblPassword, the summary text already ends in a full-width colon.
                return ResourceManager.GetString("lblRequestPasscode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role name.
        /// </summary>
        public static string lblRolename {
            get {
                return ResourceManager.GetString("lblRolename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row range.
        /// </summary>
        public static string lblRowRange {
            get {
                return ResourceManager.GetString("lblRowRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 將「遠程代碼」用郵件方式遞呈到：{0}.
        /// </summary>
        public static string lblSavePasscodeFile {
            get {
                // The mail recipient fills {0}. Shown without string.Format, the label would
                // display the raw {0}.
                return ResourceManager.GetString("lblSavePasscodeFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 將「註冊文件」用郵件方式遞呈到：{0}.
        /// </summary>
        public static string lblSaveRegisterFile {
            get {
                // Same shape as lblSavePasscodeFile, with one {0} for the recipient. If a
                // translation adds a literal brace, it must be doubled, or string.Format throws
                // FormatException.
                return ResourceManager.GetString("lblSaveRegisterFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 將「註冊文件」用郵件方式遞呈給閣下的單點登入系統提供者。.
        /// </summary>
        public static string lblSaveRegisterSSOFile {
            get {
                // Unlike the two labels above, this text has no placeholder. An argument passed
                // through string.Format would be silently dropped.
                return ResourceManager.GetString("lblSaveRegisterSSOFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Columns.
        /// </summary>
        public static string lblSelectColumns {
            get {
                return ResourceManager.GetString("lblSelectColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Items.
        /// </summary>
        public static string lblSelectItems {
            get {
                return ResourceManager.GetString("lblSelectItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Table.
        /// </summary>
        public static string lblSelectTable {
            get {
                return ResourceManager.GetString("lblSelectTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start time.
        /// </summary>
        public static string lblStartTime {
            get {
                return ResourceManager.GetString("lblStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        public static string lblSubject {
            get {
                return ResourceManager.GetString("lblSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time elapsed.
        /// </summary>
        public static string lblTimeElapsed {
            get {
                return ResourceManager.GetString("lblTimeElapsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 更新許可證文檔.
        /// </summary>
        public static string lblUpdateLicenseFile {
            get {
                return ResourceManager.GetString("lblUpdateLicenseFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 用戶名：.
        /// </summary>
        public static string lblUsername {
            get {
                // Ends in a full-width colon, matching lblPassword, so the two labels line up when
                // shown together.
                return ResourceManager.GetString("lblUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string lblValue {
            get {
                return ResourceManager.GetString("lblValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Worksheet Name.
        /// </summary>
        public static string lblWsName {
            get {
                return ResourceManager.GetString("lblWsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left Margin.
        /// </summary>
        public static string LeftMarginText {
            get {
                return ResourceManager.GetString("LeftMarginText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill Cells With Value &lt;=.
        /// </summary>
        public static string LessEqualValueMenuItemText {
            get {
                // The summary escapes the character for XML. The stored text holds a plain "<="
                // pair.
                return ResourceManager.GetString("LessEqualValueMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill Cells With Value &lt;.
        /// </summary>
        public static string LessValueMenuItemText {
            get {
                // The stored text ends in a plain "<". It pairs with LessEqualValueMenuItemText
                // and differs only in the "=".
                return ResourceManager.GetString("LessValueMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel File|*.xls.
        /// </summary>
        public static string LicenseFileFilter {
            get {
                // This text must stay in file-dialog filter form, description and pattern joined
                // by a bar. A translation may change only the part before the bar. An odd number
                // of bar-separated parts makes setting a dialog's Filter throw ArgumentException.
                return ResourceManager.GetString("LicenseFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap Line {
            get {
                object obj = ResourceManager.GetObject("Line", resourceCulture);
                // The direct cast requires the entry under this key to be a Bitmap. Any other
                // object type throws InvalidCastException, while a null result passes through the
                // cast as null. The other image properties below follow the same rule.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap LineColor {
            get {
                object obj = ResourceManager.GetObject("LineColor", resourceCulture);
                // Same cast rule as Line, so the entry must be a Bitmap.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap Link {
            get {
                object obj = ResourceManager.GetObject("Link", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Data Details.
        /// </summary>
        public static string LinkCommandText {
            get {
                return ResourceManager.GetString("LinkCommandText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap ListView {
            get {
                object obj = ResourceManager.GetObject("ListView", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Data.
        /// </summary>
        public static string LocalSavedDataText {
            get {
                return ResourceManager.GetString("LocalSavedDataText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap LockScreen {
            get {
                object obj = ResourceManager.GetObject("LockScreen", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap Login {
            get {
                object obj = ResourceManager.GetObject("Login", resourceCulture);
                // Same cast rule as Line. It pairs with Logout.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap Logout {
            get {
                object obj = ResourceManager.GetObject("Logout", resourceCulture);
                // Same cast rule as Line. It pairs with Login.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap Mail {
            get {
                object obj = ResourceManager.GetObject("Mail", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local settings.
        /// </summary>
        public static string MailAccountText {
            get {
                return ResourceManager.GetString("MailAccountText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap MailFill {
            get {
                object obj = ResourceManager.GetObject("MailFill", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap MailList {
            get {
                object obj = ResourceManager.GetObject("MailList", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap MarkFavorite {
            get {
                object obj = ResourceManager.GetObject("MarkFavorite", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap MarkupTag {
            get {
                object obj = ResourceManager.GetObject("MarkupTag", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap MergeCells {
            get {
                object obj = ResourceManager.GetObject("MergeCells", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Code.
        /// </summary>
        public static string MergeCodeButtonText {
            get {
                // Button text. The matching error is Msg_CouldNotMergeCode.
                return ResourceManager.GetString("MergeCodeButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge With Target.
        /// </summary>
        public static string MergeWithTargetText {
            get {
                // Pairs with MoveToTargetText.
                return ResourceManager.GetString("MergeWithTargetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static global::System.Drawing.Icon Message {
            get {
                object obj = ResourceManager.GetObject("Message", resourceCulture);
                // This entry is cast to Icon, not Bitmap, so it must be stored as an icon. A
                // bitmap under this key would make the cast throw.
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Middle On Page.
        /// </summary>
        public static string MiddleOnPageText {
            get {
                return ResourceManager.GetString("MiddleOnPageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap Minimize {
            get {
                object obj = ResourceManager.GetObject("Minimize", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum row number should be 6 to define the header and support frozen panes.
        /// </summary>
        public static string MinRowNumberWarningText {
            get {
                // The minimum of 6 is written into the text rather than passed as a placeholder.
                // Changing the minimum row count therefore means editing this text in every
                // culture.
                return ResourceManager.GetString("MinRowNumberWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Always display.
        /// </summary>
        public static string mnuAlwaysDisplay {
            get {
                return ResourceManager.GetString("mnuAlwaysDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chart Properties.
        /// </summary>
        public static string mnuChartProperties {
            get {
                // The text is Chart Properties.
                return ResourceManager.GetString("mnuChartProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear All Profiles.
        /// </summary>
        public static string mnuClearAllProfile {
            get {
                // The text says Profiles, plural, so it clears all of them rather than the current
                // one.
                return ResourceManager.GetString("mnuClearAllProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear Current Import Setting.
        /// </summary>
        public static string mnuClearCurrentImportSetting {
            get {
                // This clears only the current import setting.
                return ResourceManager.GetString("mnuClearCurrentImportSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear Recent Commands.
        /// </summary>
        public static string mnuClearRecentCommand {
            get {
                return ResourceManager.GetString("mnuClearRecentCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear Search History.
        /// </summary>
        public static string mnuClearSearchHistory {
            get {
                return ResourceManager.GetString("mnuClearSearchHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Group.
        /// </summary>
        public static string mnuCreateNewGroup {
            get {
                return ResourceManager.GetString("mnuCreateNewGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom.
        /// </summary>
        public static string mnuCustom {
            get {
                return ResourceManager.GetString("mnuCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Group.
        /// </summary>
        public static string mnuDeleteGroup {
            get {
                return ResourceManager.GetString("mnuDeleteGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Group Expression.
        /// </summary>
        public static string mnuEditGroupExpression {
            get {
                // The Edit form, as opposed to mnuViewGroupExpression for viewing.
                return ResourceManager.GetString("mnuEditGroupExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Rulers.
        /// </summary>
        public static string mnuHideRulers {
            get {
                return ResourceManager.GetString("mnuHideRulers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        public static string mnuMonth {
            get {
                // Shares the text "Month" with MonthText but is its own key, so menu and label can
                // be translated differently.
                return ResourceManager.GetString("mnuMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Import Setting File.
        /// </summary>
        public static string mnuOpenImportSettingFile {
            get {
                // Pairs with mnuSaveImportSettingFile.
                return ResourceManager.GetString("mnuOpenImportSettingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quarter.
        /// </summary>
        public static string mnuQuarter {
            get {
                // This is one entry in the Month/Quarter/Year menu set and is looked up under its
                // own key.
                return ResourceManager.GetString("mnuQuarter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Default Size.
        /// </summary>
        public static string mnuRestoreDefaultSizeText {
            get {
                // Restores the default size only.
                return ResourceManager.GetString("mnuRestoreDefaultSizeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Import Setting File.
        /// </summary>
        public static string mnuSaveImportSettingFile {
            get {
                // Pairs with mnuOpenImportSettingFile. Msg_ImportSettingFileSaved is the matching
                // message.
                return ResourceManager.GetString("mnuSaveImportSettingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set As Default Group.
        /// </summary>
        public static string mnuSetAsDefaultGroup {
            get {
                return ResourceManager.GetString("mnuSetAsDefaultGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show All Permission Entry.
        /// </summary>
        public static string mnuShowAllPermissionEntry {
            get {
                // This is one of three permission-entry view choices, with Existing and
                // Non-Existing below.
                return ResourceManager.GetString("mnuShowAllPermissionEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Existing Permission Entry.
        /// </summary>
        public static string mnuShowExistingPermissionEntry {
            get {
                // Shows only existing entries, as opposed to mnuShowAllPermissionEntry.
                return ResourceManager.GetString("mnuShowExistingPermissionEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Non-Existing Permission Entry.
        /// </summary>
        public static string mnuShowNonExistingPermissionEntry {
            get {
                // Shows only non-existing entries. It is the complement of
                // mnuShowExistingPermissionEntry.
                return ResourceManager.GetString("mnuShowNonExistingPermissionEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort By Name.
        /// </summary>
        public static string mnuSortByName {
            get {
                // Pairs with mnuSortByTime.
                return ResourceManager.GetString("mnuSortByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort By Time.
        /// </summary>
        public static string mnuSortByTime {
            get {
                // Pairs with mnuSortByName.
                return ResourceManager.GetString("mnuSortByTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Search Drop-down.
        /// </summary>
        public static string mnuToggleSearchDropDown {
            get {
                return ResourceManager.GetString("mnuToggleSearchDropDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string mnuView {
            get {
                return ResourceManager.GetString("mnuView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View As List.
        /// </summary>
        public static string mnuViewAsList {
            get {
                // Pairs with mnuViewAsTitles.
                return ResourceManager.GetString("mnuViewAsList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View As Titles.
        /// </summary>
        public static string mnuViewAsTitles {
            get {
                // Pairs with mnuViewAsList.
                return ResourceManager.GetString("mnuViewAsTitles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Group Expression.
        /// </summary>
        public static string mnuViewGroupExpression {
            get {
                // The View form, as opposed to mnuEditGroupExpression.
                return ResourceManager.GetString("mnuViewGroupExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Year.
        /// </summary>
        public static string mnuYear {
            get {
                // This completes the Month/Quarter/Year menu set.
                return ResourceManager.GetString("mnuYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modified Log.
        /// </summary>
        public static string ModifiedLog {
            get {
                // The text is Modified Log.
                return ResourceManager.GetString("ModifiedLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monthly.
        /// </summary>
        public static string MonthlyText {
            get {
                // "Monthly" differs from MonthText, so the two keys are not interchangeable.
                return ResourceManager.GetString("MonthlyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        public static string MonthText {
            get {
                // Shares its text with mnuMonth but is looked up under its own key.
                return ResourceManager.GetString("MonthText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap More {
            get {
                object obj = ResourceManager.GetObject("More", resourceCulture);
                // Same cast rule as Line.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Group.
        /// </summary>
        public static string MoveGroupButtonText {
            get {
                // Button text. The matching error is Msg_CouldNotMoveGroup.
                return ResourceManager.GetString("MoveGroupButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap MoveNext {
            get {
                object obj = ResourceManager.GetObject("MoveNext", resourceCulture);
                // Same cast rule as Line. It pairs with MovePrevious.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static global::System.Drawing.Bitmap MovePrevious {
            get {
                object obj = ResourceManager.GetObject("MovePrevious", resourceCulture);
                // Same cast rule as Line. It pairs with MoveNext.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Down.
        /// </summary>
        public static string MoveRowDownMenuItemText {
            get {
                // Pairs with MoveRowUpMenuItemText.
                return ResourceManager.GetString("MoveRowDownMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Up.
        /// </summary>
        public static string MoveRowUpMenuItemText {
            get {
                // Pairs with MoveRowDownMenuItemText.
                return ResourceManager.GetString("MoveRowUpMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move To Target.
        /// </summary>
        public static string MoveToTargetText {
            get {
                // Pairs with MergeWithTargetText.
                return ResourceManager.GetString("MoveToTargetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to abort the current running tasks?.
        /// </summary>
        public static string Msg_AbortExecutingProgress {
            get {
                // A question, where Yes means abort the running tasks.
                return ResourceManager.GetString("Msg_AbortExecutingProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to abort the saving process?.
        /// </summary>
        public static string Msg_AbortSavingData {
            get {
                // A question, where Yes means abort the save.
                return ResourceManager.GetString("Msg_AbortSavingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to make changes to permission entry?.
        /// </summary>
        public static string Msg_ApplyDataChangeConfirmation {
            get {
                // This asks about changing a permission entry, and it pairs with
                // Msg_DataChangeConfirmation for removal.
                return ResourceManager.GetString("Msg_ApplyDataChangeConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing the target security will affect all permission entries and users. Would you like to make changes to permission entry have been modified?.
        /// </summary>
        public static string Msg_ApplyPermissionConfirmation {
            get {
                // The text warns that the change reaches all permission entries and users, so it
                // fits target-security changes rather than single-entry edits.
                return ResourceManager.GetString("Msg_ApplyPermissionConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to map headings to template line items automatically?.
        /// </summary>
        public static string Msg_AutoMappingImportColumn {
            get {
                // A question, where Yes means automatic heading-to-line-item mapping.
                return ResourceManager.GetString("Msg_AutoMappingImportColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before proceeding to install SSO certificate, please export your existing SSO certificate first. Click &apos;Yes&apos; to proceed, otherwise choose &apos;No&apos; and install the certificate after copying the certificate into your backup folder..
        /// </summary>
        public static string Msg_BackupCertificateWarning {
            get {
                // Yes proceeds with the install. No defers it until the certificate has been
                // copied to a backup folder.
                return ResourceManager.GetString("Msg_BackupCertificateWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New data cannot be created in this view.
        /// </summary>
        public static string Msg_CanNotAddNewRow {
            get {
                // This text is about creating data in the current view. Msg_ReadOnlySubsidiary
                // covers the subsidiary-level case.
                return ResourceManager.GetString("Msg_CanNotAddNewRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing Excel default style will remove the border line and alignment settings of the existing cells. Would you like to proceed?.
        /// </summary>
        public static string Msg_ChangingGridDefaultStyle {
            get {
                // The text warns that border lines and alignment of existing cells are removed, so
                // it has to be shown before the style changes.
                return ResourceManager.GetString("Msg_ChangingGridDefaultStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing layout will lose the unsaved view order and column settings. Would you like to proceed?.
        /// </summary>
        public static string Msg_ChangingLayoutConfirmation {
            get {
                // Changing the layout loses unsaved view order and column settings. Compare
                // Msg_ChangingTemplateConfirmation, which restores defaults.
                return ResourceManager.GetString("Msg_ChangingLayoutConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing template will restore the view order and column settings to default. Would you like to proceed?.
        /// </summary>
        public static string Msg_ChangingTemplateConfirmation {
            get {
                // Changing the template restores view order and column settings to their defaults
                // rather than just losing unsaved ones.
                return ResourceManager.GetString("Msg_ChangingTemplateConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closing all views may lose the unsaved data. Would you like to proceed?.
        /// </summary>
        public static string Msg_CloseAllConfirmation {
            get {
                // The text warns of possible unsaved-data loss across all views.
                return ResourceManager.GetString("Msg_CloseAllConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select &apos;Yes&apos; to commit this draft, &apos;No&apos; to edit the draft, or &apos;Cancel&apos; to review changes..
        /// </summary>
        public static string Msg_CommitDraftWarning {
            get {
                // This is a three-way question. The dialog must offer Yes, No and Cancel, with Yes
                // committing, No editing and Cancel going to review.
                return ResourceManager.GetString("Msg_CommitDraftWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save failed because the data being updated has been changed by another user since you started editing. Please refresh and edit again.
        /// </summary>
        public static string Msg_ConcurrencyError {
            get {
                // This message invites a refresh and retry. Msg_ConcurrencyNoOverwriteError is the
                // one that states the changes cannot be saved at all.
                return ResourceManager.GetString("Msg_ConcurrencyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save failed because the data being updated has been changed by another user since you started editing. Your changes cannot be saved.
        /// </summary>
        public static string Msg_ConcurrencyNoOverwriteError {
            get {
                // This is the final form of the concurrency message. It offers no retry, unlike
                // Msg_ConcurrencyError.
                return ResourceManager.GetString("Msg_ConcurrencyNoOverwriteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User {0} running process id = {1} is editing this layout.
        /// </summary>
        public static string Msg_ConcurrentEditingLayoutError {
            get {
                // Two placeholders, user first and process id second. For example, "u1" and 4120
                // give "User u1 running process id = 4120 is editing this layout". Swapping the
                // arguments puts the id where the user belongs.
                return ResourceManager.GetString("Msg_ConcurrentEditingLayoutError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in connecting to the data service.
        /// </summary>
        public static string Msg_ConnectionError {
            get {
                // The text refers to the data service connection.
                return ResourceManager.GetString("Msg_ConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot edit deactivated data in this period..
        /// </summary>
        public static string Msg_CouldNotEditDeactiveData {
            get {
                // This text covers deactivated data in a period, while Msg_CouldNotEditLockedData
                // covers locked data.
                return ResourceManager.GetString("Msg_CouldNotEditDeactiveData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot edit locked data..
        /// </summary>
        public static string Msg_CouldNotEditLockedData {
            get {
                // This is the locked-data counterpart of Msg_CouldNotEditDeactiveData.
                return ResourceManager.GetString("Msg_CouldNotEditLockedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot merge codes..
        /// </summary>
        public static string Msg_CouldNotMergeCode {
            get {
                // The error counterpart of MergeCodeButtonText.
                return ResourceManager.GetString("Msg_CouldNotMergeCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot move group..
        /// </summary>
        public static string Msg_CouldNotMoveGroup {
            get {
                // The error counterpart of MoveGroupButtonText.
                return ResourceManager.GetString("Msg_CouldNotMoveGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred during input and could not save the data..
        /// </summary>
        public static string Msg_CouldNotSaveDuringInputError {
            get {
                // Pairs with Msg_IgnoreInputErrorDuringSave, which asks whether to carry on.
                return ResourceManager.GetString("Msg_CouldNotSaveDuringInputError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to create a new import setting?.
        /// </summary>
        public static string Msg_CreateNewImportSetting {
            get {
                // A question, where Yes means create a new import setting.
                return ResourceManager.GetString("Msg_CreateNewImportSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in creating the SSO user..
        /// </summary>
        public static string Msg_CreatingSSOUserError {
            get {
                // Concerns creating the SSO user, as opposed to certificate handling in
                // Msg_BackupCertificateWarning.
                return ResourceManager.GetString("Msg_CreatingSSOUserError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to remove the permission entry?.
        /// </summary>
        public static string Msg_DataChangeConfirmation {
            get {
                // The text asks about removing a permission entry. Msg_ApplyDataChangeConfirmation
                // is the one that asks about changing it.
                return ResourceManager.GetString("Msg_DataChangeConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected data has been updated by another user since you started editing. Would you like to refresh the data?.
        /// </summary>
        public static string Msg_DataChangedWarning {
            get {
                // A question, where Yes means refresh the data changed by another user.
                return ResourceManager.GetString("Msg_DataChangedWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data has been changed.
        /// </summary>
        public static string Msg_DataHasChanged {
            get {
                // A short notice without a placeholder. Msg_LayoutHasChanged names the item.
                return ResourceManager.GetString("Msg_DataHasChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save failed. There is conflict in updating the data. Please edit again.
        /// </summary>
        public static string Msg_DealockError {
            get {
                // The text asks the user to edit again, so it fits a save that can be retried.
                return ResourceManager.GetString("Msg_DealockError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will delete the selected data. Would you like to proceed?.
        /// </summary>
        public static string Msg_DeleteDataConfirmation {
            get {
                // A question about deleting the selected data. It takes no placeholder, unlike
                // Msg_DeleteLayout.
                return ResourceManager.GetString("Msg_DeleteDataConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will delete the layout &lt;{0}&gt;. Would you like to proceed?.
        /// </summary>
        public static string Msg_DeleteLayout {
            get {
                // The text itself wraps {0} in angle brackets. The caller passes the bare layout
                // name, or the brackets appear twice.
                return ResourceManager.GetString("Msg_DeleteLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will delete the security permission. Would you like to proceed?.
        /// </summary>
        public static string Msg_DeletePermissionData {
            get {
                // A question about deleting a security permission, with no placeholder.
                return ResourceManager.GetString("Msg_DeletePermissionData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select &apos;Yes&apos;to discard draft and load the last committed data, or &apos;No&apos; to load the draft..
        /// </summary>
        public static string Msg_DiscardDraftConfirmation {
            get {
                // Yes discards the draft and No loads it. This is the opposite sense from
                // Msg_CommitDraftWarning, where Yes keeps the draft by committing it.
                return ResourceManager.GetString("Msg_DiscardDraftConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click &apos;Yes&apos; to open the Excel file to manually copy data (may be slow). Click &apos;No&apos; to edit this dashboard online..
        /// </summary>
        public static string Msg_EditingModeConfirmation {
            get {
                // Yes opens the Excel file and No edits online. The text itself warns that the Yes
                // path may be slow.
                return ResourceManager.GetString("Msg_EditingModeConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to send email due to invalid email settings. {0}.
        /// </summary>
        public static string Msg_EmailError {
            get {
                // The fixed sentence comes before {0}, so the caller's detail text is appended
                // after it.
                return ResourceManager.GetString("Msg_EmailError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End time must be more than start time..
        /// </summary>
        public static string Msg_EndTimeLessThanOrEqualStartTimeErrorText {
            get {
                // "More than" means equal start and end times are rejected as well, which matches
                // the OrEqual in the key.
                return ResourceManager.GetString("Msg_EndTimeLessThanOrEqualStartTimeErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in viewing log data.
        /// </summary>
        public static string Msg_EventLogDataError {
            get {
                // This is the viewing-side counterpart of Msg_UpdateEventLogError.
                return ResourceManager.GetString("Msg_EventLogDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating failed because the data is being edited by another user.
        /// </summary>
        public static string Msg_ExclusiveLockError {
            get {
                // The text names another user's edit as the cause. Msg_RetrySavingFile is the
                // file-level counterpart.
                return ResourceManager.GetString("Msg_ExclusiveLockError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To finish updating, please close the program and restart..
        /// </summary>
        public static string Msg_ExitProgramToFinishUpdate {
            get {
                // This asks the user to close and restart, unlike
                // Msg_ProgramRestartRequiredWarning, which announces the restart itself.
                return ResourceManager.GetString("Msg_ExitProgramToFinishUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File &apos;{0}&apos; does not exist..
        /// </summary>
        public static string Msg_FileDoesNotExist {
            get {
                // The text quotes {0} itself, so the caller passes the bare file name.
                return ResourceManager.GetString("Msg_FileDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File size is larger than {0} MB.
        ///
        ///If you continue, your computer may have some performance issue.
        ///If you are converting files in bulk, you may experience errors due to large files..
        /// </summary>
        public static string Msg_FileSizeLimitWarning {
            get {
                // {0} is a number of megabytes, not a byte count. For example, 50 gives "File size
                // is larger than 50 MB". The threshold is not part of the text, so the caller
                // supplies it.
                return ResourceManager.GetString("Msg_FileSizeLimitWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid fiscal year!.
        /// </summary>
        public static string Msg_FiscalYearInvalid {
            get {
                // This one is for an invalid fiscal year, as opposed to a locked one.
                return ResourceManager.GetString("Msg_FiscalYearInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The fiscal year is locked..
        /// </summary>
        public static string Msg_FiscalYearIsLocked {
            get {
                // This says the fiscal year is locked, as opposed to Msg_FiscalYearInvalid, which
                // says it is invalid.
                return ResourceManager.GetString("Msg_FiscalYearIsLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to ignore the input error?.
        /// </summary>
        public static string Msg_IgnoreInputErrorDuringSave {
            get {
                // A question, where Yes means ignore the input error and carry on saving.
                return ResourceManager.GetString("Msg_IgnoreInputErrorDuringSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in importing data.
        /// </summary>
        public static string Msg_ImportError {
            get {
                // Pairs with Msg_ImportFinishedNotification.
                return ResourceManager.GetString("Msg_ImportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished importing the data.
        /// </summary>
        public static string Msg_ImportFinishedNotification {
            get {
                // The finish notice. Msg_ImportRowsDone carries the row count.
                return ResourceManager.GetString("Msg_ImportFinishedNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} rows have been imported.
        /// </summary>
        public static string Msg_ImportRowsDone {
            get {
                // The count fills {0} and the text has no singular form. So 250 gives "250 rows
                // have been imported", while 1 gives "1 rows".
                return ResourceManager.GetString("Msg_ImportRowsDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import setting file has been saved.
        /// </summary>
        public static string Msg_ImportSettingFileSaved {
            get {
                // This message follows mnuSaveImportSettingFile.
                return ResourceManager.GetString("Msg_ImportSettingFileSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid layout file format. Please refer to the layout template for details.
        /// </summary>
        public static string Msg_IncorrectSchema {
            get {
                // The text refers to the layout template.
                return ResourceManager.GetString("Msg_IncorrectSchema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some of the selected groups are invalid or not related to the source data. They will not be displayed..
        /// </summary>
        public static string Msg_InvalidGridGroupsWarning {
            get {
                // The text tells the user that invalid groups will not be displayed.
                return ResourceManager.GetString("Msg_InvalidGridGroupsWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid license file: {0}.
        /// </summary>
        public static string Msg_InvalidLicenseFileError {
            get {
                // The detail fills {0} after the colon.
                return ResourceManager.GetString("Msg_InvalidLicenseFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred while the ClickOnce application restarts..
        /// </summary>
        public static string Msg_InvalidTransferedData {
            get {
                // The text reports an error during the ClickOnce restart, whatever the key name
                // says.
                return ResourceManager.GetString("Msg_InvalidTransferedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout &apos;{0}&apos; has been committed..
        /// </summary>
        public static string Msg_LayoutCommittedNotification {
            get {
                // The layout name fills {0}, inside quotes supplied by the text.
                return ResourceManager.GetString("Msg_LayoutCommittedNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;{0}&quot; has been changed..
        /// </summary>
        public static string Msg_LayoutHasChanged {
            get {
                // {0} sits inside quotes supplied by the text.
                return ResourceManager.GetString("Msg_LayoutHasChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save the layout?.
        /// </summary>
        public static string Msg_LayoutMustBeSaved {
            get {
                // Despite the key name, the text is a question and needs Yes/No buttons.
                return ResourceManager.GetString("Msg_LayoutMustBeSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to append the license data to the existing license file?.
        /// </summary>
        public static string Msg_LicenseAppendConfirmation {
            get {
                // A question, where Yes means append to the existing license file.
                return ResourceManager.GetString("Msg_LicenseAppendConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License file has been saved..
        /// </summary>
        public static string Msg_LicenseFileSaved {
            get {
                // This reports that the license file has been saved.
                return ResourceManager.GetString("Msg_LicenseFileSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License granted for user: {0}.
        /// </summary>
        public static string Msg_LicenseGranted {
            get {
                // The user fills {0}. The first line of Msg_LicenseWarning repeats this text, so
                // the two translations should stay aligned.
                return ResourceManager.GetString("Msg_LicenseGranted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License granted for user: {0}.
        ///There will be {1} left.
        ///
        ///You may be not able to register many accounts with this license..
        /// </summary>
        public static string Msg_LicenseWarning {
            get {
                // Takes {0} for the user and {1} for the remaining count. For example, "u1" and 3
                // give a first line matching Msg_LicenseGranted and then "There will be 3 left."
                // Translations may reorder the placeholders, since string.Format matches them by
                // index.
                return ResourceManager.GetString("Msg_LicenseWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit login attempts..
        /// </summary>
        public static string Msg_LimitLoginAttempts {
            get {
                // The text is a short notice about limiting login attempts.
                return ResourceManager.GetString("Msg_LimitLoginAttempts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred while loading the data..
        /// </summary>
        public static string Msg_LoadDataError {
            get {
                // This is the load-side error, while Msg_UpdateDataError covers updates.
                return ResourceManager.GetString("Msg_LoadDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to log in.
        /// </summary>
        public static string Msg_LoginError {
            get {
                // This is the general login failure, as opposed to Msg_LoginInvalid for bad
                // credentials.
                return ResourceManager.GetString("Msg_LoginError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid username or password.
        /// </summary>
        public static string Msg_LoginInvalid {
            get {
                // The text names both fields without saying which one is wrong.
                return ResourceManager.GetString("Msg_LoginInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission entry is not created in the selected subsidiary. You need to create it by selecting the &apos;Mark As Existing&apos; function or manually create your permission entry..
        /// </summary>
        public static string Msg_MarkPermissionEntryInform {
            get {
                // The text names the Mark As Existing function. If that command's label changes,
                // this text must change with it.
                return ResourceManager.GetString("Msg_MarkPermissionEntryInform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source not found..
        /// </summary>
        public static string Msg_NoDataSourceWarning {
            get {
                // The text covers a missing data source, with no name placeholder.
                return ResourceManager.GetString("Msg_NoDataSourceWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not found. Cannot retrieve the Change Log.
        /// </summary>
        public static string Msg_NoEventLogWarning {
            get {
                // The text names the Change Log. Msg_NoLayoutWarning gives the bare "File not
                // found." form.
                return ResourceManager.GetString("Msg_NoEventLogWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not found..
        /// </summary>
        public static string Msg_NoLayoutWarning {
            get {
                // The text is a plain "File not found." and says nothing about layouts.
                return ResourceManager.GetString("Msg_NoLayoutWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This search may not be supported and the result may not be correct..
        /// </summary>
        public static string Msg_NonSupportedSearchWarning {
            get {
                // The text warns that the result may not be correct, without blocking the search.
                return ResourceManager.GetString("Msg_NonSupportedSearchWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printer is not initialized..
        /// </summary>
        public static string Msg_NoPrintingDocument {
            get {
                // Whatever the key says, the text reports that the printer is not initialized.
                return ResourceManager.GetString("Msg_NoPrintingDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command is not allowed when the view is in read only mode. Please check Got It! or clear the filters first..
        /// </summary>
        public static string Msg_NotAllowExecutingCommandInReadOnlyMode {
            get {
                // The text names Got It! and clearing the filters as ways out of read-only mode.
                // It must follow those labels if they are renamed.
                return ResourceManager.GetString("Msg_NotAllowExecutingCommandInReadOnlyMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Layout with the same file name exists. Please try using a different name..
        /// </summary>
        public static string Msg_NotFoundLayoutNameWarning {
            get {
                // Whatever the key says, the text reports that a layout with the same file name
                // already exists.
                return ResourceManager.GetString("Msg_NotFoundLayoutNameWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel 97-2003 Workbook (.xls) only supports up to 65,536 rows. Click Yes to save the file in the older version with the first 65,536 rows or No to save it in the latest version with all data..
        /// </summary>
        public static string Msg_OldVersionExcelWarning {
            get {
                // The figure 65,536 is 2^16, the row cap of the .xls format. Yes keeps the old
                // format and drops rows past 65,536, and No keeps every row in the newer format.
                // Whoever handles the answer must follow that same Yes/No mapping.
                return ResourceManager.GetString("Msg_OldVersionExcelWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to open file..
        /// </summary>
        public static string Msg_OpenFileError {
            get {
                // This is the general open failure. Msg_RetryOpeningFile covers a locked file.
                return ResourceManager.GetString("Msg_OpenFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File do exist, overwrite the existing file?.
        /// </summary>
        public static string Msg_OverwriteConfirm {
            get {
                // A question, where Yes means overwrite the existing file.
                return ResourceManager.GetString("Msg_OverwriteConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The permission for &lt;{0}&gt; has been overridden. Would you like to proceed?.
        /// </summary>
        public static string Msg_OverwriteInheritedPermissionQuestion {
            get {
                // As with Msg_DeleteLayout, the brackets around {0} come from the text, so the
                // caller passes only the name.
                return ResourceManager.GetString("Msg_OverwriteInheritedPermissionQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified margins are outside the printable area of the page..
        /// </summary>
        public static string Msg_PaperMarginsError {
            get {
                // The text concerns margins outside the printable area of the page.
                return ResourceManager.GetString("Msg_PaperMarginsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License information have been changed as &apos;Remote Desktop Code&apos; is changed and the program will proceed to restart..
        /// </summary>
        public static string Msg_PassCodeWarning {
            get {
                // The text announces a restart and gives no choice, so no Yes/No buttons fit it.
                return ResourceManager.GetString("Msg_PassCodeWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password changed successfully..
        /// </summary>
        public static string Msg_PasswordChangedSuccessfully {
            get {
                // Confirms a change made through lblOldPassword and lblNewPassword.
                return ResourceManager.GetString("Msg_PasswordChangedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path &apos;{0}&apos; does not exist..
        /// </summary>
        public static string Msg_PathDoesNotExist {
            get {
                // As with Msg_FileDoesNotExist, the caller passes the bare path and the quotes
                // come from the text.
                return ResourceManager.GetString("Msg_PathDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printer &apos;{0}&apos; not found. Using default printer instead..
        /// </summary>
        public static string Msg_PrinterDoesNotExist {
            get {
                // The text says the default printer is already in use. It belongs after the
                // fallback, with the missing printer's name as {0}.
                return ResourceManager.GetString("Msg_PrinterDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in printing data..
        /// </summary>
        public static string Msg_PrintingError {
            get {
                // Covers printing. Msg_ReportError covers exporting.
                return ResourceManager.GetString("Msg_PrintingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print tracking is disabled for this report..
        /// </summary>
        public static string Msg_PrintTrackingWarning {
            get {
                // This text is a notice. It does not ask for a choice.
                return ResourceManager.GetString("Msg_PrintTrackingWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License information has been changed. The program will restart..
        /// </summary>
        public static string Msg_ProgramRestartRequiredWarning {
            get {
                // This also announces a restart rather than asking for one.
                return ResourceManager.GetString("Msg_ProgramRestartRequiredWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source file is protected. You cannot remove protection unless you open the file.
        /// </summary>
        public static string Msg_ProtectedFileWarning {
            get {
                // The text says protection can only be removed once the file is open.
                return ResourceManager.GetString("Msg_ProtectedFileWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in reading the customized style file..
        /// </summary>
        public static string Msg_ReadCustomResourcesError {
            get {
                // Concerns the customized style file, which is separate from the saved style file
                // in Msg_ReadThemeSettingError.
                return ResourceManager.GetString("Msg_ReadCustomResourcesError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to read the import setting file..
        /// </summary>
        public static string Msg_ReadImportSettingError {
            get {
                // This is the read-failure counterpart of Msg_ImportSettingFileSaved.
                return ResourceManager.GetString("Msg_ReadImportSettingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to read layout due to invalid layout file format. Please refer to the Layout Template for details.
        /// </summary>
        public static string Msg_ReadLayoutError {
            get {
                // The text points to the Layout Template. Msg_IncorrectSchema words the same fault
                // for a layout file that does not match its format.
                return ResourceManager.GetString("Msg_ReadLayoutError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subsidiary is readonly. New data cannot be created..
        /// </summary>
        public static string Msg_ReadOnlySubsidiary {
            get {
                // The text says the subsidiary is read-only and no new data can be created.
                return ResourceManager.GetString("Msg_ReadOnlySubsidiary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in reading the saved layout. Reset to initial layout..
        /// </summary>
        public static string Msg_ReadProfileError {
            get {
                // The text states that the layout has already been reset to the initial layout. It
                // belongs after the reset, not before it.
                return ResourceManager.GetString("Msg_ReadProfileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in reading the saved style file. Reset to initial style..
        /// </summary>
        public static string Msg_ReadThemeSettingError {
            get {
                // Like Msg_ReadProfileError, the text announces a completed reset, here to the
                // initial style.
                return ResourceManager.GetString("Msg_ReadThemeSettingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The program requires reinstallation. Please uninstall and reinstall the program and try again..
        /// </summary>
        public static string Msg_ReinstallRequired {
            get {
                // The text asks for an uninstall and reinstall, so no retry path fits it.
                return ResourceManager.GetString("Msg_ReinstallRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please reopen the view or restart the program later..
        /// </summary>
        public static string Msg_ReopenOrRestartRequired {
            get {
                // The text gives two ways out, reopening the view or restarting later.
                return ResourceManager.GetString("Msg_ReopenOrRestartRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reorder function is only available when Show Grandtotal option is disabled..
        /// </summary>
        public static string Msg_ReorderDataRowWarning {
            get {
                // The text names the condition, Show Grandtotal disabled, under which reordering
                // is allowed.
                return ResourceManager.GetString("Msg_ReorderDataRowWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in exporting report..
        /// </summary>
        public static string Msg_ReportError {
            get {
                // Covers exporting. Msg_ReportParametersError covers column mapping.
                return ResourceManager.GetString("Msg_ReportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report file has been saved. Open the file now?.
        /// </summary>
        public static string Msg_ReportFileSaved {
            get {
                // The text ends in a question, so it needs Yes/No buttons. Yes opens the saved
                // file.
                return ResourceManager.GetString("Msg_ReportFileSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some columns defined in the template could not be mapped to the worksheet header..
        /// </summary>
        public static string Msg_ReportParametersError {
            get {
                // The text concerns template columns not mapped to the worksheet header.
                return ResourceManager.GetString("Msg_ReportParametersError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The changes to the configuration file will take effect after restarting the program..
        /// </summary>
        public static string Msg_RestartProcessWarning {
            get {
                // The text says changes take effect only after a restart. It does not itself ask
                // for one.
                return ResourceManager.GetString("Msg_RestartProcessWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File is locked by another process. Please close it and retry..
        /// </summary>
        public static string Msg_RetryOpeningFile {
            get {
                // Pairs with Msg_RetrySavingFile. This one covers opening and that one covers
                // saving.
                return ResourceManager.GetString("Msg_RetryOpeningFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File is being used by another process. Please close it and retry..
        /// </summary>
        public static string Msg_RetrySavingFile {
            get {
                // Pairs with Msg_RetryOpeningFile, for saving.
                return ResourceManager.GetString("Msg_RetrySavingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in processing the request..
        /// </summary>
        public static string Msg_RPCServiceError {
            get {
                // This is the general request-processing error. It names no service.
                return ResourceManager.GetString("Msg_RPCServiceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to execute command &apos;{0}&apos;?.
        /// </summary>
        public static string Msg_RunCommandConfirmation {
            get {
                // The command name fills {0}, and the quotes around it come from the text.
                return ResourceManager.GetString("Msg_RunCommandConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changes are made to the layout.
        ///Would you like to save it now?.
        /// </summary>
        public static string Msg_SaveLayoutWarning {
            get {
                // This is a two-line question. The line break is part of the text.
                return ResourceManager.GetString("Msg_SaveLayoutWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter at least one of the subsidiary, keys and codes based on the permission level..
        /// </summary>
        public static string Msg_SavePermissionWarning {
            get {
                // The text asks for at least one of subsidiary, keys or codes, depending on the
                // permission level.
                return ResourceManager.GetString("Msg_SavePermissionWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid selected object..
        /// </summary>
        public static string Msg_SelectedTargetInvalid {
            get {
                // The text is generic and names no object.
                return ResourceManager.GetString("Msg_SelectedTargetInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you migrate the in-progress database, some data may be lost in this version. It is highly recommended that you stop the server first and migrate the database directly..
        /// </summary>
        public static string Msg_ShadowCopyUpdateWarning {
            get {
                // The text advises stopping the server before migrating the database.
                return ResourceManager.GetString("Msg_ShadowCopyUpdateWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subsidiary is invalid.
        /// </summary>
        public static string Msg_SubsidiaryInvalid {
            get {
                // The text is for an invalid subsidiary, while Msg_UnmatchedSubsidiary covers
                // database mismatches.
                return ResourceManager.GetString("Msg_SubsidiaryInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to terminate the current running import?.
        /// </summary>
        public static string Msg_TerminateImportConfirmation {
            get {
                // A question, where Yes means stop the running import.
                return ResourceManager.GetString("Msg_TerminateImportConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Style file has been opened..
        /// </summary>
        public static string Msg_ThemeFileOpened {
            get {
                // Pairs with Msg_ThemeFileSaved.
                return ResourceManager.GetString("Msg_ThemeFileOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Style file has been saved..
        /// </summary>
        public static string Msg_ThemeFileSaved {
            get {
                // Pairs with Msg_ThemeFileOpened.
                return ResourceManager.GetString("Msg_ThemeFileSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session expired..
        /// </summary>
        public static string Msg_TokenExpiredError {
            get {
                // The text is brief, "Session expired.", with no detail placeholder.
                return ResourceManager.GetString("Msg_TokenExpiredError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have permission to view the requested data..
        /// </summary>
        public static string Msg_UnauthorizedAccessError {
            get {
                // The text concerns permission to view data, not to edit it.
                return ResourceManager.GetString("Msg_UnauthorizedAccessError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is/are unmatched fiscal year in the database..
        /// </summary>
        public static string Msg_UnmatchedFiscalYear {
            get {
                // The wording "is/are" covers both one and several mismatches, so no count
                // placeholder is needed.
                return ResourceManager.GetString("Msg_UnmatchedFiscalYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is/are unmatched subsidiary in the database..
        /// </summary>
        public static string Msg_UnmatchedSubsidiary {
            get {
                // Same "is/are" wording as Msg_UnmatchedFiscalYear, here for subsidiaries.
                return ResourceManager.GetString("Msg_UnmatchedSubsidiary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change to database options has been committed..
        /// </summary>
        public static string Msg_UpdateChangeToDatabase {
            get {
                // This reports that database option changes have been committed.
                return ResourceManager.GetString("Msg_UpdateChangeToDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in updating the config file..
        /// </summary>
        public static string Msg_UpdateConfigFileError {
            get {
                // Concerns the config file. Msg_RestartProcessWarning covers when its changes
                // apply.
                return ResourceManager.GetString("Msg_UpdateConfigFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to update the data?.
        /// </summary>
        public static string Msg_UpdateDataConfirmation {
            get {
                // A question, where Yes means update the data.
                return ResourceManager.GetString("Msg_UpdateDataConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in updating the data..
        /// </summary>
        public static string Msg_UpdateDataError {
            get {
                // This is the update-side counterpart of Msg_LoadDataError.
                return ResourceManager.GetString("Msg_UpdateDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in updating the event log..
        /// </summary>
        public static string Msg_UpdateEventLogError {
            get {
                // Concerns the event log. Msg_EventLogDataError covers viewing it.
                return ResourceManager.GetString("Msg_UpdateEventLogError", resourceCulture);
            }
        }
    }
}
