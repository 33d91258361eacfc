/*
 * Holds static state shared across the process by every InsuBusiness and InvokeHelper instance,
 * and writes log entries. Both writeLog overloads write to a per-day file named
 * "yyyy-MM-dd_Shell.Log" in a Log folder under curEvt.path, so any change to curEvt.path also
 * moves the log.
 */
using Newtonsoft.Json.Linq;
using IxlaVik.Common;
using System;

namespace IxlaVik.Variables
{
	public static class Global
	{
		public static IrisConfigue hisConfig;

		public static IrisConfigue insuConfig;

		public static InterfaceInfo inf;

		public static DllInfo dll;

		public static Patients pat;

		public static currentEnvironment curEvt;

		public static User user;

		public static string businessType;

		public static Settlements settl;

		public static void writeLog(string content)
		{
			string path = curEvt.path + "\\Log";
			string fileName = DateTime.Now.ToString("yyyy-MM-dd") + "_Shell.Log";
			Log log = new Log(path, fileName);
			string header = "**********" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + "***********\r\n";
			log.Write(header + content);
		}

		/// <summary>
		/// Formats one trade entry with a timestamped header, the trade name, the input and the
		/// output. The shown callers invoke it from finally blocks, so it runs on success and
		/// failure alike.
		/// </summary>
		public static void writeLog(string tradeName, string inParam, string outParam)
		{
			string path = curEvt.path + "\\Log";
			string fileName = DateTime.Now.ToString("yyyy-MM-dd") + "_Shell.Log";
			Log log = new Log(path, fileName);
			string text = "****************************交易开始(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + ")****************************\r\n";
			text = text + "交易名称：" + tradeName + "\r\n";
			text = text + "交易入参：\t" + inParam + "\r\n";
			text = text + "交易出参：\t" + outParam + "\r\n";
			log.Write(text);
		}
	}
}
