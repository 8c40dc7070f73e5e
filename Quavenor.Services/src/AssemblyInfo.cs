using System;
using Quavenor.Common;

namespace Quavenor.Services
{
	public static class AssemblyInfo
	{
		public static string ServerVersion
		{
			get
			{
				try
				{
					AssemblyInfoHelper assemblyInfoHelper = new AssemblyInfoHelper();
					return assemblyInfoHelper.Version;
				}
				catch (Exception)
				{
				}
				return string.Empty;
			}
		}
	}
}
