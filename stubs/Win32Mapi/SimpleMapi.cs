// Stand-in for the mail client (Simple MAPI on Windows). It is not the mail client: it has only the
// members the program calls, and Send writes each message, with a copy of each attachment, to a
// new folder under the outbox folder named by the setting "MailOutboxFolder" (default: a
// "mail-outbox" folder in the temp folder). Nothing is sent over a network.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Win32Mapi
{
	internal sealed class SimpleMapi
	{
		internal const string OutboxSetting = "MailOutboxFolder";

		private readonly List<string> recipients = new List<string>();

		private readonly List<string> attachments = new List<string>();

		internal void AddRecipient(string name, string address, bool cc)
		{
			this.recipients.Add((cc ? "Cc: " : "To: ") + name + " <" + address + ">");
		}

		internal void Attach(string path)
		{
			this.attachments.Add(path);
		}

		/// <summary>
		/// Writes message.eml and the attachments into a new folder of the outbox. The dialog the
		/// mail client would show is not shown. Returns false when the message could not be written.
		/// </summary>
		internal bool Send(string subject, string noteText, bool showDialog)
		{
			try
			{
				string outbox = Convert.ToString(SettingsStore.GetValue(OutboxSetting, Path.Combine(Path.GetTempPath(), "mail-outbox")), CultureInfo.InvariantCulture);
				string folder = Path.Combine(outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
				Directory.CreateDirectory(folder);

				StringBuilder message = new StringBuilder();
				foreach (string recipient in this.recipients)
				{
					message.Append(recipient).Append("\r\n");
				}
				message.Append("Subject: ").Append(subject).Append("\r\n");
				foreach (string attachment in this.attachments)
				{
					string name = Path.GetFileName(attachment);
					File.Copy(attachment, Path.Combine(folder, name), true);
					message.Append("X-Attachment: ").Append(name).Append("\r\n");
				}
				message.Append("\r\n").Append(noteText);
				File.WriteAllText(Path.Combine(folder, "message.eml"), message.ToString(), Encoding.UTF8);
				return true;
			}
			catch (Exception ex)
			{
				ErrorReporter.LogError("SimpleMapi.Send: " + ex.Message);
				return false;
			}
		}
	}
}
