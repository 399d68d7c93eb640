/*
 * ToElement walks an object through WriteValue, writing scalars as text, arrays and List<T> as
 * repeated Item children, and other objects through their public properties and then their public
 * fields. FromElement walks the same way through ReadValue, creating each object with its
 * parameterless constructor and filling only the members whose elements are present. Properties,
 * Fields, IsScalar, ItemType and Skipped decide which members both directions visit. ToText and
 * FromText must stay inverses, so that a written value reads back equal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// Writes a step object to XML and reads it back: every public property that can be read and
    /// written becomes an element named after it. Numbers are written in the invariant culture,
    /// enums by name, lists as one child element per item, and objects as nested elements. A
    /// property the file lacks keeps the value a new object gives it, and an element the object
    /// has no property for is skipped, so files of older and newer versions still load. Public
    /// instance fields (the PPM slots of TelletiaPrtSafe, which ProtoStep fills by ref) are
    /// written and read the same way.
    /// </summary>
    public static class StepXml
    {
        /// <summary>
        /// A null list item is written as an Item element with attribute null="1" and read back as
        /// null, so list length and positions survive.
        /// </summary>
        const string ItemName = "Item";

        public static XElement ToElement(string name, object obj)
        {
            XElement element = new XElement(name);
            if (obj == null)
                return element;
            WriteValue(element, obj, obj.GetType());
            return element;
        }

        /// <summary>
        /// Throws if any scalar text fails to parse, for example an enum name the type no longer
        /// has.
        /// </summary>
        public static T FromElement<T>(XElement element) where T : new()
        {
            return (T)ReadValue(element, typeof(T), null);
        }

        static IEnumerable<PropertyInfo> Properties(Type type)
        {
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // GetGetMethod and GetSetMethod return only public accessors, so a property with a
                // private getter or setter is neither written nor read.
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                    && p.GetGetMethod() != null && p.GetSetMethod() != null)
                    yield return p;
            }
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Readonly fields could not be set when reading, so they are left out of writing
                // too.
                if (!f.IsInitOnly)
                    yield return f;
            }
        }

        /// <summary>
        /// Members of these types are neither written nor read: multi-dimensional arrays, and types
        /// that are not scalar, array or List and have no public parameterless constructor to
        /// create them with.
        /// </summary>
        static bool Skipped(Type pt)
        {
            if (pt.IsArray && pt.GetArrayRank() > 1)
                return true;
            return !IsScalar(pt) && ItemType(pt) == null && pt.GetConstructor(Type.EmptyTypes) == null;
        }

        static bool IsScalar(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)
                || t == typeof(Guid) || t == typeof(DateTime);
        }

        static Type ItemType(Type t)
        {
            if (t.IsArray)
                return t.GetElementType();
            // Only arrays and List<T> count as lists; other collections are handled as objects
            // through their properties.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return t.GetGenericArguments()[0];
            return null;
        }

        /// <summary>
        /// Enums are written by name with "G", and numbers with the invariant culture, so 1.5 is
        /// always "1.5". bool and other values that are not IFormattable fall back to ToString.
        /// </summary>
        static string ToText(object value)
        {
            if (value is Guid)
                return ((Guid)value).ToString("D");
            if (value is DateTime)
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            if (value is IFormattable)
                return ((IFormattable)value).ToString(value is Enum ? "G" : null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        /// <summary>
        /// Enum.Parse takes the name case-sensitively, DateTime keeps its kind through
        /// RoundtripKind, and other primitives go through Convert.ChangeType with the invariant
        /// culture. Text that does not fit the type throws.
        /// </summary>
        static object FromText(string text, Type t)
        {
            if (t == typeof(string))
                return text;
            if (t.IsEnum)
                return Enum.Parse(t, text);
            if (t == typeof(Guid))
                return Guid.Parse(text);
            if (t == typeof(DateTime))
                return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }

        static void WriteValue(XElement element, object value, Type declared)
        {
            // The runtime type is used, so a derived object's extra members are written. ReadValue
            // creates the declared type, which skips them as unknown elements.
            Type t = value.GetType();
            if (IsScalar(t))
            {
                element.Value = ToText(value);
                return;
            }
            Type item = ItemType(t);
            if (item != null)
            {
                foreach (object o in (IEnumerable)value)
                {
                    XElement child = new XElement(ItemName);
                    if (o != null)
                        WriteValue(child, o, item);
                    else
                        child.SetAttributeValue("null", "1");
                    element.Add(child);
                }
                return;
            }
            if (t.IsArray && t.GetArrayRank() > 1)
                return;
            foreach (PropertyInfo p in Properties(t))
            {
                Type pt = p.PropertyType;
                if (pt.IsArray && pt.GetArrayRank() > 1)
                    continue;
                if (!IsScalar(pt) && ItemType(pt) == null && pt.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                object v = p.GetValue(value, null);
                // Null members are left out, so on reading they keep whatever a new object sets
                // rather than null.
                if (v == null)
                    continue;
                XElement child = new XElement(p.Name);
                WriteValue(child, v, pt);
                element.Add(child);
            }
            foreach (FieldInfo f in Fields(t))
            {
                if (Skipped(f.FieldType))
                    continue;
                object v = f.GetValue(value);
                if (v == null)
                    continue;
                XElement child = new XElement(f.Name);
                WriteValue(child, v, f.FieldType);
                element.Add(child);
            }
        }

        static object ReadValue(XElement element, Type t, object current)
        {
            // An empty element gives "", which reads back fine as a string but throws for a
            // number.
            if (IsScalar(t))
                return FromText(element.Value, t);
            Type item = ItemType(t);
            if (item != null)
            {
                // Items are gathered in a List first; for an array, the items are then copied into
                // an array of the final count.
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
                foreach (XElement child in element.Elements(ItemName))
                {
                    if (child.Attribute("null") != null)
                        list.Add(null);
                    else
                        list.Add(ReadValue(child, item, null));
                }
                if (t.IsArray)
                {
                    Array array = Array.CreateInstance(item, list.Count);
                    list.CopyTo(array, 0);
                    return array;
                }
                return list;
            }
            // A new object supplies the defaults for every member whose element is missing.
            object obj = current ?? Activator.CreateInstance(t);
            foreach (PropertyInfo p in Properties(t))
            {
                XElement child = element.Element(p.Name);
                if (child == null)
                    continue;
                Type pt = p.PropertyType;
                if (pt.IsArray && pt.GetArrayRank() > 1)
                    continue;
                if (!IsScalar(pt) && ItemType(pt) == null && pt.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                // The element replaces the property's whole value, so a list or object set by the
                // constructor is not merged with the file's.
                p.SetValue(obj, ReadValue(child, pt, null), null);
            }
            foreach (FieldInfo f in Fields(t))
            {
                XElement child = element.Element(f.Name);
                if (child == null || Skipped(f.FieldType))
                    continue;
                f.SetValue(obj, ReadValue(child, f.FieldType, null));
            }
            return obj;
        }
    }
}
