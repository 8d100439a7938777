/*
 * A string node whose constructor creates an empty child list.
 */
using System.Collections.Generic;

public struct TreeString
{
	public string Value;

	public List<TreeString> Items;

	public TreeString(string Txt)
	{
		Value = Txt;
		Items = new List<TreeString>();
	}
}
