using System;

namespace Common
{
    /// <summary>
    /// Marks a property that the ini files leave out (a value worked out from others, or one that
    /// is set at run time); IniAttribute saves and loads only conventional and special properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class IniNotProcessedAttributes : Attribute
    {
    }
}
