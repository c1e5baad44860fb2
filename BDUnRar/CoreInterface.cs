/*
 * Wraps a shared dynamic core object in typed static methods; each one passes its arguments
 * through and converts the core's result to its declared return type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using Model;

namespace BDUnRar
{
    public class CoreInterface
    {
        /// <summary>
        /// This field is read once during type initialization, so Program.Core must be set up
        /// before any member here is first used. Because it is dynamic, each call binds at run
        /// time, and a missing member fails only then.
        /// </summary>
        public static readonly dynamic Core = Program.Core.dalCore;

        public static void ExecuteCheckLogin(ChromiumWebBrowser wb)
        {
            Core.ExecuteCheckLogin(wb);
        }

        public static List<BDFileInfo> GetFiles(string cookie, string path)
        {
            // The core's result is converted to List<BDFileInfo> at run time, and a result of any
            // other type throws.
            return Core.GetFiles(cookie, path);
        }

        public static string ExecuteUnRar(UnRarInfo unrarInfo)
        {
            return Core.ExecuteUnRar(unrarInfo);
        }

        public static TaskInfo TaskQuery(QueryInfo qInfo)
        {
            return Core.TaskQuery(qInfo);
        }

        public static string GetRegCode()
        {
            return Core.GetRegCode();
        }

        public static bool IsReg()
        {
            return Core.IsReg();
        }

        public static bool Reg(string activCode)
        {
            return Core.Reg(activCode);
        }

        public static bool DateTimeIsMatch()
        {
            return Core.DateTimeIsMatch();
        }

        public static DateTime GetEndTime()
        {
            return Core.GetEndTime();
        }

        public static bool IsTimeOut()
        {
            return Core.IsTimeOut();
        }
    }
}
