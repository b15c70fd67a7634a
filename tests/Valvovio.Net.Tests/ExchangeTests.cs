/*
 * Runs ExchangeAccount over HTTP against the Python script that LocalServer.Exchange starts with a
 * mailbox JSON file. xUnit builds a new instance of the class for each test, so each test gets its
 * own mailbox file, server process and port. Each test opens an account on that server, lists,
 * reads or deletes items by id, and checks the results or the ExchangeException it gets. Dispose
 * stops the server and then removes the mailbox file.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Valvovio.IO;
using Valvovio.Net.Mail.Exchange;
using Valvovio.Net.Mail.Exchange.Exceptions;
using Xunit;

namespace Valvovio.Tests
{
	/// <summary> ExchangeAccount against the Exchange stand-in (stubs/exchange) with a mailbox of this test's own </summary>
	public class ExchangeTests : IDisposable
	{
		/// <summary>
		/// The Inbox messages are stored as new, old, middle, which is not their received order, so
		/// the oldest-first check depends on the listing being sorted. Only "new" has a cc
		/// recipient and attachments, and Archive holds a single message for the lookup by folder
		/// name.
		/// </summary>
		private const string Mailbox = @"{""folders"": [
 {""id"": ""inbox"", ""name"": ""Inbox"", ""messages"": [
  {""id"": ""new"", ""subject"": ""Invoice 2"", ""from"": ""b@example.org"", ""to"": [""mips@example.org"", ""ops@example.org""], ""cc"": [""c@example.org""],
   ""body"": ""second"", ""received"": ""2026-12-02T10:00:00Z"", ""sent"": ""2026-12-02T09:00:00Z"",
   ""attachments"": [{""id"": ""pdf"", ""name"": ""invoice.pdf"", ""content"": ""JVBERi0xLjQK""}, {""id"": ""xml"", ""name"": ""invoice.xml"", ""content"": ""PGxhc2t1Lz4=""}]},
  {""id"": ""old"", ""subject"": ""Invoice 1"", ""from"": ""a@example.org"", ""to"": [""mips@example.org""], ""body"": ""first"", ""received"": ""2026-12-01T10:00:00Z"", ""sent"": ""2026-12-01T09:00:00Z""},
  {""id"": ""middle"", ""subject"": ""Reminder"", ""from"": ""a@example.org"", ""to"": [""mips@example.org""], ""body"": ""pay"", ""received"": ""2026-12-01T12:00:00Z"", ""sent"": ""2026-12-01T11:00:00Z""}]},
 {""id"": ""archive"", ""name"": ""Archive"", ""messages"": [
  {""id"": ""kept"", ""subject"": ""Kept"", ""from"": ""d@example.org"", ""to"": [""mips@example.org""], ""body"": ""kept"", ""received"": ""2026-11-01T10:00:00Z"", ""sent"": ""2026-11-01T09:00:00Z""}]}]}";

		/// <summary>
		/// A random name in the temp folder for each instance keeps one test's deletions out of
		/// another test's mailbox.
		/// </summary>
		private readonly string mailbox = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".json");
		private readonly LocalServer server;

		public ExchangeTests()
		{
			// The file must exist before the server starts, because its path is passed on the
			// server's command line.
			File.WriteAllText(mailbox, Mailbox);
			server = LocalServer.Exchange(mailbox);
		}

		public void Dispose()
		{
			server.Dispose();
			File.Delete(mailbox);
		}

		private ExchangeAccount Account()
		{
			// Port is the free loopback port LocalServer picked for this server, so the EWS URL
			// points at this test's own process.
			return new ExchangeAccount("mips", "secret", "EXAMPLE", "http://127.0.0.1:" + server.Port + "/EWS/Exchange.asmx");
		}

		private string[] Inbox()
		{
			// A separate account for each listing means the ids come from the server after a
			// change, not from the account that made it.
			using (ExchangeAccount account = Account())
			{
				return account.InboxMessages.Select(info => info.ItemId).ToArray();
			}
		}

		[Fact]
		public void InboxIsListedOldestFirstAndANamedFolderByItsName()
		{
			using (ExchangeAccount account = Account())
			{
				// The expected order old, middle, new follows the received times in the JSON and
				// not the stored order.
				Assert.Equal(new[] { "old", "middle", "new" }, account.InboxMessages.Select(info => info.ItemId));
				Assert.Equal(new[] { "kept" }, account.FolderMessages("Archive").Select(info => info.ItemId));
				// ToList sits inside the Throws, so the check passes whether the folder is looked
				// up at the call or only when the result is enumerated.
				Assert.Equal("Folder 'Missing' not found.", Assert.Throws<ExchangeException>(() => account.FolderMessages("Missing").ToList()).Message);
				// Listing the Inbox again after the failed lookup shows the same account still
				// works.
				Assert.Equal(new[] { "old", "middle", "new" }, account.InboxMessages.Select(info => info.ItemId));
			}
		}

		[Fact]
		public void MessageIsReadWithItsRecipientsAndFileAttachmentsInTempStreams()
		{
			string[] temporary;
			using (ExchangeAccount account = Account())
			using (ExchangeMailMessage message = account.GetMailMessage("new"))
			{
				Assert.Equal(new[] { "b@example.org", "Invoice 2", "second" }, new[] { message.From, message.Subject, message.Body });
				Assert.Equal(new[] { "mips@example.org", "ops@example.org" }, message.ToRecipients);
				Assert.Equal(new[] { "c@example.org" }, message.CcRecipients);
				// DateTimeSent is converted to UTC before comparing, so the check does not depend
				// on the local time zone.
				Assert.Equal(new DateTime(2026, 12, 2, 9, 0, 0, DateTimeKind.Utc), message.DateTimeSent.ToUniversalTime());
				Assert.Equal(new[] { "invoice.pdf", "invoice.xml" }, message.Attachments.Select(attachment => attachment.Name));
				TempFileStream pdf = message.Attachments[0].FileStream;
				// The stream is rewound before reading so that ReadToEnd starts at the first byte
				// of the attachment.
				pdf.Position = 0;
				Assert.Equal("%PDF-1.4\n", new StreamReader(pdf).ReadToEnd());
				// A caller-added attachment is included, so the check below covers it as well as
				// the two downloaded ones.
				message.Attachments.Add(new ExchangeAttachment("note.txt", new TempFileStream()));
				temporary = message.Attachments.Select(attachment => attachment.FileStream.Name).ToArray();
			}
			// Every temp file name, downloaded or added, must be gone once the message is
			// disposed.
			Assert.DoesNotContain(temporary, File.Exists);
		}

		[Fact]
		public void ItemsAreDeletedOneOrSeveral()
		{
			using (ExchangeAccount account = Account())
			{
				account.DeleteItem("middle", true);
				Assert.Equal(new[] { "old", "new" }, Inbox());
				// After "middle" is deleted, the two remaining ids are passed together, and the
				// Inbox must then be empty.
				account.DeleteItems(new Collection<string> { "old", "new" }, false);
				Assert.Empty(Inbox());
			}
		}

		[Fact]
		public void UnknownIdGivesTheErrorResponseAsExchangeException()
		{
			using (ExchangeAccount account = Account())
			{
				ExchangeException error = Assert.Throws<ExchangeException>(() => account.GetMailMessage("gone"));
				// The exception text begins with the response code and also carries the server's
				// message text for the missing id.
				Assert.StartsWith("ResponseCode: ErrorItemNotFound", error.Message);
				Assert.Contains("MessageText:The item gone was not found.", error.Message);
				// Deleting an unknown id fails with the same exception type as reading one.
				Assert.Throws<ExchangeException>(() => account.DeleteItem("gone", true));
			}
		}
	}
}
