using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GeneratorKontBankowych.Tests
{
	/// <summary>Reaches the forms' controls and handlers, and answers the modal windows they open.</summary>
	public static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		
		public static T Get<T>(object target, string name)
		{
			// Base types are walked because GetField does not return a base class's private
			// fields.
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, All);
				if (field != null)
					return (T)field.GetValue(target);
			}
			return (T)target.GetType().GetProperty(name, All).GetValue(target);
		}
		
		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, All).Invoke(target, args);
		}
		
		/// <summary>Runs the action; each modal window it opens goes to the next step, which must close it.
		/// Returns each window's caption and, for a message box, its text.</summary>
		public static List<string> Answer(Action action, params Action<Form>[] steps)
		{
			List<string> shown = new List<string>();
			Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
			HashSet<Form> handled = new HashSet<Form>();
			Exception failed = null;
			// This Forms timer ticks on the UI thread, so it fires only while a modal loop inside
			// the action pumps messages.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					// The last unhandled modal window is the most recently opened one; the handled
					// set keeps a window that is still closing from taking a second step.
					Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !handled.Contains(f));
					// With no steps left, the window stays open and later ticks keep looking.
					if (form == null || queue.Count == 0)
						return;
					handled.Add(form);
					FieldInfo text = form.GetType().GetField("msgbox_text", All);
					shown.Add(form.Text + (text != null ? ": " + text.GetValue(form) : ""));
					try
					{
						queue.Dequeue()(form);
					}
					catch (Exception e)
					{
						// A failed step still closes its window, so that the test ends
						failed = failed ?? e;
						form.DialogResult = DialogResult.Cancel;
					}
				};
				timer.Start();
				action();
			}
			// Only the first failure is rethrown, after the action returns.
			if (failed != null)
				throw new Exception("A step failed: " + failed.Message, failed);
			return shown;
		}
		
		/// <summary>A step that answers a message box, or closes a form, with the result.</summary>
		public static Action<Form> Reply(DialogResult result)
		{
			return form => form.DialogResult = result;
		}
	}
}
