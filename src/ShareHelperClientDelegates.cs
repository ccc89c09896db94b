// The completion delegates of ShareHelperClient, one per operation, each taking the event-args
// class its On<Op>OperationCompleted raises.

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetAvailableDecksCompletedEventHandler(object sender, DataSetCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetAvailableDecks2016CompletedEventHandler(object sender, GetAvailableDecks2016CompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetAvailableDecks2016BCompletedEventHandler(object sender, GetAvailableDecks2016BCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetAvailableDecks2016CCompletedEventHandler(object sender, GetListCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetCommentsCompletedEventHandler(object sender, DataSetLoadCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetDeckCompletedEventHandler(object sender, ByteArrayCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetSharedDecksCompletedEventHandler(object sender, FetchDataCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetSharedDecks2016CompletedEventHandler(object sender, GetSharedDecks2016CompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void GetSharedFileCountCompletedEventHandler(object sender, DataSetCompletedEventArgs3 e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void HelloWorldCompletedEventHandler(object sender, StringResultEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void InsertCommentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void CheckDeckForDuplicatesCompletedEventHandler(object sender, IntResultCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void DeleteDeckCompletedEventHandler(object sender, DeleteDeckCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void DeleteDeckAdministrativeCompletedEventHandler(object sender, DeleteDeckAdministrativeCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
public delegate void UploadDeckCompletedEventHandler(object sender, UploadDeckCompletedEventArgs e);
