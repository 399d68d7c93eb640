using System;

namespace Common
{
    /// <summary>
    /// Marks a property that IniAttribute keeps as one JSON value (a dictionary or object of
    /// settings) under its name; saved and loaded like a conventional value, whose text for such a
    /// type is its JSON.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class IniJsonSerializeAttributes : IniConventionalAttributes
    {
    }
}
