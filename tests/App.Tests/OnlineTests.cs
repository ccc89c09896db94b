using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The online parts through the program's own SOAP clients, against the stand-in server of
	/// stubs/SoapStub started on a free loopback port. Replies the windows wait for are taken from the
	/// same completion events and event-args classes the windows subscribe to.
	/// </summary>
	[Collection("process state")]
	public sealed class OnlineTests : IDisposable
	{
		private readonly SoapStub.StubServer server;

		public OnlineTests()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			this.server = new SoapStub.StubServer(port);
			this.server.Start();
			Tarot.Properties.Settings.Default["ShareHelperServiceUrl"] = this.server.BaseUrl + "ShareHelper2013.asmx";
			Tarot.Properties.Settings.Default["CardDataServiceUrl"] = this.server.BaseUrl + "CardDataUploader2013.asmx";
			Tarot.Properties.Settings.Default["Em2013ServiceUrl"] = this.server.BaseUrl + "Em2013.asmx";
			Tarot.Properties.Settings.Default["DataServiceUrl"] = this.server.BaseUrl + "SpreadLibrary.asmx";
		}

		public void Dispose()
		{
			this.server.Dispose();
		}

		[Fact]
		public void SharedDecksAreSharedListedCommentedAndDeleted()
		{
			ShareHelperClient client = new ShareHelperClient();
			UploadDeckCompletedEventArgs uploaded = Await<UploadDeckCompletedEventArgs>(h => client.AddUploadDeckCompleted(new UploadDeckCompletedEventHandler(h)), () => client.UploadDeckAsync(7, "seven", new byte[] { 80, 75, 5, 6 }, null, "Major Arcana", "Me", "seven", 0, false, 4, false, true, "first", Guid.NewGuid().ToString()));
			int fileId = int.Parse(uploaded.GetString());

			GetSharedDecks2016CompletedEventArgs listed = Await<GetSharedDecks2016CompletedEventArgs>(h => client.AddGetSharedDecks2016Completed(new GetSharedDecks2016CompletedEventHandler(h)), () => client.GetSharedDecks2016Async(7, "seven", Guid.NewGuid().ToString()));
			DataRow deck = listed.GetDataSet().Tables[0].Rows[0];
			Assert.Equal(new object[] { fileId, "Major Arcana", 4 }, new object[] { deck[StringLookup.Get(1635159321)], deck[StringLookup.Get(1635200623)], deck[StringLookup.Get(1635159383)] });

			AsyncCompletedEventArgs commented = Await<AsyncCompletedEventArgs>(h => client.AddInsertCommentCompleted(new InsertCommentCompletedEventHandler(h)), () => client.InsertCommentAsync(8, "eight", fileId, "Lovely cards", Guid.NewGuid().ToString()));
			Assert.Null(commented.Error);
			DataSetLoadCompletedEventArgs comments = Await<DataSetLoadCompletedEventArgs>(h => client.AddGetCommentsCompleted(new GetCommentsCompletedEventHandler(h)), () => client.GetCommentsAsync(fileId, Guid.NewGuid().ToString()));
			Assert.Equal(new object[] { "eight", "Lovely cards" }, new object[] { comments.GetDataSet().Tables[0].Rows[0][0], comments.GetDataSet().Tables[0].Rows[0][1] });

			DeleteDeckCompletedEventArgs deleted = Await<DeleteDeckCompletedEventArgs>(h => client.AddDeleteDeckCompleted(new DeleteDeckCompletedEventHandler(h)), () => client.DeleteDeckAsync(7, "seven", "Major Arcana", "guid" + StringLookup.Get(1635159366) + "Major Arcana"));
			Assert.Equal(StringLookup.Get(1635200541), deleted.ResultText());
		}

		[Fact]
		public void CardDataIsUploadedFoundAndOpened()
		{
			PagePresenter service = new PagePresenter();
			DataSet cardData = new DataSet();
			cardData.Tables.Add(StringLookup.Get(1635226804)).Columns.Add(StringLookup.Get(1635209789));
			cardData.Tables[0].Rows.Add("The Sun brings joy");
			cardData.Locale = new CultureInfo("fr");
			InsertCardDataWithTextDumpCompletedEventArgs uploaded = Await<InsertCardDataWithTextDumpCompletedEventArgs>(h => service.AddInsertCardDataWithTextDumpCompleted(new InsertCardDataWithTextDumpCompletedEventHandler(h)), () => service.InsertCardDataWithTextDumpAsync(cardData, "Thoth", "My meanings", 7, Guid.NewGuid().ToString()));

			DataSetOperationEventArgs found = Await<DataSetOperationEventArgs>(h => service.AddGetCardDataForList2016WithOrderByKeyCompleted(new GetCardDataForList2016WithOrderByKeyCompletedEventHandler(h)), () => service.GetCardDataForList2016WithOrderByKeyAsync(string.Empty, 1, 100, "sun", "fr", 1, Guid.NewGuid().ToString()));
			DataRow row = found.GetResult().Tables[0].Rows[0];
			Assert.Equal(new object[] { int.Parse(uploaded.GetString()), "Thoth", "My meanings" }, new object[] { row[0], row[1], row[2] });

			DataSetResultEventArgs opened = Await<DataSetResultEventArgs>(h => service.AddGetSingleCardDataCompleted(new GetSingleCardDataCompletedEventHandler(h)), () => service.GetSingleCardDataAsync((int)row[0], Guid.NewGuid().ToString()));
			Assert.Equal("The Sun brings joy", opened.GetDataSet().Tables[StringLookup.Get(1635226804)].Rows[0][0]);
		}

		[Fact]
		public void SpreadsAreUploadedSearchedOpenedAndDeleted()
		{
			DataService service = new DataService();
			DataSet spread = new DataSet("Love question");
			DataTable cards = spread.Tables.Add("Cards");
			cards.Columns.Add("culture");
			cards.Rows.Add("en   ");
			cards.Rows.Add("en   ");
			cards.Rows.Add("en   ");
			AsyncCompletedEventArgs uploaded = Await<AsyncCompletedEventArgs>(h => service.AddUploadSpReadingCompleted(new UploadSpReadingCompletedEventHandler(h)), () => service.UploadSpReadingAsync("Celtic Cross", spread, 7, Guid.NewGuid().ToString()));
			Assert.Null(uploaded.Error);

			ExportCompletedEventArgs found = Await<ExportCompletedEventArgs>(h => service.AddSearchSpCompleted(new SearchSpCompletedEventHandler(h)), () => service.SearchSpAsync(-1, "celtic", 1, 100, string.Empty, "en", 1, Guid.NewGuid().ToString()));
			DataRow row = found.GetDataSet().Tables[0].Rows[0];
			Assert.Equal(new object[] { "Celtic Cross", 3, 7, "en" }, new object[] { row[strings.cPageName], row[strings.cCardsName], row[strings.cReadingUserID], row["culture"] });

			int id = (int)row[strings.iSp_ID];
			LegacyDataSetCompletedEventArgs opened = Await<LegacyDataSetCompletedEventArgs>(h => service.AddGetSearchSpResultsCompleted(new GetSearchSpResultsCompletedEventHandler(h)), () => service.GetSearchSpResultsAsync(id, Guid.NewGuid().ToString()));
			Assert.Equal(3, opened.GetDataSet().Tables["Cards"].Rows.Count);

			DeleteSpReadingCompletedEventArgs deleted = Await<DeleteSpReadingCompletedEventArgs>(h => service.AddDeleteSpReadingCompleted(new DeleteSpReadingCompletedEventHandler(h)), () => service.DeleteSpReadingAsync(id, 7, "machine", Guid.NewGuid().ToString()));
			Assert.Equal(strings.DeleteOk, deleted.GetValue());
		}

		[Fact]
		public void MembersAreListedAndTheirProfileUpdated()
		{
			Em2013SoapClient client = new Em2013SoapClient();
			BoolCompletedEventArgs updated = Await<BoolCompletedEventArgs>(h => client.SubscribeUpdateUserPlusWithImagesCompleted(new UpdateUserPlusWithImagesCompletedEventHandler(h)), () => client.UpdateUserPlusWithImagesAsync(7, "seven", "Seven Sages", "Seven", "Reader", true, "White", "Black", "About me", false, new byte[] { 1, 2, 3 }, new byte[] { 1 }, true, Guid.NewGuid().ToString()));
			Assert.True(updated.GetBoolResult());

			GetUsersCompletedEventArgs members = Await<GetUsersCompletedEventArgs>(h => client.SubscribeGetUsersCompleted(new GetUsersCompletedEventHandler(h)), () => client.GetUsersAsync(Guid.NewGuid().ToString()));
			Assert.Equal("seven", members.GetDataSet().Tables[0].Rows[0][StringLookup.Get(1635163702)]);
			GetUserForUserWithThumbCompletedEventArgs own = Await<GetUserForUserWithThumbCompletedEventArgs>(h => client.SubscribeGetUserForUserWithThumbCompleted(new GetUserForUserWithThumbCompletedEventHandler(h)), () => client.GetUserForUserWithThumbAsync("seven", 7, Guid.NewGuid().ToString()));
			DataRow profile = own.GetDataSet().Tables[0].Rows[0];
			Assert.Equal(new object[] { "Seven", "Black", "About me" }, new object[] { profile[StringLookup.Get(1635190104)], profile[StringLookup.Get(1635164113)], profile[StringLookup.Get(1635164081)] });
			Assert.Equal(new byte[] { 1, 2, 3 }, profile[StringLookup.Get(1635163938)]);
		}

		[Fact]
		public void RegistrationAndUnlockCodesAreRefused()
		{
			Em2013SoapClient client = new Em2013SoapClient();
			DataSetCompletedEventArgs5 registration = Await<DataSetCompletedEventArgs5>(h => client.SubscribeProgramRegistration11Completed(new ChangeHandler(h)), () => client.ProgramRegistration11Async("name", "a", "b", "ab", "key", "me@example.org", new string('x', 36), "1.0", false, Guid.NewGuid().ToString()));
			Assert.True(Convert.ToInt32(registration.GetDataSet().Tables[0].Rows[0][StringLookup.Get(1635247672)]) < 0);
			StringCompletedEventArgs unlock = Await<StringCompletedEventArgs>(h => client.SubscribeRequestUnlockCodeCompleted(new CompletedCallback(h)), () => client.RequestUnlockCodeAsync("en", "me@example.org", 0, Guid.NewGuid().ToString()));
			Assert.NotNull(unlock.Error);
		}

		/// <summary>
		/// Starts a call and waits for the reply the client raises on its completion event. With no
		/// synchronization context the reply comes on a pool thread, as it would off a window's.
		/// </summary>
		private static T Await<T>(Action<Action<object, T>> subscribe, Action start) where T : AsyncCompletedEventArgs
		{
			T reply = null;
			ManualResetEvent done = new ManualResetEvent(false);
			subscribe((sender, e) => { reply = e; done.Set(); });
			SynchronizationContext saved = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			try
			{
				start();
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(saved);
			}
			Assert.True(done.WaitOne(20000), typeof(T).Name + " never came");
			return reply;
		}
	}
}
