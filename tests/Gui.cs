using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Answers the program's modal dialogs (message boxes, sel_form, the splash) while it is alive,
// keeping what each one said, and closes the other forms that close_also picks.
sealed class Dialogs : IDisposable
{
	public readonly List<string> texts = new List<string>();
	public Func<Form, bool> close_also = form => false;
	public Action<string> said = text => { };
	readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };

	public Dialogs()
	{
		timer.Tick += delegate
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				if (form.Modal || close_also(form))
				{
					texts.Add(text_of(form));
					said(texts[texts.Count - 1]);
					form.Close();
				}
			}
		};
		timer.Start();
	}

	/// <summary>The caption and every text the dialog shows, a message box's message included.</summary>
	public static string text_of(Control control)
	{
		FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
		string text = control.Text + (message != null ? " " + message.GetValue(control) : "");
		foreach (Control child in control.Controls)
		{
			text += " " + text_of(child);
		}
		return text;
	}

	public void Dispose()
	{
		timer.Dispose();
	}
}

static class Gui
{
	/// <summary>Runs the message loop until the condition holds, for at most five seconds.</summary>
	public static bool wait_until(Func<bool> condition)
	{
		DateTime end = DateTime.Now.AddSeconds(5);
		while (!condition() && DateTime.Now < end)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return condition();
	}

	/// <summary>A field of the object or of its base classes, private ones included.</summary>
	public static T field<T>(object owner, string name)
	{
		for (Type type = owner.GetType(); ; type = type.BaseType)
		{
			FieldInfo info = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
			if (info != null)
				return (T)info.GetValue(owner);
		}
	}

	public static object call(object owner, string name, params object[] args)
	{
		return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
	}
}
