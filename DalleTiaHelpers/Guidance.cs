/*
 * Runs guided tours over a form. StartGuidance opens one GuidanceForm beside the form that lists
 * the scenarios, and each Next walks the picked scenario scene by scene. For each scene, the
 * window finds the named control or tool strip item and shows the current value of an optional
 * property. It then moves to the target's lower right corner and either enables Next or hooks the
 * named event through reflection, letting that event advance the tour. The hooked handler is
 * removed before each new scene and when the window closes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DalleTia.Guidance
{
	/// <summary>
	/// One step of a guided tour: its title and text, shown beside the named control (a control
	/// or tool strip item of the form; null for none), with the current value of the named
	/// property. Every caller passes no container: the whole form is searched. The tour moves on when the control raises the named event, or on Next when no
	/// event is named and the scene has a next one.
	/// </summary>
	public class Scene
	{
		public Scene(string title, string text, string controlName, string containerName, string propertyName, bool hasNext, string eventName)
		{
			Title = title;
			Text = text;
			ControlName = controlName;
			PropertyName = propertyName;
			HasNext = hasNext;
			EventName = eventName;
		}

		public string Title { get; private set; }
		public string Text { get; private set; }
		public string ControlName { get; private set; }
		public string PropertyName { get; private set; }
		public bool HasNext { get; private set; }
		public string EventName { get; private set; }
	}

	public class Scenario
	{
		public Scenario(string title, string text, Scene[] scenes)
		{
			Title = title;
			Scenes = scenes;
		}

		public string Title { get; private set; }
		public Scene[] Scenes { get; private set; }

		/// <summary>
		/// The list box shows each scenario by this title.
		/// </summary>
		public override string ToString()
		{
			return Title;
		}
	}

	public class ScenarioCollection : Collection<Scenario>
	{
	}

	/// <summary>
	/// Runs guided tours on a form: StartGuidance opens a window that lists the scenarios of
	/// GuidanceData, then walks through the picked one scene by scene.
	/// </summary>
	public class GuidanceExecutor : Component
	{
		private GuidanceForm fWindow;

		/// <summary>
		/// Joining the container ties this component's disposal to it, so disposing the container
		/// closes any open guidance window.
		/// </summary>
		public GuidanceExecutor(IContainer container)
		{
			container.Add(this);
		}

		public ScenarioCollection GuidanceData { get; set; }

		public void StartGuidance(Form form)
		{
			// With no scenarios there is nothing to list; GuidanceForm sets SelectedIndex 0, which
			// needs at least one item.
			if (GuidanceData == null || GuidanceData.Count == 0)
				return;
			// Only one guidance window is open at a time; closing the old one also unhooks its
			// event.
			if (fWindow != null && !fWindow.IsDisposed)
				fWindow.Close();
			fWindow = new GuidanceForm(form, GuidanceData);
			// Shown modeless and owned by the form, so it stays above that form.
			fWindow.Show(form);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && fWindow != null && !fWindow.IsDisposed)
				fWindow.Close();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The guidance window: first the scenario list, then one scene at a time.
	/// </summary>
	class GuidanceForm : Form
	{
		private readonly Form fTarget;
		private readonly ScenarioCollection fScenarios;
		private readonly ListBox lstScenarios = new ListBox();
		private readonly Label lbTitle = new Label();
		private readonly Label lbText = new Label();
		private readonly Button btNext = new Button();
		private readonly Button btClose = new Button();
		private Scenario fScenario;
		/// <summary>
		/// Starts at -1 so the first Next shows scene 0.
		/// </summary>
		private int fSceneIndex = -1;
		/// <summary>
		/// The hooked object, event and handler are set together, so Unhook can remove exactly that
		/// handler.
		/// </summary>
		private object fHooked;
		private EventInfo fHookedEvent;
		private Delegate fHandler;

		public GuidanceForm(Form target, ScenarioCollection scenarios)
		{
			fTarget = target;
			fScenarios = scenarios;

			Text = "ガイダンス";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			ClientSize = new Size(300, 180);

			lbTitle.Name = "lbTitle";
			lbTitle.Font = new Font(Font, FontStyle.Bold);
			lbTitle.SetBounds(8, 8, 284, 20);
			lbText.Name = "lbText";
			lbText.SetBounds(8, 32, 284, 100);
			lstScenarios.Name = "lstScenarios";
			lstScenarios.SetBounds(8, 32, 284, 100);
			foreach (Scenario scenario in scenarios)
				lstScenarios.Items.Add(scenario);
			lstScenarios.SelectedIndex = 0;
			btNext.Name = "btNext";
			btNext.SetBounds(136, 144, 75, 25);
			btNext.Click += delegate { Next(); };
			btClose.Name = "btClose";
			btClose.Text = "閉じる";
			btClose.SetBounds(217, 144, 75, 25);
			btClose.Click += delegate { Close(); };
			Controls.AddRange(new Control[] { lbTitle, lbText, lstScenarios, btNext, btClose });

			lbTitle.Text = "ガイダンスを選択してください";
			lbText.Visible = false;
			btNext.Text = "開始";
			// Starts at the target form's top right corner, in screen coordinates.
			Location = new Point(target.Right, target.Top);
		}

		void Next()
		{
			// The first call picks the selected scenario and swaps the list for the scene text;
			// later calls only advance.
			if (fScenario == null)
			{
				fScenario = (Scenario)lstScenarios.SelectedItem;
				lstScenarios.Visible = false;
				lbText.Visible = true;
				btNext.Text = "次へ";
			}
			ShowScene(fSceneIndex + 1);
		}

		void ShowScene(int index)
		{
			// Unhooks first, so the previous scene's event can't advance this one.
			Unhook();
			// Past the last scene the window keeps the last scene's text, and no event stays
			// hooked.
			if (index >= fScenario.Scenes.Length)
				return;
			fSceneIndex = index;
			Scene scene = fScenario.Scenes[index];
			lbTitle.Text = scene.Title;
			lbText.Text = scene.Text;

			object control = FindTarget(scene);
			if (control != null && scene.PropertyName != null)
			{
				PropertyInfo property = control.GetType().GetProperty(scene.PropertyName);
				if (property != null)
					lbText.Text += Environment.NewLine + Environment.NewLine + "(" + property.GetValue(control, null) + ")";
			}
			Rectangle bounds = ScreenBounds(control);
			// With no target found, the window stays where it is.
			if (!bounds.IsEmpty)
				Location = new Point(bounds.Right, bounds.Bottom);

			// Next is enabled only for scenes that advance by button; a scene with an event waits
			// for the control.
			btNext.Enabled = scene.HasNext && scene.EventName == null;
			if (control != null && scene.EventName != null)
			{
				fHookedEvent = control.GetType().GetEvent(scene.EventName);
				if (fHookedEvent != null)
				{
					fHooked = control;
					// CreateDelegate binds the (object, EventArgs) method to the event's handler
					// type, which also fits handlers whose argument type derives from EventArgs.
					fHandler = Delegate.CreateDelegate(fHookedEvent.EventHandlerType, this, typeof(GuidanceForm).GetMethod("OnTargetEvent", BindingFlags.NonPublic | BindingFlags.Instance));
					fHookedEvent.AddEventHandler(control, fHandler);
				}
			}
		}

		void OnTargetEvent(object sender, EventArgs e)
		{
			// BeginInvoke lets the control finish raising its event before ShowScene unhooks the
			// handler and moves on.
			BeginInvoke(new MethodInvoker(delegate { ShowScene(fSceneIndex + 1); }));
		}

		void Unhook()
		{
			if (fHooked != null)
				fHookedEvent.RemoveEventHandler(fHooked, fHandler);
			fHooked = null;
		}

		object FindTarget(Scene scene)
		{
			if (scene.ControlName == null)
				return null;
			// Searches every nested control by Name; tool strip items aren't controls, so FindItem
			// is the fallback.
			Control[] found = fTarget.Controls.Find(scene.ControlName, true);
			if (found.Length > 0)
				return found[0];
			return FindItem(fTarget, scene.ControlName);
		}

		/// <summary>
		/// Depth first: at each level a tool strip's items, including their drop-downs, are
		/// searched before that control's children.
		/// </summary>
		static ToolStripItem FindItem(Control parent, string name)
		{
			foreach (Control control in parent.Controls)
			{
				ToolStrip strip = control as ToolStrip;
				if (strip != null)
				{
					ToolStripItem[] items = strip.Items.Find(name, true);
					if (items.Length > 0)
						return items[0];
				}
				ToolStripItem item = FindItem(control, name);
				if (item != null)
					return item;
			}
			return null;
		}

		static Rectangle ScreenBounds(object target)
		{
			Control control = target as Control;
			if (control != null)
				return control.RectangleToScreen(control.ClientRectangle);
			ToolStripItem item = target as ToolStripItem;
			// Item bounds are relative to the owning strip; an item with no owner gives Empty.
			if (item != null && item.Owner != null)
				return item.Owner.RectangleToScreen(item.Bounds);
			return Rectangle.Empty;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Removes the handler so the control's later events can't reach this closed form.
			Unhook();
			base.OnFormClosed(e);
		}
	}
}
