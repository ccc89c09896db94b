internal sealed partial class MachineInfo
{
	private sealed partial class StringResultHolder
	{
		/// <summary>The machine key: the main board's and the processor's WMI data, joined.</summary>
		internal void cvt()
		{
			this.Value = MachineInfo.CombineText(MachineInfo.GetBoardInfo(), MachineInfo.GetProcessorInfo());
		}
	}

	private sealed partial class TwoStringResultHolder
	{
		/// <summary>The key pair: the hardware id, then the processor's WMI data.</summary>
		internal void cvw()
		{
			this.First = MachineInfo.GetHardwareId();
			this.Second = MachineInfo.GetProcessorInfo();
		}
	}
}
