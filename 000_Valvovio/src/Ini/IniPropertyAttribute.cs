using System;

namespace Valvovio.Ini
{
	/// <summary> Maps a property to a key of its INI section; the key is the property's name unless one is given </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IniPropertyAttribute : Attribute
	{
		public IniPropertyAttribute()
		{
		}

		public IniPropertyAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}
}
