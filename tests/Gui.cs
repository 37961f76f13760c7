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

// Base of the GUI tests: answers every modal dialog and closes the forms left open.
public abstract class GuiTest : IDisposable
{
	internal readonly Dialogs dialogs = new Dialogs();

	public void Dispose()
	{
		foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
		{
			form.Close();
		}
		dialogs.Dispose();
	}
}

// The main window on a CUB board on the stand-in.
static class Window
{
	/// <summary>Shows the main window on these stations and presses Start (own SA 0, width 2).</summary>
	public static assist_cu_v1.mky43_set_1 started(uint lang, params string[] stations)
	{
		MKY_43_CTRL.gui_lang = lang;
		Device.stations(stations);
		assist_cu_v1.mky43_set_1 main = new assist_cu_v1.mky43_set_1(Device.open("CUB"), 0);
		main.Show();
		button(main, 0).PerformClick();
		Gui.wait_until(() => main.MFR_reg != 0);
		return main;
	}

	/// <summary>Start, Start GMM, Stop, Help, Version.</summary>
	public static Button button(Form main, int index)
	{
		return main.Controls.OfType<Button>().ElementAt(index);
	}

	public static MKY_43_CTRL board(Form main)
	{
		return Gui.field<MKY_43_CTRL>(main, "mky_43_ctrl_obj");
	}

	public static Form form(Form main, int sa)
	{
		return Gui.field<Form[]>(main, "brd_form")[sa];
	}

	/// <summary>Runs the main window's timer until it has read the network once more.</summary>
	public static void tick(Form main)
	{
		System.Windows.Forms.Timer timer = Gui.field<System.Windows.Forms.Timer>(main, "timer1");
		Gui.call(main, "timer1_Tick", timer, EventArgs.Empty);
	}
}
