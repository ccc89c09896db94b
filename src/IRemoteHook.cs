/// <summary>
/// What a second copy of the program asks of the running one over IPC (see Program.Main).
/// </summary>
internal interface IRemoteHook
{
	void RunRemoteAction();
}
