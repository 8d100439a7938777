/*
 * Declares a page layout value holding text fields, integer sizes and an entry list, plus an
 * interface for sources exposing raw text and string segments.
 */
using System.Collections.Generic;

namespace Documents
{
    internal struct PageLayout
    {
        public string Description;

        public string Author;

        public int Width;

        public int Margin;

        public int Height;

        /// <summary>
        /// In a default PageLayout this list is null until one is assigned.
        /// </summary>
        public System.Collections.Generic.List<TowIntAndString> Entries;

        public string Title;
    }
}
namespace DocumentSources
{
    internal interface IDocumentSource
    {
        string GetRawData();

        string RawData
        {
            get;
        }

        System.Collections.Generic.List<string> ListSegments();
    }
}
