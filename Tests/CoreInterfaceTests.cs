/*
 * Runs each job through CoreInterface against the server at PAN_SERVER: loading the login page,
 * listing, extracting an archive as a task, and the licence checks. The expected values, such as a
 * listed file, refused registration and a matching clock, depend on that server's replies.
 */
using System;
using System.Threading;
using BDUnRar;
using CefSharp.WinForms;
using Model;
using Xunit;

/// <summary>
/// Each job through CoreInterface, against stubs/netdisk.py.
/// </summary>
public class CoreInterfaceTests
{
	[Fact]
	public void LoginShowsHomeAndDisposedControlGetsNoCall()
	{
		var wb = new ChromiumWebBrowser();
		CoreInterface.ExecuteCheckLogin(wb);
		Assert.Equal(Environment.GetEnvironmentVariable("PAN_SERVER") + "/disk/home", wb.Text);
		var calls = 0;
		// The first call runs on the test thread. After Dispose, a call made from another thread
		// is expected not to run, so calls stays at 1.
		wb.InvokeOnUiThreadIfRequired(() => calls++);
		wb.Dispose();
		var thread = new Thread(() => wb.InvokeOnUiThreadIfRequired(() => calls++));
		thread.Start();
		thread.Join();
		Assert.Equal(1, calls);
	}

	[Fact]
	public void ExtractsArchiveAsTaskAndListsIt()
	{
		// Without a cookie, the listing is expected to come back null.
		Assert.Null(CoreInterface.GetFiles(null, "/"));
		Assert.Equal("success", Extract("/data.zip").status);
		var file = CoreInterface.GetFiles("c", "/out")[0];
		Assert.Equal("/out/TaskInfo.cs", file.path);
		Assert.Equal(0, file.isdir);
		Assert.Equal("failed", Extract("/none.zip").status);
	}

	[Fact]
	public void LicenceIsRefusedButClockMatches()
	{
		Assert.Matches("^[0-9A-F]{16}$", CoreInterface.GetRegCode());
		Assert.False(CoreInterface.Reg("code"));
		Assert.False(CoreInterface.IsReg());
		Assert.True(CoreInterface.IsTimeOut());
		Assert.True(CoreInterface.DateTimeIsMatch());
	}

	static TaskInfo Extract(string path)
	{
		// The task id returned by the unrar call is passed unchanged into the query.
		var id = CoreInterface.ExecuteUnRar(new UnRarInfo { cookie = "c", path = path, topath = "/out" });
		return CoreInterface.TaskQuery(new QueryInfo { cookie = "c", taskid = id });
	}
}
