/*
 * Declares a marker attribute with no data, usable only on classes.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
public class MultiLine : Attribute
{
    public MultiLine( )
    {
    }
}
