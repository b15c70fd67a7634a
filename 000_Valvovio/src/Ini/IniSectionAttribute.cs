using System;

namespace Valvovio.Ini
{
	/// <summary>
	/// Maps a property to an INI section. A collection property (a get-only list) is written as one
	/// section of the given name for each item, each item of the given type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IniSectionAttribute : Attribute
	{
		public IniSectionAttribute(string name)
		{
			Name = name;
		}

		public IniSectionAttribute(string name, Type type) : this(name)
		{
			Type = type;
		}

		public string Name { get; private set; }

		public Type Type { get; private set; }

		public bool IsCollection { get; set; }
	}
}
