/*
 * Sends netdisk requests (listing, unrar, task query) to the server named by PAN_SERVER and
 * licence requests to the server named by LICENSE_SERVER. All of these go through Post, which
 * JSON-serializes a body, sets the cookie header and returns the reply text. Listing and
 * task-query replies are deserialized into model types. Licence replies count as success only when
 * the text is exactly "true", and they identify the machine by GetRegCode.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using CefSharp.WinForms;
using Model;
using Newtonsoft.Json;

namespace BDUnRar
{
	/// <summary>
	/// Data access core: netdisk calls to PAN_SERVER, licence calls to LICENSE_SERVER.
	/// </summary>
	public class DalCore
	{
		readonly string Pan = Environment.GetEnvironmentVariable("PAN_SERVER");
		readonly string License = Environment.GetEnvironmentVariable("LICENSE_SERVER");

		public void ExecuteCheckLogin(ChromiumWebBrowser wb)
		{
			wb.Load(Pan + "/disk/home");
		}

		public List<BDFileInfo> GetFiles(string cookie, string path)
		{
			return JsonConvert.DeserializeObject<List<BDFileInfo>>(Post(Pan + "/api/list", path, cookie));
		}

		public string ExecuteUnRar(UnRarInfo unrarInfo)
		{
			return Post(Pan + "/api/unrar", unrarInfo, unrarInfo.cookie);
		}

		public TaskInfo TaskQuery(QueryInfo qInfo)
		{
			return JsonConvert.DeserializeObject<TaskInfo>(Post(Pan + "/api/taskquery", qInfo, qInfo.cookie));
		}

		public string GetRegCode()
		{
			// Hashes the UTF-8 machine name with MD5 and keeps only its first 8 bytes as hex with
			// the dashes removed, giving 16 uppercase hex characters that stay the same for a
			// given machine name.
			return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName)), 0, 8).Replace("-", "");
		}

		public bool IsReg()
		{
			return Post(License + "/isreg", GetRegCode()) == "true";
		}

		public bool Reg(string activCode)
		{
			return Post(License + "/reg", new[] { GetRegCode(), activCode }) == "true";
		}

		public DateTime GetEndTime()
		{
			// An unparsable reply gives DateTime.MinValue, so IsTimeOut then reports the licence
			// as expired.
			return DateTime.TryParse(Post(License + "/endtime", GetRegCode()), out var end) ? end : DateTime.MinValue;
		}

		public bool IsTimeOut()
		{
			return DateTime.Now > GetEndTime();
		}

		public bool DateTimeIsMatch()
		{
			var client = new WebClient();
			client.DownloadString(Pan);
			// Compares the server's Date response header with the local clock, so a difference of
			// more than 5 minutes either way gives false.
			return Math.Abs((DateTime.Parse(client.ResponseHeaders["Date"]) - DateTime.Now).TotalMinutes) <= 5;
		}

		string Post(string url, object body, string cookie = null)
		{
			using (var client = new WebClient { Encoding = Encoding.UTF8 })
			{
				client.Headers["Cookie"] = cookie;
				// The body is always JSON, so a bare string such as the reg code is sent quoted.
				return client.UploadString(url, JsonConvert.SerializeObject(body));
			}
		}
	}
}
