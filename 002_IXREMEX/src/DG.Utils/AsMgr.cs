using System;
using System.IO;
using System.Reflection;

namespace DG.Utils
{
	/// <summary>
	/// Resolves assemblies the runtime could not find by loading them from the domain's private
	/// bin path, or from its base directory when it has none.
	/// </summary>
	public class AsMgr
	{
		private AppDomain _domain;

		public void Hook(AppDomain domain)
		{
			_domain = domain;
			_domain.AssemblyResolve += Resolve;
		}

		private Assembly Resolve(object sender, ResolveEventArgs args)
		{
			string path = Path.Combine(_domain.RelativeSearchPath ?? _domain.BaseDirectory, new AssemblyName(args.Name).Name + ".dll");
			return File.Exists(path) ? Assembly.LoadFrom(path) : null;
		}
	}
}
