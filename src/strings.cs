/// <summary>
/// The names MainForm6 uses. A text is the key Localizer translates from the language file (it comes
/// back as given when there is none).
/// </summary>
internal static class strings
{
    // Columns of the spread service's search result (table 0: the spreads; table 1, row 0: the
    // counters).
    internal const string iSp_ID = "iSp_ID";
    internal const string cPageName = "cPageName";
    internal const string cUserName = "cUserName";
    internal const string cReadingName = "cReadingName";
    internal const string cCardsName = "cCardsName";
    internal const string cReadingUserID = "cReadingUserID";
    internal const string RecordsRead = "RecordsRead";
    internal const string TotalState = "TotalState";
    internal const string RecordsShown = "RecordsShown";

    // Replies of the spread service: DeleteSpReading's success text, and lowercase parts of error
    // messages.
    internal const string DeleteOk = "DeleteOk";
    internal const string CriticalErrorMessage = "criticalerror";
    internal const string ErrorUpdatingMessage = "errorupdating";

    // The placeholder in translated messages, the separator of a spread name and its language, the
    // settings key of the chosen culture and the language column of the culture lists.
    internal const string Param1 = "Param1";
    internal const string NameSeparator = " - ";
    internal const string prefresCulture = "prefresCulture";
    internal const string csLanguage = "csLanguage";

    // Texts and designer captions.
    internal const string DeleteCaption = "DeleteCaption";
    internal const string DescriptionCaption = "DescriptionCaption";
    internal const string ErrorUpdatedMessage = "ErrorUpdatedMessage";
    internal const string FontName = "Microsoft Sans Serif";
    internal const string FormCaption = "FormCaption";
    internal const string InvalidStructureMessage = "InvalidStructureMessage";
    internal const string LanguageCaption = "LanguageCaption";
    internal const string LanguageText = "LanguageText";
    internal const string lblTextCriterionText = "lblTextCriterionText";
    internal const string OpenCaption = "OpenCaption";
    internal const string OpenFileText = "OpenFileText";
    internal const string OpenReadSpreads = "OpenReadSpreads";
    internal const string OrderCaption = "OrderCaption";
    internal const string OrderOption1 = "OrderOption1";
    internal const string OrderOption2 = "OrderOption2";
    internal const string OutOfTime = "OutOfTime";
    internal const string PageCaption1 = "PageCaption1";
    internal const string PageCaption10 = "PageCaption10";
    internal const string PageCaption2 = "PageCaption2";
    internal const string PageCaption3 = "PageCaption3";
    internal const string PageCaption4 = "PageCaption4";
    internal const string PageCaption5 = "PageCaption5";
    internal const string PageCaption6 = "PageCaption6";
    internal const string PageCaption7 = "PageCaption7";
    internal const string PageCaption8 = "PageCaption8";
    internal const string PageCaption9 = "PageCaption9";
    internal const string PageDeletionQuestion = "PageDeletionQuestion";
    internal const string PageNext = "PageNext";
    internal const string PagePrevious = "PagePrevious";
    internal const string PageSuccessfullyDeleted = "PageSuccessfullyDeleted";
    internal const string ProgressCaption = "ProgressCaption";
    internal const string QuestionCaption = "QuestionCaption";
    internal const string QuestionCriterionText = "QuestionCriterionText";
    internal const string ReadingHeaderText = "ReadingHeaderText";
    internal const string ResultEText = "ResultEText";
    internal const string ResultSpText = "ResultSpText";
    internal const string RowsCaption = "RowsCaption";
    internal const string SearchCaption = "SearchCaption";
    internal const string SearchText = "SearchText";
    internal const string ServerError = "ServerError";
    internal const string ShownCaption = "ShownCaption";
    internal const string ShowRecords = "ShowRecords";
    internal const string StatusCaption = "StatusCaption";
    internal const string titleSpName = "titleSpName";
    internal const string TotalCaption = "TotalCaption";
    internal const string TotalRecords = "TotalRecords";
    internal const string UploadCaption = "UploadCaption";
    internal const string UploadQuestion = "UploadQuestion";
    internal const string UploadText = "UploadText";
}
