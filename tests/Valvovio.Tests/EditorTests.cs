using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valvovio.Mips.Xml.Config;
using Valvovio.Mips.Xml.Config.Settings;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Editor;
using Valvovio.Mips.Xml.Editor.Lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valvovio.Tests
{
	/// <summary> The editor program's forms, started as Program.Main starts them (needs a display: Xvfb) </summary>
	public class EditorTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");

		public EditorTests()
		{
			MipsXml mips = new MipsXml();
			mips.Add(new FinvoiceXmlTransfer { Title = "xml one", Directory = "/in/xml", ServerUrl = "http://127.0.0.1/xml" });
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
			DataLayer.Instance.ResetData();
			EditorForm editor = new EditorForm(path);
			editor.Show();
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
				Assert.Equal(new[] { editor.tabPageXml, editor.tabPageFTPExport, editor.tabPageSettings },
					new[] { editor.tabControl1.TabPages[0], editor.tabControl1.TabPages[1], editor.tabControl1.TabPages[2] });
				Assert.Equal(3, editor.tabControl1.TabPages.Count);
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
				editor.txtXmlTitle.DataBindings["Text"].WriteValue();
				editor.txtEmailSubject.Text = "MIPS errors";
				Assert.Equal(new[] { Resources.msgfileSavedTitle }, Ui.Answer(DialogResult.OK, Ui.Item(editor, "mnuSaveToolStripMenuItem").PerformClick));
			}
			MipsXml saved = MipsXml.Load(file);
			Assert.Equal("renamed", ((FinvoiceXmlTransfer)saved.Finvoices[0]).Title);
			Assert.Equal("MIPS errors", saved.EmailSettings.Subject);
			Assert.Equal("secret", ((FtpExportTransfer)saved.Exports[0]).FtpPassword);
		}

		[Fact]
		public void AboutBoxShowsTheProductNameAndVersion()
		{
			using (AboutBox about = new AboutBox())
			{
				about.Show();
				Assert.Contains(about.Controls[0].Controls.Cast<Control>(), c => c.Text == "Mips Xml Editor");
				Assert.Contains(about.Controls[0].Controls.Cast<Control>(), c => c.Text.Contains(typeof(EditorForm).Assembly.GetName().Version.ToString()));
			}
		}
	}
}
