// Stand-in SOAP server for the program's online parts. It is not the real services: one small
// HttpListener on 127.0.0.1 that answers the document/literal SOAP 1.1 calls the program's clients
// make (ShareHelperClient, PagePresenter, Em2013SoapClient, DataService), whatever the path, by the
// operation's element name. Parameters and results go through XmlSerializer (DataSet included). It
// keeps in memory the decks, comments, card data, spreads and profiles it is sent and answers from
// them; the registration and unlock-code operations always refuse.
//
// Column names the program reads through StringLookup ids are that stand-in's text for the id (the
// id's decimal digits); the spread library's are the names of the program's `strings` class; the
// card-data list, which the program shows as it comes, takes the service's parameter names.
//
// Start: mono SoapStub.exe [port]   (default port 8731, the one the program's App.config names)
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace SoapStub
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
			StubServer server = new StubServer(port);
			server.Start();
			Console.WriteLine("SOAP stand-in server listening on " + server.BaseUrl);
			Thread.Sleep(Timeout.Infinite);
		}
	}

	/// <summary>
	/// The listener: reads the envelope, calls the Operations method named like the body's first
	/// element with the parameters read by name, and writes its result or a SOAP fault.
	/// </summary>
	public sealed class StubServer : IDisposable
	{
		private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string ServiceNs = "http://tempuri.org/";

		private readonly HttpListener listener = new HttpListener();
		private readonly Operations operations = new Operations();
		private Thread thread;

		public StubServer(int port)
		{
			this.BaseUrl = "http://127.0.0.1:" + port + "/";
			this.listener.Prefixes.Add(this.BaseUrl);
		}

		public string BaseUrl { get; private set; }

		public void Start()
		{
			this.listener.Start();
			this.thread = new Thread(this.Run) { IsBackground = true };
			this.thread.Start();
		}

		public void Dispose()
		{
			this.listener.Close();
		}

		private void Run()
		{
			while (this.listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = this.listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				this.Serve(context);
			}
		}

		private void Serve(HttpListenerContext context)
		{
			string operation = null;
			MethodInfo method = null;
			object result = null;
			Exception error = null;
			try
			{
				XmlDocument request = new XmlDocument();
				request.Load(context.Request.InputStream);
				XmlElement body = (XmlElement)request.GetElementsByTagName("Body", SoapNs)[0];
				XmlElement call = body.ChildNodes.OfType<XmlElement>().First();
				operation = call.LocalName;
				method = typeof(Operations).GetMethod(operation, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (method == null)
				{
					throw new InvalidOperationException("Unknown operation " + operation);
				}
				ParameterInfo[] parameters = method.GetParameters();
				object[] arguments = new object[parameters.Length];
				for (int i = 0; i < parameters.Length; i++)
				{
					Type type = parameters[i].ParameterType;
					XmlElement element = call.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == parameters[i].Name);
					if (element == null)
					{
						arguments[i] = type.IsValueType ? Activator.CreateInstance(type) : null;
					}
					else
					{
						XmlSerializer serializer = new XmlSerializer(type, new XmlRootAttribute(parameters[i].Name) { Namespace = ServiceNs });
						arguments[i] = serializer.Deserialize(new XmlNodeReader(element));
					}
				}
				lock (this.operations)
				{
					result = method.Invoke(this.operations, arguments);
				}
			}
			catch (Exception ex)
			{
				error = ex is TargetInvocationException ? ex.InnerException : ex;
			}
			MemoryStream stream = new MemoryStream();
			using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
			{
				writer.WriteStartElement("soap", "Envelope", SoapNs);
				writer.WriteStartElement("soap", "Body", SoapNs);
				if (error != null)
				{
					context.Response.StatusCode = 500;
					writer.WriteStartElement("soap", "Fault", SoapNs);
					writer.WriteElementString("faultcode", "soap:Server");
					writer.WriteElementString("faultstring", error.Message);
					writer.WriteEndElement();
				}
				else
				{
					writer.WriteStartElement(operation + "Response", ServiceNs);
					if (method.ReturnType != typeof(void))
					{
						XmlSerializer serializer = new XmlSerializer(method.ReturnType, new XmlRootAttribute(operation + "Result") { Namespace = ServiceNs });
						serializer.Serialize(writer, result);
					}
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			byte[] bytes = stream.ToArray();
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	/// <summary>
	/// The operations the program calls, each named and with parameters named as the client's
	/// method. Calls are serialized by the server.
	/// </summary>
	public sealed class Operations
	{
		private sealed class Deck
		{
			public int FileID, UserID, DeckTypeID, FileSize;
			public string FileName, CreatedBy, SharedBy, Comment;
			public byte[] FileBytes, ThumbnailBytes;
		}

		private sealed class Spread
		{
			public int ID, UserID, Cards;
			public string Name, Culture;
			public DataSet Data;
		}

		private sealed class CardData
		{
			public int CardDataID;
			public string AssociatedDeck, Description, LanguageCode, TextDump;
			public DataSet Data;
		}

		private sealed class Profile
		{
			public int UserID;
			public string UserName, FullName, DisplayName, ExtraInfo, ForeColor, BackColor, Biography;
			public bool ShowProfile, ShowExtra;
			public byte[] Image, Thumbnail;
		}

		private readonly List<Deck> decks = new List<Deck>();
		private readonly DataTable comments = NewTable("Comments", "FileID", typeof(int), "UserName", typeof(string), "Comment", typeof(string), "Posted", typeof(DateTime));
		private readonly List<CardData> cardData = new List<CardData>();
		private readonly List<Spread> spreads = new List<Spread>();
		private readonly List<Profile> profiles = new List<Profile>();
		private int lastId;

		// ---- ShareHelper2013: shared decks and their comments ----

		public DataSet GetSharedDecks2016(int UserID, string UnlockName)
		{
			DataTable table = NewTable("Decks", "1635159321", typeof(int), "1635200623", typeof(string), "1635190657", typeof(string), "1635159374", typeof(string), "1635159356", typeof(int), "1635159306", typeof(int), "1635159383", typeof(int));
			foreach (Deck deck in this.decks.Where(d => d.UserID == UserID))
			{
				int commentCount = this.comments.Select("FileID = " + deck.FileID).Length;
				table.Rows.Add(deck.FileID, deck.FileName, deck.CreatedBy, deck.SharedBy, commentCount, deck.DeckTypeID, deck.FileSize);
			}
			return Wrap(table);
		}

		public int CheckDeckForDuplicates(string DeckName)
		{
			return this.decks.Count(d => string.Equals(d.FileName, DeckName, StringComparison.OrdinalIgnoreCase));
		}

		public string UploadDeck(int UserID, string UnlockName, byte[] FileBytes, byte[] ThumbnailBytes, string FileName, string CreatedBy, string SharedBy, int DeckTypeID, bool ContentWarning, int FileSize, bool Background, bool CardData, string Comment)
		{
			Deck deck = new Deck { FileID = ++this.lastId, UserID = UserID, FileName = FileName, CreatedBy = CreatedBy, SharedBy = SharedBy, DeckTypeID = DeckTypeID, FileSize = FileSize, Comment = Comment, FileBytes = FileBytes, ThumbnailBytes = ThumbnailBytes };
			this.decks.Add(deck);
			return deck.FileID.ToString();
		}

		/// <summary>
		/// Replies with the text the program takes for "deleted" (id 1635200541) when the user had
		/// shared a deck of that name, and with an empty text otherwise.
		/// </summary>
		public string DeleteDeck(int UserID, string UnlockName, string FileName)
		{
			int removed = this.decks.RemoveAll(d => d.UserID == UserID && d.FileName == FileName);
			return removed > 0 ? "1635200541" : string.Empty;
		}

		public DataSet GetComments(int FileID)
		{
			DataTable table = NewTable("Comments", "UserName", typeof(string), "Comment", typeof(string), "Posted", typeof(DateTime));
			foreach (DataRow row in this.comments.Select("FileID = " + FileID, "Posted"))
			{
				table.Rows.Add(row["UserName"], row["Comment"], row["Posted"]);
			}
			return Wrap(table);
		}

		public void InsertComment(int UserID, string UnlockName, int FileID, string Comment)
		{
			if (!this.decks.Any(d => d.FileID == FileID))
			{
				throw new InvalidOperationException("No shared deck " + FileID);
			}
			this.comments.Rows.Add(FileID, UnlockName, Comment, DateTime.Now);
		}

		// ---- CardDataUploader2013 (PagePresenter): card data shared for a deck ----

		/// <summary>
		/// Keeps the card data with its language (the data set's culture; none for the invariant one)
		/// and the text of all its cells, which the search filters on; replies with the new id.
		/// </summary>
		public string InsertCardDataWithTextDump(DataSet TheCardData, string AssociatedDeck, string Description, int TransactionID)
		{
			StringBuilder dump = new StringBuilder();
			foreach (DataTable table in TheCardData.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					dump.AppendLine(string.Join(" ", row.ItemArray.Select(Convert.ToString)));
				}
			}
			string language = TheCardData.Locale.Equals(CultureInfo.InvariantCulture) ? string.Empty : TheCardData.Locale.TwoLetterISOLanguageName;
			CardData entry = new CardData { CardDataID = ++this.lastId, AssociatedDeck = AssociatedDeck, Description = Description, LanguageCode = language, TextDump = dump.ToString(), Data = TheCardData };
			this.cardData.Add(entry);
			return entry.CardDataID.ToString();
		}

		/// <summary>
		/// One page of the entries whose deck and texts hold the parts given and whose language is
		/// the one given (empty: any). OrderByKey 1 sorts by deck, any other value newest first.
		/// </summary>
		public DataSet GetCardDataForList2016WithOrderByKey(string AssociatedDeck, int PageNum, int PerPage, string TextFilter, string LanguageCode, int OrderByKey)
		{
			IEnumerable<CardData> found = this.cardData.Where(c =>
				Contains(c.AssociatedDeck, AssociatedDeck)
				&& (Contains(c.TextDump, TextFilter) || Contains(c.Description, TextFilter))
				&& (string.IsNullOrEmpty(LanguageCode) || string.Equals(c.LanguageCode, LanguageCode, StringComparison.OrdinalIgnoreCase)));
			found = OrderByKey == 1 ? found.OrderBy(c => c.AssociatedDeck, StringComparer.OrdinalIgnoreCase) : found.OrderByDescending(c => c.CardDataID);
			int perPage = Math.Max(1, PerPage);
			DataTable table = NewTable("CardData", "CardDataID", typeof(int), "AssociatedDeck", typeof(string), "Description", typeof(string), "LanguageCode", typeof(string));
			foreach (CardData entry in found.Skip((Math.Max(1, PageNum) - 1) * perPage).Take(perPage))
			{
				table.Rows.Add(entry.CardDataID, entry.AssociatedDeck, entry.Description, entry.LanguageCode);
			}
			return Wrap(table);
		}

		public DataSet GetSingleCardData(int CardDataID)
		{
			CardData entry = this.cardData.FirstOrDefault(c => c.CardDataID == CardDataID);
			if (entry == null)
			{
				throw new InvalidOperationException("No card data " + CardDataID);
			}
			return entry.Data.Copy();
		}

		// ---- Em2013: registration, unlock codes and member profiles ----

		public string RequestUnlockCode(string LanguageCode, string EmailAddress, int ProductID)
		{
			throw new InvalidOperationException("Unlock codes are not issued by this stand-in server.");
		}

		/// <summary>
		/// Always refused: the return code (column id 1635247672) is -1.
		/// </summary>
		public DataSet ProgramRegistration11(string UserName, string MachineKeyPart1, string MachineKeyPart2, string MachineKey, string ProgramKey, string EmailAddress, string Password, string AppVersion, bool DoFinal)
		{
			DataTable table = NewTable("Registration", "1635247672", typeof(int));
			table.Rows.Add(-1);
			return Wrap(table);
		}

		public DataSet GetUsers()
		{
			DataTable table = NewTable("Users", "1635190104", typeof(string), "1635163702", typeof(string), "1635163747", typeof(string), "1635163673", typeof(bool), "1635163656", typeof(bool), "1635196398", typeof(bool));
			foreach (Profile profile in this.profiles)
			{
				table.Rows.Add(profile.DisplayName, profile.UserName, profile.ExtraInfo, profile.ShowProfile, profile.ShowExtra, profile.Image != null);
			}
			return Wrap(table);
		}

		public DataSet GetUserForUserWithThumb(string UserName, int UserID)
		{
			DataTable table = NewTable("User", "1635163933", typeof(int), "1635190104", typeof(string), "1635247239", typeof(string), "1635163747", typeof(string), "1635164065", typeof(string), "1635164113", typeof(string), "1635164081", typeof(string), "1635164035", typeof(bool), "1635163916", typeof(bool), "1635163938", typeof(byte[]));
			Profile profile = this.profiles.FirstOrDefault(p => p.UserID == UserID);
			if (profile != null)
			{
				table.Rows.Add(profile.UserID, profile.DisplayName, profile.FullName, profile.ExtraInfo, profile.ForeColor, profile.BackColor, profile.Biography, profile.ShowProfile, profile.ShowExtra, (object)profile.Image ?? DBNull.Value);
			}
			return Wrap(table);
		}

		public bool UpdateUserPlusWithImages(int UserID, string UserName, string FullName, string DisplayName, string ExtraInfo, bool ShowProfile, string ForeColor, string BackColor, string Biography, bool ShowExtra, byte[] Image, byte[] Thumbnail, bool ImageChanged)
		{
			Profile profile = this.profiles.FirstOrDefault(p => p.UserID == UserID);
			if (profile == null)
			{
				profile = new Profile { UserID = UserID };
				this.profiles.Add(profile);
			}
			profile.UserName = UserName;
			profile.FullName = FullName;
			profile.DisplayName = DisplayName;
			profile.ExtraInfo = ExtraInfo;
			profile.ShowProfile = ShowProfile;
			profile.ForeColor = ForeColor;
			profile.BackColor = BackColor;
			profile.Biography = Biography;
			profile.ShowExtra = ShowExtra;
			if (ImageChanged)
			{
				profile.Image = Image;
				profile.Thumbnail = Thumbnail;
			}
			return true;
		}

		// ---- Spread library (DataService) ----

		/// <summary>
		/// Table 0 holds one page of the spreads that pass the filters (-1 or empty: no filter);
		/// table 1, row 0, the number of pages, of matches and of rows on this page. OrderBy 1 sorts
		/// by name, any other value newest first.
		/// </summary>
		public DataSet SearchSp(int CardCount, string Question, int PageNum, int PerPage, string Description, string Culture, int OrderBy)
		{
			IEnumerable<Spread> found = this.spreads.Where(s =>
				(CardCount == -1 || s.Cards == CardCount)
				&& Contains(s.Name, Question)
				&& Contains(s.Data.DataSetName, Description)
				&& (string.IsNullOrEmpty(Culture) || s.Culture == Culture.Trim()));
			found = OrderBy == 1 ? found.OrderBy(s => s.Name, StringComparer.OrdinalIgnoreCase) : found.OrderByDescending(s => s.ID);
			List<Spread> all = found.ToList();
			int perPage = Math.Max(1, PerPage);
			List<Spread> page = all.Skip((Math.Max(1, PageNum) - 1) * perPage).Take(perPage).ToList();
			DataTable rows = NewTable("Spreads", "iSp_ID", typeof(int), "cPageName", typeof(string), "cUserName", typeof(string), "cReadingName", typeof(string), "cCardsName", typeof(int), "cReadingUserID", typeof(int), "culture", typeof(string));
			foreach (Spread spread in page)
			{
				Profile profile = this.profiles.FirstOrDefault(p => p.UserID == spread.UserID);
				rows.Rows.Add(spread.ID, spread.Name, profile != null ? profile.DisplayName : spread.UserID.ToString(), spread.Data.DataSetName, spread.Cards, spread.UserID, spread.Culture);
			}
			DataTable counters = NewTable("Counters", "RecordsRead", typeof(int), "TotalState", typeof(int), "RecordsShown", typeof(int));
			counters.Rows.Add((all.Count + perPage - 1) / perPage, all.Count, page.Count);
			DataSet result = new DataSet("SearchResult");
			result.Tables.Add(rows);
			result.Tables.Add(counters);
			return result;
		}

		public DataSet GetSearchSpResults(int SpreadID)
		{
			Spread spread = this.spreads.FirstOrDefault(s => s.ID == SpreadID);
			if (spread == null)
			{
				throw new InvalidOperationException("No spread " + SpreadID);
			}
			return spread.Data.Copy();
		}

		/// <summary>
		/// Keeps the spread with its card count (rows of its first table) and its culture (the
		/// first value of a column named "culture", trimmed).
		/// </summary>
		public void UploadSpReading(string SpreadName, DataSet SpreadData, int UserID)
		{
			string culture = string.Empty;
			foreach (DataTable table in SpreadData.Tables)
			{
				DataColumn column = table.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, "culture", StringComparison.OrdinalIgnoreCase));
				if (column != null && table.Rows.Count > 0)
				{
					culture = Convert.ToString(table.Rows[0][column]).Trim();
					break;
				}
			}
			int cards = SpreadData.Tables.Count > 0 ? SpreadData.Tables[0].Rows.Count : 0;
			this.spreads.Add(new Spread { ID = ++this.lastId, UserID = UserID, Name = SpreadName, Culture = culture, Cards = cards, Data = SpreadData });
		}

		/// <summary>
		/// "DeleteOk" when the user owned the spread; an empty text otherwise.
		/// </summary>
		public string DeleteSpReading(int SpreadID, int UserID, string MachineID)
		{
			int removed = this.spreads.RemoveAll(s => s.ID == SpreadID && s.UserID == UserID);
			return removed > 0 ? "DeleteOk" : string.Empty;
		}

		private static bool Contains(string text, string part)
		{
			return string.IsNullOrEmpty(part) || (text ?? string.Empty).IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		private static DataTable NewTable(string name, params object[] columns)
		{
			DataTable table = new DataTable(name);
			for (int i = 0; i < columns.Length; i += 2)
			{
				table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
			}
			return table;
		}

		private static DataSet Wrap(DataTable table)
		{
			DataSet result = new DataSet("Result");
			result.Tables.Add(table);
			return result;
		}
	}
}
