// The completion delegates of PagePresenter, one per operation, each taking the event-args class
// its On<Op>OperationCompleted raises.

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void DeleteCardDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void GetSingleCardDataCompletedEventHandler(object sender, DataSetResultEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void GetCardDataForListCompletedEventHandler(object sender, GetDataSetCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void GetCardDataForListWithPagesCompletedEventHandler(object sender, GetCardDataForListWithPagesCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void GetCardDataForListWithPagesAndLanguageCompletedEventHandler(object sender, GetCardDataForListWithPagesAndLanguageCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void GetCardDataForList2016CompletedEventHandler(object sender, FetchDataAltCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void GetCardDataForList2016WithOrderByKeyCompletedEventHandler(object sender, DataSetOperationEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void InsertCardDataCompletedEventHandler(object sender, StringLoadCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
public delegate void InsertCardDataWithTextDumpCompletedEventHandler(object sender, InsertCardDataWithTextDumpCompletedEventArgs e);
