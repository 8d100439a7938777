/*
 * Declares a byte-backed enum of four kinds, implicitly numbered 0 through 3.
 */
using System;

namespace DataShareLibrary.Components
{
    public enum SpPropertyType : byte
    {
        Object,
        Text,
        Number,
        Date
    }
}
