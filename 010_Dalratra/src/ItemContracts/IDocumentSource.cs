/*
 * Contract for a source that exposes raw text data, a source name and a list of tags.
 */
using System.Collections.Generic;

namespace ItemContracts
{
	internal interface IDocumentSource
	{
		string RawData { get; }

		string GetSourceName();

		List<string> GetTags();
	}
}
