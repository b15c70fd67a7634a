using System;
using System.Reflection;

namespace Valvovio
{
	/// <summary> Facts of the running program, read from its entry assembly </summary>
	public static class Application
	{
		private static Assembly Assembly
		{
			get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); }
		}

		/// <summary>
		/// Returns null when the assembly has no attribute of type T, and the properties turn that
		/// null into their fallbacks.
		/// </summary>
		private static T Attribute<T>() where T : Attribute
		{
			return (T)System.Attribute.GetCustomAttribute(Assembly, typeof(T));
		}

		/// <summary> The folder of the program's exe </summary>
		public static string Path
		{
			get { return System.IO.Path.GetDirectoryName(Assembly.Location); }
		}

		public static string Title
		{
			get
			{
				AssemblyTitleAttribute title = Attribute<AssemblyTitleAttribute>();
				return title != null ? title.Title : Assembly.GetName().Name;
			}
		}

		public static string Description
		{
			get
			{
				AssemblyDescriptionAttribute description = Attribute<AssemblyDescriptionAttribute>();
				return description != null ? description.Description : String.Empty;
			}
		}

		public static string Copyright
		{
			get
			{
				AssemblyCopyrightAttribute copyright = Attribute<AssemblyCopyrightAttribute>();
				return copyright != null ? copyright.Copyright : String.Empty;
			}
		}

		public static Version Version
		{
			get { return Assembly.GetName().Version; }
		}

		public static AssemblyName[] ReferencedAssemblies()
		{
			return Assembly.GetReferencedAssemblies();
		}
	}
}
