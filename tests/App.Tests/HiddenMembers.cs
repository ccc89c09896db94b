using System;
using System.Reflection;
using System.Windows.Forms;

namespace App.Tests
{
	/// <summary>The tests' way into a window's non-public members, shared by the test classes.</summary>
	internal static class HiddenMembers
	{
		internal const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

		internal static object Call(object target, string name, params object[] args)
		{
			return target.GetType().GetMethod(name, Hidden).Invoke(target, args);
		}

		internal static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, Hidden).GetValue(target);
		}

		internal static void SetField(object target, string name, object value)
		{
			target.GetType().GetField(name, Hidden).SetValue(target, value);
		}

		/// <summary>Raises a control's event the way WinForms does, through its On... method.</summary>
		internal static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, Hidden).Invoke(control, new object[] { e });
		}
	}
}
