using System;
using System.Collections;
using System.Reflection;

namespace Common
{
    public partial class Channel
    {
        public Channel()
        {
        }

        /// <summary>
        /// A copy of the channel: the same values, with lists, dictionaries and arrays of its own
        /// (the items in them are shared), so that filling the copy (its ranges and aux channels
        /// from the database, as the right menu does) leaves the channel itself as it was.
        /// </summary>
        public Channel(Channel chl)
        {
            for (Type t = typeof(Channel); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(chl);
                    if (value is Array)
                    {
                        value = ((Array)value).Clone();
                    }
                    else if (value is IList || value is IDictionary)
                    {
                        value = Activator.CreateInstance(value.GetType(), value);
                    }
                    f.SetValue(this, value);
                }
            }
        }
    }
}
