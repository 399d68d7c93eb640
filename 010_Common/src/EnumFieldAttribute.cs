using System;

namespace Common
{
    /// <summary>
    /// Gives an enum value the text shown for it (a column label, a list entry): [EnumField("UOCV")]
    /// on a value named Volt shows it as "UOCV".
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class EnumFieldAttribute : Attribute
    {
        public EnumFieldAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
