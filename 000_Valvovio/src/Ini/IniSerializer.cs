/*
 * Maps objects to INI text by reflection. Read parses the file into sections, creates the object
 * through its parameterless constructor and fills each [IniSection] property from the sections of
 * that name. Write walks the same properties and emits one section per value or per collection
 * item. Sections and keys match without regard to case, and values convert with the invariant
 * culture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Valvovio.Ini
{
	/// <summary>
	/// Reads and writes objects as INI files: each [IniSection] property is a "[name]" section of
	/// "key=value" lines for its [IniProperty] properties; a collection section repeats once per item.
	/// Lines starting with ';' or '#' are comments; sections and keys match without regard to case.
	/// </summary>
	public static class IniSerializer
	{
		private class Section
		{
			public string Name;
			public Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// A single section property takes only the first matching section. A collection property
		/// gets a new item of the attribute's Type for every matching section, added to the list it
		/// already holds, so the constructor must create that list.
		/// </summary>
		public static object Read(string path, Type type)
		{
			List<Section> sections = Parse(File.ReadAllLines(path));
			object obj = Activator.CreateInstance(type);
			foreach (PropertyInfo property in type.GetProperties())
			{
				IniSectionAttribute attribute = Find<IniSectionAttribute>(property);
				if (attribute == null)
				{
					continue;
				}
				foreach (Section section in sections)
				{
					if (!string.Equals(section.Name, attribute.Name, StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}
					if (attribute.IsCollection)
					{
						object item = Activator.CreateInstance(attribute.Type);
						Fill(item, section);
						((IList)property.GetValue(obj, null)).Add(item);
					}
					else
					{
						// A value the constructor already set is filled in place and keeps its
						// defaults for keys the file lacks.
						object value = property.GetValue(obj, null) ?? Activator.CreateInstance(property.PropertyType);
						Fill(value, section);
						property.SetValue(obj, value, null);
						break;
					}
				}
			}
			return obj;
		}

		public static void Write(string path, object obj)
		{
			StringBuilder builder = new StringBuilder();
			foreach (PropertyInfo property in obj.GetType().GetProperties())
			{
				IniSectionAttribute attribute = Find<IniSectionAttribute>(property);
				object value = attribute != null ? property.GetValue(obj, null) : null;
				if (value == null)
				{
					continue;
				}
				// Wrapping a single value in a one-element array lets both kinds share the loop
				// below.
				IEnumerable items = attribute.IsCollection ? (IEnumerable)value : new object[] { value };
				foreach (object item in items)
				{
					builder.Append('[').Append(attribute.Name).AppendLine("]");
					foreach (PropertyInfo key in item.GetType().GetProperties())
					{
						IniPropertyAttribute keyAttribute = Find<IniPropertyAttribute>(key);
						if (keyAttribute != null)
						{
							// Convert.ToString writes null as empty text; Fill reads that back as
							// an empty string for string properties and skips it for others.
							builder.Append(keyAttribute.Name ?? key.Name).Append('=').AppendLine(System.Convert.ToString(key.GetValue(item, null), CultureInfo.InvariantCulture));
						}
					}
					builder.AppendLine();
				}
			}
			File.WriteAllText(path, builder.ToString());
		}

		private static T Find<T>(PropertyInfo property) where T : Attribute
		{
			return (T)Attribute.GetCustomAttribute(property, typeof(T));
		}

		/// <summary>
		/// Lines before the first header are dropped, a repeated key keeps its last value, and a
		/// line with no '=' or with '=' first is ignored; "  Port = 21 " gives key "Port" and value
		/// "21".
		/// </summary>
		private static List<Section> Parse(string[] lines)
		{
			List<Section> sections = new List<Section>();
			Section current = null;
			foreach (string raw in lines)
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
				{
					continue;
				}
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = new Section { Name = line.Substring(1, line.Length - 2).Trim() };
					sections.Add(current);
				}
				else if (current != null && line.IndexOf('=') > 0)
				{
					int split = line.IndexOf('=');
					current.Values[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
				}
			}
			return sections;
		}

		private static void Fill(object obj, Section section)
		{
			foreach (PropertyInfo property in obj.GetType().GetProperties())
			{
				IniPropertyAttribute attribute = Find<IniPropertyAttribute>(property);
				string text;
				if (attribute != null && section.Values.TryGetValue(attribute.Name ?? property.Name, out text))
				{
					if (property.PropertyType == typeof(string))
					{
						property.SetValue(obj, text, null);
					}
					else if (text.Length > 0)
					{
						property.SetValue(obj, Parse(text, property.PropertyType), null);
					}
				}
			}
		}

		private static object Parse(string text, Type type)
		{
			if (type == typeof(bool))
			{
				// Besides what bool.Parse accepts, 1 and yes give true and 0 and no give false;
				// "no" is caught before bool.Parse, which would throw on it.
				return text == "1" || text.Equals("yes", StringComparison.OrdinalIgnoreCase) || (text != "0" && !text.Equals("no", StringComparison.OrdinalIgnoreCase) && bool.Parse(text));
			}
			if (type == typeof(Guid))
			{
				return new Guid(text);
			}
			if (type == typeof(Uri))
			{
				return new Uri(text);
			}
			return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}
}
