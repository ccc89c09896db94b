// The completion delegates of ShareHelperClient, one per operation, each taking the event-args
// class its On<Op>OperationCompleted raises.

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetAvailableDecksCompletedEventHandler(object sender, DataSetCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetAvailableDecks2016CompletedEventHandler(object sender, DataSetCompletedEventArgs7 e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetAvailableDecks2016BCompletedEventHandler(object sender, DataSetResultEventArgs3 e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetAvailableDecks2016CCompletedEventHandler(object sender, GetListCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetCommentsCompletedEventHandler2(object sender, DataSetLoadCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetDeckCompletedEventHandler(object sender, ByteArrayCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetSharedDecksCompletedEventHandler(object sender, FetchDataCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetSharedDecks2016CompletedEventHandler(object sender, DataLoadedEventArgs2 e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetSharedFileCountCompletedEventHandler(object sender, DataSetCompletedEventArgs3 e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void HelloWorldCompletedEventHandler(object sender, StringResultEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void InsertCommentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void CheckDeckForDuplicatesCompletedEventHandler(object sender, IntResultCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void DeleteDeckCompletedEventHandler(object sender, StringCompletedEventArgs3 e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void DeleteDeckAdministrativeCompletedEventHandler(object sender, StringCompletedEventArgs4 e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void UploadDeckCompletedEventHandler(object sender, StringCompletedEventArgs2 e);
