/*
 * Runs an action on the control's thread, through a blocking Invoke when it is called from another
 * thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;

public static class ControlExtensions
{
    public static void InvokeOnUiThreadIfRequired(this Control control, Action action)
	{
		try
		{
			if (!control.IsDisposed)
			{
				if (control.InvokeRequired)
				{
					control.Invoke(action);
				}
				else
				{
					action();
				}
			}
			else
			{
				// If the control is disposed, the calling thread is aborted and the action never
				// runs.
				Thread.CurrentThread.Abort();
			}
		}
        catch (Exception)
        { throw; }
	}
}
