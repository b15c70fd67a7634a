using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Valvovio.Tests
{
	/// <summary> Drives forms as a person does: items and controls by name, and answers to the modal dialogs that an action opens </summary>
	internal static class Ui
	{
		private static Timer guard;

		/// <summary> Closes a modal form that nothing answers within ten seconds, so that a test fails instead of waiting forever </summary>
		public static void Guard()
		{
			if (guard == null)
			{
				Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
				guard = new Timer { Interval = 1000 };
				guard.Tick += (sender, e) =>
				{
					foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					{
						if (!seen.ContainsKey(form))
						{
							seen[form] = DateTime.Now;
						}
						else if (DateTime.Now - seen[form] > TimeSpan.FromSeconds(10))
						{
							form.DialogResult = DialogResult.Cancel;
						}
					}
				};
				guard.Start();
			}
		}

		public static ToolStripItem Item(Control form, string name)
		{
			return form.Controls.OfType<ToolStrip>().SelectMany(strip => All(strip.Items)).Single(item => item.Name == name);
		}

		public static T Control<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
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

		private static IEnumerable<Control> Descendants(Control control)
		{
			foreach (Control child in control.Controls)
			{
				yield return child;
				foreach (Control grandChild in Descendants(child))
				{
					yield return grandChild;
				}
			}
		}

		/// <summary>
		/// Runs the action and answers each modal form it opens, in turn, with the next answer: a DialogResult,
		/// or for a file dialog the path to choose (Cancel once the answers run out). Returns the caption of each
		/// form with its message (a message box) or the text of its controls.
		/// </summary>
		public static List<(string Caption, string Text)> Answer(Action action, params object[] answers)
		{
			List<(string Caption, string Text)> shown = new List<(string, string)>();
			HashSet<Form> answered = new HashSet<Form>();
			Queue<object> queue = new Queue<object>(answers);
			using (Timer timer = new Timer { Interval = 200 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
					{
						FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						shown.Add((form.Text, message != null ? (string)message.GetValue(form) : string.Join("\n", Descendants(form).Select(c => c.Text))));
						object answer = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
						string path = answer as string;
						if (path != null)
						{
							Descendants(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
							((Button)form.AcceptButton).PerformClick();
						}
						else
						{
							form.DialogResult = (DialogResult)answer;
						}
					}
				};
				timer.Start();
				action();
			}
			return shown;
		}
	}
}
