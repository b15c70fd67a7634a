/*
 * Runs the Tools > XML converter on mips.ini files built from section strings and checks the
 * written MIPS XML and the converter's log. Each test gets its own temp folder, created in the
 * constructor and deleted with its contents in Dispose. Convert always writes the ini as mips.ini
 * and passes a null version, so the converter has to detect the version itself from the sections
 * it finds. The result file is checked by loading it with MipsXml.Load.
 */
using System;
using System.IO;
using Valvovio.Mips.Xml.Config;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Editor.XmlConverter;
using Xunit;

namespace Valvovio.Tests
{
	/// <summary> Tools > XML converter: an old mips.ini becomes a MIPS XML file beside it </summary>
	public class ConverterTests : IDisposable
	{
		/// <summary>
		/// The sections are joined in different mixes by the tests; PdfFromDisk has Enabled=false,
		/// yet it still turns up as a scanned transfer.
		/// </summary>
		private const string Email = "[email]\nEnabled=true\nSender=mips@example.org\nReceivers=admin@example.org\nSubject=MIPS errors\nSmtpServer=127.0.0.1\n";
		private const string Xml = "[XmlFromDisk]\nEnabled=true\nTitle=Finvoices\nDirectory=/data/xml\nRalnolixUrl=http://127.0.0.1/receive\nFinvoiceIdentifier=FI123\n";
		private const string Pdf = "[PdfFromDisk]\nEnabled=false\nTitle=Scanned\nDirectory=/data/pdf\nRalnolixUrl=http://127.0.0.1/receive\nDistrictInfo=D2\nTransferKey=6f9619ff-8b86-d011-b42d-00cf4fc964ff\n";

		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public ConverterTests()
		{
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// The log goes to xmlconverter.log in the same folder, and the using disposes the
		/// converter before any test reads that log.
		/// </summary>
		private bool Convert(string ini, Version version, out string written)
		{
			string path = Path.Combine(folder, "mips.ini");
			File.WriteAllText(path, ini);
			using (Mips.Xml.Editor.XmlConverter.Convert converter = new Mips.Xml.Editor.XmlConverter.Convert(Path.Combine(folder, "xmlconverter.log")))
			{
				return converter.From(path, version, out written);
			}
		}

		[Fact]
		public void Version16IniIsDetectedAndConvertedWithItsTransfersAndEmail()
		{
			string written;
			// Email, XmlFromDisk and PdfFromDisk sections plus the RequireMetadata and Ocr keys
			// are detected as version 1.6.0, as the log check at the end shows.
			Assert.True(Convert(Email + Xml + Pdf + "RequireMetadata=false\nOcr=true\n", null, out written));

			// With no file in the way, the output is mips.xml beside the ini.
			Assert.Equal(Path.Combine(folder, "mips.xml"), written);
			MipsXml mips = MipsXml.Load(written);
			Assert.Equal("MIPS errors", mips.EmailSettings.Subject);
			Assert.Equal("127.0.0.1", mips.EmailSettings.SmtpServer);
			FinvoiceXmlTransfer xml = (FinvoiceXmlTransfer)mips.Finvoices[0];
			// RalnolixUrl from the ini is compared with ServerUrl, and FinvoiceIdentifier is kept
			// as it was.
			Assert.Equal(new[] { "Finvoices", "/data/xml", "http://127.0.0.1/receive", "FI123" }, new[] { xml.Title, xml.Directory, xml.ServerUrl, xml.FinvoiceIdentifier });
			ScannedPdfTransfer pdf = (ScannedPdfTransfer)mips.Scanned[0];
			Assert.Equal(new Guid("6f9619ff-8b86-d011-b42d-00cf4fc964ff"), pdf.TransferKey);
			Assert.Equal("D2", pdf.DistrictInfo);
			Assert.Contains("Version determined as : 1.6.0", File.ReadAllText(Path.Combine(folder, "xmlconverter.log")));
		}

		[Fact]
		public void Version17IniConvertsFileCollectorsAndATakenNameGetsATicksSuffixBesideTheIni()
		{
			// Adding ProcessingSettings and FileCollectorTransfer sections to the same content
			// makes the converter take a different path from the 1.6.0 case.
			string ini = "[ProcessingSettings]\nArchivingDays=30\n" + Email + Xml + Pdf + "[FileCollectorTransfer]\nEnabled=true\nTitle=Collector\nDirectory=/data/in\nTargetFolder=/data/out\nSendMode=2\nUseMapping=true\nDriveletter=Z\n";
			// A file already named mips.xml makes the converter pick another name in the same
			// folder, mips_ followed by digits, and leave the existing file alone.
			File.WriteAllText(Path.Combine(folder, "mips.xml"), "taken");
			string written;
			Assert.True(Convert(ini, null, out written));

			Assert.Equal(folder, Path.GetDirectoryName(written));
			Assert.Matches(@"mips_\d+\.xml$", written);
			MipsXml mips = MipsXml.Load(written);
			FileCollectorTransfer collector = (FileCollectorTransfer)mips.FileCollectors[0];
			// SendMode=2 in the ini becomes SendModeType.SEND2.
			Assert.Equal(SendModeType.SEND2, collector.SendMode);
			Assert.Equal(new[] { "Collector", "/data/out", "Z" }, new[] { collector.Title, collector.TargetFolder, collector.Driveletter });
			Assert.True(collector.UseMapping);
			Assert.Single(mips.Finvoices);
			Assert.Single(mips.Scanned);
		}

		[Fact]
		public void IniWithoutVersionMarkersIsLoggedAndGivesFalse()
		{
			string written;
			// Email and XmlFromDisk alone are not enough to detect a version: From returns false,
			// sets the output path to an empty string and writes the reason to the log.
			Assert.False(Convert(Email + Xml, null, out written));
			Assert.Equal(string.Empty, written);
			Assert.Contains("Could not determine version", File.ReadAllText(Path.Combine(folder, "xmlconverter.log")));
		}
	}
}
