/*
 * Round-trips a MipsXml with every transfer kind and its settings through SaveAs, Save and Load,
 * checks how the Validator handles enabled HTTP transfers that have no server URL, and checks
 * ProcessingSettings' fallback to defaults. No form and no server are needed. The saved file is
 * also read as raw XML to see how the FTP password is stored.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Valvovio.Mips.Xml.Config;
using Valvovio.Mips.Xml.Config.Settings;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Config.Validation;
using Xunit;

namespace Valvovio.Tests
{
	public class MipsXmlTests
	{
		[Fact]
		public void SavedFileLoadsBackWithEachTransferAndFtpPasswordsStoredEncrypted()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
			MipsXml mips = new MipsXml();
			mips.Add(new FinvoiceXmlTransfer { Title = "xml", Directory = "/in/xml", ServerUrl = "http://127.0.0.1/xml" });
			mips.Add(new ScannedPdfTransfer { Title = "pdf", DistrictInfo = "district" });
			mips.Add(new FtpExportTransfer { Title = "export", FtpServer = "127.0.0.1", FtpUser = "u", FtpPassword = "export secret" });
			mips.Add(new FtpImportTransfer { Title = "import", FtpPassword = "import secret" });
			mips.Add(new FileCollectorTransfer { Title = "collector", TargetFolder = "/out" });
			mips.EmailSettings = new EmailSettings { Enabled = true, Sender = "mips@example.org", Subject = "MIPS", SmtpServer = "127.0.0.1" };
			mips.EmailSettings.Receivers.Add("admin@example.org");
			// The constructor's order, as the out-of-range test below shows, is process delay,
			// quarantine hours, quarantine minutes, archiving days and FTP interval, so 60 is the
			// archiving days checked after loading.
			mips.ProsessingSettings = new ProcessingSettings(40, 2, 3, 60, 10);
			try
			{
				mips.SaveAs(file);
				// The connection test flag is changed only after SaveAs, so finding it true after
				// Load shows that Save wrote to the path SaveAs used.
				mips.ValidatorSettings.DoConnectionTest = true;
				mips.Save(); // to the file SaveAs wrote

				XmlDocument stored = new XmlDocument();
				stored.Load(file);
				// The raw XML shows the stored password is not the plain text, yet DecryptPassword
				// gets the plain text back, and Load returns the plain password too.
				string storedPassword = stored.SelectSingleNode("/MipsXml/FtpExports/FtpExport/FtpPassword").InnerText;
				Assert.NotEqual("export secret", storedPassword);
				Assert.Equal("export secret", FtpTransferBase.DecryptPassword(storedPassword));

				MipsXml loaded = MipsXml.Load(file);
				Assert.Equal("/in/xml", ((FinvoiceXmlTransfer)loaded.Finvoices[0]).Directory);
				Assert.Equal("district", ((ScannedPdfTransfer)loaded.Scanned[0]).DistrictInfo);
				Assert.Equal("export secret", ((FtpExportTransfer)loaded.Exports[0]).FtpPassword);
				Assert.Equal("import secret", ((FtpImportTransfer)loaded.Imports[0]).FtpPassword);
				Assert.Equal("/out", ((FileCollectorTransfer)loaded.FileCollectors[0]).TargetFolder);
				Assert.Equal("admin@example.org", loaded.EmailSettings.Receivers[0]);
				Assert.Equal(60, loaded.ProsessingSettings.ArchivingDays);
				Assert.True(loaded.ValidatorSettings.DoConnectionTest);
			}
			finally
			{
				// The file is deleted in finally, so it is removed even when an assertion fails.
				File.Delete(file);
			}
		}

		[Fact]
		public void ValidatorReportsTransfersWithoutServerAndGoesOnToTheEnd()
		{
			MipsXml mips = new MipsXml();
			mips.Add(new FinvoiceXmlTransfer { Title = "xml", Enabled = true, ServerUrl = null });
			mips.Add(new ScannedPdfTransfer { Title = "pdf", Enabled = true, ServerUrl = null });
			using (Validator validator = new Validator(mips))
			{
				// The Validator's work shows right after construction: its log has the empty-URL
				// line once for each of the two transfers, and its last line is the stop line, so
				// it went on past the first finding.
				Assert.Equal(2, validator.getChangesLog.Count(line => line == "Changed to empty 'ServerlUrl' = "));
				Assert.Equal("Service validation Stop", validator.getChangesLog.Last());
			}
			// Both HTTP transfers have been disabled by the validation.
			Assert.All(mips.GetHttpTransferBase(), transfer => Assert.False(transfer.Enabled));
		}

		[Fact]
		public void ProcessingSettingsKeepsTheDefaultForValuesOutOfRange()
		{
			// Each argument is just outside its range (delay above its maximum, hours -1, minutes
			// above their maximum, archiving days 0, FTP interval below its minimum), and each
			// setting falls back to its own default.
			ProcessingSettings settings = new ProcessingSettings(Globals.MAX_PROCESSDELAY_SECONDS + 1, -1, Globals.MAX_QUARANTINE_MINUTES + 1, 0, Globals.MIN_FTPINTERVAL_MINUTES - 1);
			Assert.Equal(Globals.DEFAULT_PROCESSDELAY_SECONDS, settings.ProcessDelaySeconds);
			Assert.Equal(Globals.DEFAULT_QUARANTINETIME_HOURS, settings.QuarantineTimeHours);
			Assert.Equal(Globals.DEFAULT_QUARANTINETIME_MINUTES, settings.QuarantineTimeMinutes);
			Assert.Equal(Globals.DEFAULT_ARCHIVE_DAYS, settings.ArchivingDays);
			Assert.Equal(Globals.DEFAULT_FTPINTERVAL_MINUTES, settings.FtpIntervalMinutes);
		}
	}
}
