/*
 * Parses XAML text into an object, first inserting a looked-up fragment into the first tag when
 * absent.
 */
using System;
using System.Windows;
using System.Windows.Markup;

namespace Liquid
{
	public partial class Utility
	{
		public static object CreateFromXaml(string xaml)
		{
			string text = StringDecoding.Patterns.Get(151114574);
			if (!xaml.Contains(text))
			{
				// Inserts just before the first '>'; without one, IndexOf returns -1 and Insert
				// throws.
				xaml = xaml.Insert(xaml.IndexOf('>'), StringDecoding.Patterns.Get(151114575) + text + StringDecoding.Patterns.Get(151114553));
			}
			return XamlReader.Parse(xaml);
		}
	}
}
