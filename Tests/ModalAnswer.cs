using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MapRotation.Tests
{
	/// <summary>
	/// Answers the modal windows (message boxes and dialogs) that open while an action runs:
	/// each newly opened form is handed to the answer, which may fill it in and returns the
	/// DialogResult that closes it. Titles of the forms seen are kept in Seen.
	/// </summary>
	internal sealed class ModalAnswer : IDisposable
	{
		readonly Timer timer = new Timer { Interval = 50 };
		readonly HashSet<Form> before;
		readonly Func<Form, DialogResult> answer;
		internal readonly List<Form> Seen = new List<Form>();

		internal ModalAnswer(Func<Form, DialogResult> answer)
		{
			this.answer = answer;
			before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (before.Contains(f) || Seen.Contains(f) || !f.Visible || !f.Modal) continue;
					Seen.Add(f);
					f.DialogResult = answer(f);
				}
			};
			timer.Start();
		}

		internal ModalAnswer(DialogResult result) : this(f => result) { }

		/// <summary>The message text of a message box seen (Mono keeps it in a private field).</summary>
		internal static string MessageText(Form f)
		{
			var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			return field?.GetValue(f) as string ?? f.Text;
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}
}
