using System;
using System.Diagnostics;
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
			return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
		}

		/// <summary>
		/// Runs the action while the next modal dialog of type T is open, then closes it with the
		/// given result; returns after open() has returned.
		/// </summary>
		public static void WithDialog<T>(Action open, Action<T> act, DialogResult result) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					T dialog = form as T;
					if (dialog != null && dialog.Visible)
					{
						timer.Stop();
						if (act != null)
							act(dialog);
						dialog.DialogResult = result;
						return;
					}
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
		}
	}
}
