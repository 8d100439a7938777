/*
 * Bundles a text, a DateTime and a double into one value-type record.
 */
using System;

public struct StringDateAndDouble
{
    public string Text;

    public DateTime Date;

    public double Double;
}
