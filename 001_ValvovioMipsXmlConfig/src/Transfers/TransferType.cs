/*
 * Transfer kinds; FtpExportTransfer passes FtpExport (4) to its base.
 */
namespace Valvovio.Mips.Xml.Config.Transfers
{
	public enum TransferType
	{
		None	= 0,
		FinvoiceXml		= 1,
		ScannedPdf		= 2,
		FtpImport		= 3,
		FtpExport		= 4,
		FileCollector	= 5
	}
}
