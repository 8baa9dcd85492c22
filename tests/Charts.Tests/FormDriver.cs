using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Charts.Tests
{
	/// <summary>Drives a modal dialog the way a person would: once it shows, acts on it from inside its message loop.</summary>
	static class FormDriver
	{
		public static void WhenShown<T>(Action<T> act) where T : Form
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				timer.Stop();
				timer.Dispose();
				act(form);
			};
			timer.Start();
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}
	}
}
