using System;

namespace Common
{
    /// <summary>
    /// Marks a property that IniAttribute saves and loads as a plain value (key = property name).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class IniConventionalAttributes : Attribute
    {
    }
}
