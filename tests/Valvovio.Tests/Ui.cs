using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Valvovio.Tests
{
	/// <summary> Drives forms as a person does: menu items by name, and answers to the modal dialogs that an action opens </summary>
	internal static class Ui
	{
		public static ToolStripItem Item(Control form, string name)
		{
			return form.Controls.OfType<ToolStrip>().SelectMany(strip => All(strip.Items)).Single(item => item.Name == name);
		}

		private static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
			{
				yield return item;
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				if (dropDown != null)
				{
					foreach (ToolStripItem child in All(dropDown.DropDownItems))
					{
						yield return child;
					}
				}
			}
		}

		/// <summary> Runs the action, answering each modal form it opens with the result; returns the captions of those forms </summary>
		public static List<string> Answer(DialogResult result, Action action)
		{
			List<string> captions = new List<string>();
			using (Timer timer = new Timer { Interval = 200 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					{
						captions.Add(form.Text);
						form.DialogResult = result;
					}
				};
				timer.Start();
				action();
			}
			return captions;
		}
	}
}
