using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

public sealed class MouseWheelPanel : Panel
{
	public MouseWheelPanel()
	{
	}

	protected override void OnMouseWheel(MouseEventArgs e)
	{
		bool flag = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
		bool flag2 = Process.GetCurrentProcess().ProcessName == StringLookup.Get(1635227534);
		// At design time the wheel never scrolls.
		if (flag || flag2)
		{
			return;
		}
		MainForm7 form = this.FindForm() as MainForm7;
		// Wheel input is dropped unless the panel sits on a MainForm7 showing no preview.
		if (form != null && !form.IsPreviewVisible())
		{
			base.OnMouseWheel(e);
		}
	}
}
