/*
 * Drives the editor's WinForms forms in-process. The constructor writes a MIPS XML file with two
 * Finvoice transfers, one scanned PDF, one FTP export and e-mail settings. Each test opens an
 * EditorForm on it through Open, sets controls or clicks tool strip items found by name, answers
 * the dialogs those clicks open, then checks the form's controls or loads the saved file with
 * MipsXml.Load. The assembly attribute turns off parallel runs, since DataLayer.Instance and the
 * thread's culture are shared by every test in the process.
 */
using System;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Valvovio.Mips.Xml.Config;
using Valvovio.Mips.Xml.Config.Settings;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Editor;
using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.SearchLogs;
using Valvovio.Mips.Xml.Editor.Settings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valvovio.Tests
{
	/// <summary> The editor program's forms, started as Program.Main starts them (needs a display: Xvfb) </summary>
	public class EditorTests : IDisposable
	{
		/// <summary>
		/// A random temp path for each test instance; Dispose removes it, but copies that a test
		/// writes beside it are deleted by that test.
		/// </summary>
		private readonly string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");

		public EditorTests()
		{
			MipsXml mips = new MipsXml();
			// Only the first Finvoice transfer has a directory, URL and Enabled, so the validation
			// tests below can tell the two apart.
			mips.Add(new FinvoiceXmlTransfer { Title = "xml one", Directory = "/in/xml", ServerUrl = "http://127.0.0.1/xml", Enabled = true });
			mips.Add(new FinvoiceXmlTransfer { Title = "xml two" });
			mips.Add(new ScannedPdfTransfer { Title = "pdf" });
			// The export password is set in plain text; MipsXmlTests shows it is stored encrypted
			// and read back as plain text.
			mips.Add(new FtpExportTransfer { Title = "export", FtpServer = "127.0.0.1", FtpPassword = "secret" });
			mips.EmailSettings = new EmailSettings { Sender = "mips@example.org", SmtpServer = "127.0.0.1" };
			mips.SaveAs(file);
		}

		public void Dispose()
		{
			File.Delete(file);
		}

		/// <summary> A new editor on the file; the data layer is reset first as File > Open does, since it loads once a process </summary>
		internal static EditorForm Open(string path)
		{
			// ResetData runs before the form is built, so the form loads this test's file and not
			// data left from an earlier test.
			Ui.Guard();
			DataLayer.Instance.ResetData();
			EditorForm editor = new EditorForm(path);
			editor.Show();
			// DoEvents handles the messages that Show queued, so the form has finished loading
			// before a test reads its controls.
			System.Windows.Forms.Application.DoEvents();
			return editor;
		}

		[Fact]
		public void StartedWithAFileShowsATabForEachNonEmptyListAndBindsItsTransfers()
		{
			using (EditorForm editor = Open(file))
			{
				Assert.StartsWith("Mips Xml Editor", editor.Text);
				Assert.Equal(file, editor.StatusPath);
				// The file has no FTP imports or file collectors, so only the three non-empty
				// transfer tabs and the settings tab appear, in that order.
				Assert.Equal(new[] { editor.tabPageXml, editor.tabPagePdf, editor.tabPageFTPExport, editor.tabPageSettings }, editor.tabControl1.TabPages.Cast<TabPage>());
				Assert.Equal("xml one", editor.txtXmlTitle.Text);
				Assert.Equal("secret", editor.txtExportFtpPass.Text);
				Assert.Equal("mips@example.org", editor.txtEmailSender.Text);
			}
		}

		[Fact]
		public void ValueChangedThroughABoundControlIsSavedToTheFile()
		{
			using (EditorForm editor = Open(file))
			{
				editor.txtXmlTitle.Text = "renamed";
				// WriteValue pushes the new title into the bound transfer straight away, since no
				// focus change happens here to carry it across.
				editor.txtXmlTitle.DataBindings["Text"].WriteValue();
				// The subject is set without WriteValue and still reaches the saved file, as the
				// check of the subject after the save shows.
				editor.txtEmailSubject.Text = "MIPS errors";
				// The save is answered OK, and the caption of the one message it shows must be the
				// file-saved title.
				Assert.Equal(Resources.msgfileSavedTitle, Ui.Answer(Ui.Item(editor, "mnuSaveToolStripMenuItem").PerformClick, DialogResult.OK).Single().Caption);
			}
			MipsXml saved = MipsXml.Load(file);
			Assert.Equal("renamed", ((FinvoiceXmlTransfer)saved.Finvoices[0]).Title);
			Assert.Equal("MIPS errors", saved.EmailSettings.Subject);
			// The untouched export password still comes back after the save, so saving through the
			// form keeps fields it did not edit.
			Assert.Equal("secret", ((FtpExportTransfer)saved.Exports[0]).FtpPassword);
		}

		[Fact]
		public void AboutBoxShowsTheProductNameAndVersion()
		{
			using (AboutBox about = new AboutBox())
			{
				about.Show();
				// The about box's first control holds its labels; one must show the product name
				// and another the editor assembly's version.
				Assert.Contains(about.Controls[0].Controls.Cast<Control>(), c => c.Text == "Mips Xml Editor");
				Assert.Contains(about.Controls[0].Controls.Cast<Control>(), c => c.Text.Contains(typeof(EditorForm).Assembly.GetName().Version.ToString()));
			}
		}
	

		/// <summary>
		/// Finds a tool strip item on the form by name, clicks it and returns it, so a dialog
		/// answer can wrap the click.
		/// </summary>
		private static ToolStripItem Click(EditorForm editor, string item)
		{
			ToolStripItem found = Ui.Item(editor, item);
			found.PerformClick();
			return found;
		}

		/// <summary>
		/// The binding source lists TransferBase items, and only their titles are compared.
		/// </summary>
		private static string[] Titles(BindingSource transfers)
		{
			return transfers.List.Cast<TransferBase>().Select(t => t.Title).ToArray();
		}

		[Fact]
		public void NewWritesAnEmptyFileWithOneTransferOfEachKindAndLoadsIt()
		{
			// File > New asks for a path, which is answered with this path beside the test file;
			// the editor writes the new file there and loads it.
			string created = file + ".new.xml";
			using (EditorForm editor = Open(file))
			{
				Ui.Answer(() => Click(editor, "mnuNewToolStripMenuItem"), created);
				Assert.Equal(created, editor.StatusPath);
				// Six tabs: one for each of the five transfer lists, which now each hold one
				// transfer, plus the settings tab.
				Assert.Equal(6, editor.tabControl1.TabPages.Count);
			}
			MipsXml mips = MipsXml.Load(created);
			// The new file is deleted before the checks, so a failed assertion does not leave it
			// behind.
			File.Delete(created);
			Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { mips.Finvoices.Count, mips.Scanned.Count, mips.Exports.Count, mips.Imports.Count, mips.FileCollectors.Count });
			Assert.NotNull(mips.EmailSettings);
		}

		[Fact]
		public void OpenLoadsTheChosenFileAndSaveAsWritesAndLoadsTheNewOne()
		{
			string copy = file + ".copy.xml";
			using (EditorForm editor = Open(file))
			{
				editor.txtEmailSubject.Text = "changed";
				editor.chbValidationIsDirectory.Checked = false;
				// Save As writes the edited subject and the cleared directory check to the copy,
				// and the editor then works on the copy.
				Ui.Answer(() => Click(editor, "mnuSaveAsToolStripMenuItem"), copy);
				Assert.Equal(copy, editor.StatusPath);
				Assert.Equal("changed", MipsXml.Load(copy).EmailSettings.Subject);
				Assert.False(MipsXml.Load(copy).ValidatorSettings.IsDirectoryRequired);
				Assert.False(editor.chbValidationIsDirectory.Checked);

				// Opening the original again shows its own values: its e-mail settings never had a
				// subject, so the subject box is empty, which shows the edit went only to the
				// copy.
				Ui.Answer(() => Click(editor, "mnuOpenToolStripMenuItem"), file);
				Assert.Equal(file, editor.StatusPath);
				Assert.Equal("xml one", editor.txtXmlTitle.Text);
				Assert.Equal(string.Empty, editor.txtEmailSubject.Text);
			}
			// The copy still holds both Finvoice transfers, even though it was written from the
			// form.
			Assert.Equal(new[] { "xml one", "xml two" }, MipsXml.Load(copy).Finvoices.Cast<TransferBase>().Select(t => t.Title));
			File.Delete(copy);
		}

		[Fact]
		public void TransfersAreMovedAddedAndDeletedAndClosingAsksToSaveTheChanges()
		{
			// No using here: the test ends by closing the form itself, and for a form shown with
			// Show, Close also disposes it.
			EditorForm editor = Open(file);
			editor.tabControl1.SelectedTab = editor.tabPageXml;
			// Cancelling the directory browser leaves the directory box as it was.
			Ui.Answer(editor.btnXmlDirectory.PerformClick, DialogResult.Cancel);
			Assert.Equal("/in/xml", editor.txtXmlDirectory.Text);
			Click(editor, "bindingNavigatorMoveNextItem");
			Assert.Equal("xml two", editor.txtXmlTitle.Text);

			Click(editor, "bindingNavigatorAddNewItem");
			// AddNew appends a third transfer and moves the position to it, index 2, so the title
			// edit below goes to the new one.
			Assert.Equal(3, editor.XmlTransferbindingSource.Count);
			Assert.Equal(2, editor.XmlTransferbindingSource.Position);
			editor.txtXmlTitle.Text = "added";
			editor.txtXmlTitle.DataBindings["Text"].WriteValue();

			Click(editor, "bindingNavigatorMoveFirstItem");
			// The delete on the first transfer, "xml one", asks for confirmation, and the answer
			// Yes removes it.
			Assert.Equal(Resources.ConfirmDeleteSettingTitle, Ui.Answer(() => Click(editor, "bindingNavigatorDeleteItem"), DialogResult.Yes).Single().Text);
			Assert.Equal(new[] { "xml two", "added" }, Titles(editor.XmlTransferbindingSource));
			// The status label now reports unsaved changes, which is what makes Close ask below.
			Assert.Equal(Resources.EditorFormStatusFileUnsaved, Ui.Item(editor, "toolStripStatusLabelChanges").Text);

			// Cancel in the save question keeps the form open; Yes then saves to the file and
			// closes the form.
			Assert.Equal(Resources.ConfirmSavefileTitle, Ui.Answer(editor.Close, DialogResult.Cancel).Single().Caption);
			Assert.True(editor.Visible);
			Ui.Answer(editor.Close, DialogResult.Yes);
			Assert.Equal(new[] { "xml two", "added" }, MipsXml.Load(file).Finvoices.Cast<TransferBase>().Select(t => t.Title));
		}

		[Fact]
		public void TransfersAreCopiedAndCutAndPastedWithinATab()
		{
			using (EditorForm editor = Open(file))
			{
				editor.tabControl1.SelectedTab = editor.tabPageXml;
				Click(editor, "copyToolStripButton");
				Click(editor, "pasteToolStripButton");
				// Pasting the copied first transfer gives a second "xml one" ahead of "xml two".
				Assert.Equal(new[] { "xml one", "xml one", "xml two" }, Titles(editor.XmlTransferbindingSource));

				Click(editor, "cutToolStripButton");
				Click(editor, "bindingNavigatorMoveFirstItem");
				Click(editor, "pasteToolStripButton");
				// The three titles are unchanged as a set, so the only way to get "xml two" first
				// is that the cut took "xml two" and the paste, with the first item selected, put
				// it in front.
				Assert.Equal(new[] { "xml two", "xml one", "xml one" }, Titles(editor.XmlTransferbindingSource));

				// what was copied on one tab is not pasted on another
				Click(editor, "copyToolStripButton");
				editor.tabControl1.SelectedTab = editor.tabPageFTPExport;
				// Pasting on the FTP export tab after copying on the Finvoice tab opens no dialog
				// and adds nothing.
				Assert.Empty(Ui.Answer(() => Click(editor, "pasteToolStripButton")));
				Assert.Single(editor.ExportTransferbindingSource);
				Click(editor, "copyToolStripButton");
				Click(editor, "pasteToolStripButton");
				// A copy made on the export tab pastes there as a second "export".
				Assert.Equal(new[] { "export", "export" }, Titles(editor.ExportTransferbindingSource));
			}
		}

		[Fact]
		public void SettingsTabIsSavedWithTheFile()
		{
			using (EditorForm editor = Open(file))
			{
				editor.tabControl1.SelectedTab = editor.tabPageSettings;
				editor.chbEmailEnabled.Checked = true;
				editor.txtEmailServer.Text = "smtp.example.org";
				editor.txtEmailNewAddress.Text = "first@example.org";
				editor.btnEmailAdd.PerformClick();
				editor.txtEmailNewAddress.Text = "second@example.org";
				editor.btnEmailAdd.PerformClick();
				editor.lstEmailReceivers.SelectedIndex = 0;
				editor.btnEmailRemove.PerformClick();
				editor.numericUpDownArchivingdays.Value = 90;
				editor.chbValidationIsDirectory.Checked = false;
				// The save message is answered OK, and the file is read back only after the form
				// is disposed.
				Ui.Answer(() => Click(editor, "mnuSaveToolStripMenuItem"), DialogResult.OK);
			}
			MipsXml mips = MipsXml.Load(file);
			Assert.True(mips.EmailSettings.Enabled);
			Assert.Equal("smtp.example.org", mips.EmailSettings.SmtpServer);
			// Receivers is compared as an object array, holding just the address that was added
			// second.
			Assert.Equal(new object[] { "second@example.org" }, mips.EmailSettings.Receivers.ToArray());
			Assert.Equal(90, mips.ProsessingSettings.ArchivingDays);
			Assert.False(mips.ValidatorSettings.IsDirectoryRequired);
		}

		[Fact]
		public void ValidateFileListsTheValidatorsFindings()
		{
			using (EditorForm editor = Open(file))
			{
				var log = Ui.Answer(() => Click(editor, "mnuValidateFileToolStripMenuItem"), DialogResult.OK).Single();
				// The first transfer's directory does not exist on the test machine, and the
				// disabled second transfer is listed with enabled=False.
				Assert.Contains("[1/2] Directory doesn´t exist : '/in/xml'", log.Text);
				Assert.Contains("Title : 'xml two', enabled=False", log.Text);
			}
		}

		[Fact]
		public void FieldValidationRefusesBadDirectoryUrlGuidAndEmail()
		{
			using (EditorForm editor = Open(file))
			{
				// Field validation is switched on first, so ValidateChildren checks the bad
				// directory, URL, GUID and e-mail address.
				Click(editor, "mnuValidateToolStripMenuItem");
				editor.txtXmlDirectory.Text = "/no/such/directory";
				editor.txtXmlUrl.Text = "not an url";
				editor.txtPdfGuid.Text = "not a guid";
				editor.lstEmailReceivers.Items.Add("not an e-mail");
				// Up to four messages are answered OK; Distinct allows a message to be shown more
				// than once, and both lists are sorted so the order in which controls validate
				// does not matter.
				var refused = Ui.Answer(() => editor.ValidateChildren(), DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.OK);
				Assert.Equal(new[] { Resources.msgNotValidEmail, Resources.ValidateMsgDirsUncs, Resources.ValidateMsgGuid, Resources.ValidateMsgUrlExample }.OrderBy(text => text),
					refused.Select(shown => shown.Text).Distinct().OrderBy(text => text));
			}
		}

		[Fact]
		public void ConfigDefaultsFillTheUrlAndTitle()
		{
			using (EditorForm editor = Open(file))
			{
				editor.tabControl1.SelectedTab = editor.tabPageXml;
				// Defaults apply to the selected tab only, filling the Finvoice transfer's URL and
				// title.
				Click(editor, "mnuDefaultTextToolStripMenuItem");
				Assert.Equal("https://127.0.0.1/ralnolix/receive", editor.txtXmlUrl.Text);
				Assert.Equal("Finvoice XML invoices", editor.txtXmlTitle.Text);
			}
		}

		[Fact]
		public void SearchListsTheHitsOfTheTabAndMovesToThePickedOne()
		{
			using (EditorForm editor = Open(file))
			{
				editor.tabControl1.SelectedTab = editor.tabPageXml;
				ToolStripComboBox search = (ToolStripComboBox)Ui.Item(editor, "toolStripComboBoxSearch");
				search.Text = "two";
				Click(editor, "toolStripLabelSearch");
				// Only "xml two" contains "two", so there is one hit; selecting it moves the form
				// to that transfer.
				Assert.Single(search.Items);
				search.SelectedIndex = 0;
				Assert.Equal("xml two", editor.txtXmlTitle.Text);
				Click(editor, "toolStripLabelClear");
				Assert.Empty(search.Items);
			}
		}
	

		[Fact]
		public void CultureComesFromTheAppConfigAndOnlyFinnishAndEnglishAreTaken()
		{
			// Setting the invariant culture first means that the en-US found afterwards must come
			// from opening the editor.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Open(file).Dispose();
			Assert.Equal("en-US", Thread.CurrentThread.CurrentCulture.Name);

			CultureLocalization localization = new CultureLocalization();
			localization.ChangeCulture("fi-FI");
			Assert.Equal("fi-FI", Thread.CurrentThread.CurrentUICulture.Name);
			// sv-SE is not taken, so the culture stays fi-FI; the last call sets en-US again so
			// later tests do not run in Finnish.
			localization.ChangeCulture("sv-SE");
			Assert.Equal("fi-FI", Thread.CurrentThread.CurrentCulture.Name);
			localization.ChangeCulture("en-US");
		}

		[Fact]
		public void SearchLogFilesFindsTheMatchesOfTheAllowedFilesAndSavesThem()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(folder, "old"));
			// mips.log matches on rows 2 and 4 in any letter case, with the empty row 3 still
			// counted; old/mips.txt matches on row 1; data.xml does not fit the "*.log *.txt"
			// filter.
			File.WriteAllText(Path.Combine(folder, "mips.log"), "started\nERROR one\n\nerror two\n");
			File.WriteAllText(Path.Combine(folder, "old", "mips.txt"), "Error three\n");
			File.WriteAllText(Path.Combine(folder, "data.xml"), "error in xml\n");
			string results = Path.Combine(folder, "results.csv");
			using (SearchLogfileForm form = new SearchLogfileForm("*.log *.txt"))
			{
				form.Show();
				Ui.Item(form, "toolStripStatusLabelDirectory").Text = folder; // what Directory... returns
				Ui.Control<TextBox>(form, "txtSearchword").Text = "error";
				Ui.Control<Button>(form, "btnSearch").PerformClick();

				ComboBox statistics = Ui.Control<ComboBox>(form, "cmbStatistics");
				// Two entries, one for each allowed file with a hit, which also shows that the
				// subfolder was searched.
				Assert.Equal(2, statistics.Items.Count);
				statistics.SelectedIndex = statistics.Items.Cast<object>().ToList().FindIndex(item => item.ToString().Contains("mips.log"));
				Assert.Contains("(  2x)", statistics.Text);
				Assert.Equal(new[] { "r:2 ERROR one", "r:4 error two" }, Ui.Control<ListBox>(form, "listBox1").Items.Cast<object>().Select(row => row.ToString()));

				// The saved results hold the hits from both files, not only those of the file
				// picked in the list, and nothing from the XML file.
				Ui.Answer(() => Ui.Item(form, "saveAsFileToolStripMenuItem").PerformClick(), results);
			}
			string saved = File.ReadAllText(results);
			// The results are read before the folder is deleted, because results.csv lies inside
			// it.
			Directory.Delete(folder, true);
			Assert.Contains("\tr:1 Error three", saved);
			Assert.Contains("\tr:4 error two", saved);
			Assert.DoesNotContain("error in xml", saved);
		}
	}
}
