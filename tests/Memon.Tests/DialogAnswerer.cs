using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share one settings file and one Windows Forms message loop: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Memon.Tests
{
	/// <summary>
	/// Answers the modal dialogs a test's own calls open, so that no test waits on a dialog:
	/// every form other than the main form is handed to the answer (default: closed) on a timer tick.
	/// </summary>
	public sealed class DialogAnswerer : IDisposable
	{
		private readonly Timer timer = new Timer();
		private readonly Form mainForm;
		private readonly Action<Form> answer;
		public readonly List<string> Seen = new List<string>();

		public DialogAnswerer(Form mainForm, Action<Form> answer = null)
		{
			this.mainForm = mainForm;
			this.answer = answer ?? (f => f.Close());
			timer.Interval = 100;
			timer.Tick += Tick;
			timer.Start();
		}

		private void Tick(object sender, EventArgs e)
		{
			// Forms are collected first because answering one can close it, which would change
			// Application.OpenForms while the foreach walks it.
			List<Form> open = new List<Form>();
			foreach (Form f in Application.OpenForms)
			{
				// Only visible modal forms are answered. The main form and modeless forms stay
				// open.
				if (f != mainForm && f.Visible && f.Modal) open.Add(f);
			}
			foreach (Form f in open)
			{
				Seen.Add(f.GetType().Name + ":" + f.Text);
				answer(f);
			}
		}

		public void Dispose()
		{
			timer.Dispose();
		}

		public static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>
		/// Runs MainForm's handler for the menu / tool bar item named item, as a click on it does.
		/// </summary>
		public static void Handle(Form form, string item, string handler = "ToolStripHandler")
		{
			Call(form, handler, Field(form, item), EventArgs.Empty);
			// Lets the messages the handler queued run before the caller asserts.
			Application.DoEvents();
		}

		public static object Call(object o, string name, params object[] args)
		{
			foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
			{
				// Matches on name and argument count only, so the first overload found with that
				// count is called.
				if (m.Name == name && m.GetParameters().Length == args.Length) return m.Invoke(o, args);
			}
			throw new MissingMethodException(name);
		}
	}
}
