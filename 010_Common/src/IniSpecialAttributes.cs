using System;

namespace Common
{
    /// <summary>
    /// Marks a property that IniAttribute hands to the class's own SaveSpecial/LoadSpecial
    /// (lists, nested settings ...).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class IniSpecialAttributes : Attribute
    {
    }
}
