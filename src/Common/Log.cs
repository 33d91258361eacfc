using System;
using System.Linq;
using System.IO;

namespace IxlaVik.Common
{
	/// <summary>
	/// 生成系统日志
	/// </summary>
	internal class Log
	{
		/// <summary>
		/// 日志文件地址
		/// </summary>
		public string DirectoryPath { get; set; }
		/// <summary>
		/// 日志文件名
		/// </summary>
		public string LogName { get; set; }

		/// <summary>
		///构造日志类
		/// </summary>
		/// <param name="DirectoryPath">存放路径</param>
		/// <param name="LogName">日志名称</param>
		public Log(string DirectoryPath, string LogName)
		{
			this.DirectoryPath = DirectoryPath;
			this.LogName = LogName;
		}

		/// <summary>
		/// 创建文件夹
		/// </summary> 
		/// <param name="path">文件夹完整路径和名称，不要带\</param>
		/// <returns></returns>
		public bool CreateFolder(string path)
		{
			try
			{
				if (Directory.Exists(path))
				{
					return true;
				}
				// Only one new level is made: if the parent folder is missing, false is returned
				// and nothing is created. A path without a backslash has no parent to check here.
				if (path.Contains("\\") && !Directory.Exists(path.Substring(0, path.LastIndexOf("\\"))))//父文件夹必须先创建，才能创建子文件夹，否则会出现异常  
				{
					return false;
				}
				Directory.CreateDirectory(path);
				return true;
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// 创建日志文件
		/// </summary>
		/// <param name="path">文件路径,带'\'</param>
		public void CreateFile(string path)
		{
			try
			{
				// The folder part is everything before the last backslash, so the path must
				// contain one.
				if (CreateFolder(path.Substring(0, path.LastIndexOf("\\"))))
				{
					if (!File.Exists(path))
					{
						FileStream fs = System.IO.File.Create(path);
						fs.Close();
					}
				}

			}
			catch (Exception)
			{


			}

		}
		/// <summary>
		/// 删除日志文件
		/// </summary>
		/// <param name="path">文件路径带'\'</param>
		public void DeleteFile(string path)
		{
			try
			{
				if (!File.Exists(path))
				{
					return;
				}
				File.Delete(path);

			}
			catch (Exception)
			{


			}

		}
		/// <summary>
		/// 写日志
		/// </summary>
		/// <param name="content">日志内容</param>
		public void Write(string content)
		{
			if (!Directory.Exists(DirectoryPath))
			{
				CreateFolder(DirectoryPath);
			}

			// Write errors are swallowed, so a failed log line never reaches the caller; a failed
			// folder creation above is not caught and does throw.
			try
			{
				string path = DirectoryPath + @"\" + LogName;
				// Append creates the file if it is missing and otherwise adds to its end.
				FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write);
				StreamWriter sr = new StreamWriter(fs);
				//开始写入  
				sr.WriteLine(content);
				//关闭流  
				sr.Close();
				fs.Close();
			}
			catch (Exception)
			{


			}
		}
	}
}
