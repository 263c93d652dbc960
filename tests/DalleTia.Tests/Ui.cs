using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalleTia.Tests
{
	/// <summary>Drives the programs' forms in the test's own thread.</summary>
	static class Ui
	{
		/// <summary>Pumps the message queue until the condition holds; false after the timeout.</summary>
		public static bool Until(Func<bool> condition, int milliseconds = 10000)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.ElapsedMilliseconds > milliseconds)
					return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return true;
		}

		public static void Pump(int milliseconds = 200)
		{
			Until(() => false, milliseconds);
		}

		/// <summary>A private field of the form, such as a control the designer made.</summary>
		public static T Get<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new ArgumentException(name);
		}

		public static object Call(object owner, string name, params object[] args)
		{
			foreach (MethodInfo method in owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
			{
				if (method.Name == name && method.GetParameters().Length == args.Length)
					return method.Invoke(owner, args);
			}
			throw new ArgumentException(name);
		}

		/// <summary>Makes and shows a program's main form, as its Program.cs does.</summary>
		public static T Start<T>() where T : Form, new()
		{
			T form = new T();
			form.Show();
			Pump(100);
			return form;
		}

		/// <summary>Closes the form, which keeps its settings, and starts it again.</summary>
		public static T Restart<T>(T form) where T : Form, new()
		{
			form.Close();
			Assert.True(form.IsDisposed);
			return Start<T>();
		}

		/// <summary>What the action writes to Trace.</summary>
		public static string Traced(Action action)
		{
			StringListener listener = new StringListener();
			Trace.Listeners.Add(listener);
			try
			{
				action();
			}
			finally
			{
				Trace.Listeners.Remove(listener);
			}
			return listener.Text;
		}

		/// <summary>
		/// Runs open(), which shows modal dialogs, and answers them in order: each step waits
		/// until the newest open form is of its type, then acts on it (after the current event).
		/// Message boxes are steps too (type name MessageBoxForm); each message's text is added
		/// to messages.
		/// </summary>
		public static void Script(Action open, params Step[] steps)
		{
			Queue<Step> queue = new Queue<Step>(steps);
			Stopwatch watch = Stopwatch.StartNew();
			List<Form> before = Application.OpenForms.Cast<Form>().ToList();
			Timer timer = new Timer();
			timer.Interval = 150;
			timer.Tick += delegate
			{
				Form top = null;
				foreach (Form form in Application.OpenForms)
				{
					if (form.Visible)
						top = form;
				}
				if (watch.ElapsedMilliseconds > 20000 && top != null && !before.Contains(top))
				{
					// A dialog no step answers: close it, so the test fails instead of hanging.
					top.DialogResult = DialogResult.Cancel;
					top.Close();
				}
				else if (queue.Count > 0 && top != null && queue.Peek().Matches(top))
				{
					Step step = queue.Dequeue();
					top.BeginInvoke(new MethodInvoker(() => step.Act(top)));
				}
			};
			timer.Start();
			try
			{
				open();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			Assert.Empty(queue);
		}

		public class Step
		{
			public Func<Form, bool> Matches;
			public Action<Form> Act;
		}

		public static Step On<T>(Action<T> act) where T : Form
		{
			return new Step { Matches = f => f is T, Act = f => act((T)f) };
		}

		/// <summary>Answers a message box, keeping its text.</summary>
		public static Step Answer(DialogResult result, List<string> messages = null)
		{
			return new Step
			{
				Matches = f => f.GetType().Name == "MessageBoxForm",
				Act = f =>
				{
					if (messages != null)
						messages.Add(Get<string>(f, "msgbox_text"));
					f.DialogResult = result;
				}
			};
		}

		public static void Click(Form form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}
	}
}
