// Stand-in for Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TMessage, TBuilder> of the
// protobuf-csharp-port runtime: links each field of a message descriptor to the property of the generated
// class that holds it (Name for a single field, NameList for a repeated one).
using System;
using System.Collections.Generic;
using System.Reflection;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers.FieldAccess
{
    public sealed class FieldAccessorTable<TMessage, TBuilder>
        where TMessage : IMessage<TMessage, TBuilder>
        where TBuilder : IBuilder<TMessage, TBuilder>
    {
        private readonly MessageDescriptor descriptor;
        private readonly PropertyInfo[] accessors;

        /// <summary>
        /// Matches the names, in field order, to the properties of TMessage; a name with no such property fails.
        /// </summary>
        public FieldAccessorTable(MessageDescriptor descriptor, string[] propertyNames)
        {
            this.descriptor = descriptor;
            accessors = new PropertyInfo[descriptor.Fields.Count];
            for (int i = 0; i < accessors.Length && i < propertyNames.Length; i++)
            {
                FieldDescriptor field = descriptor.Fields[i];
                string name = field.IsRepeated ? propertyNames[i] + "List" : propertyNames[i];
                PropertyInfo property = typeof(TMessage).GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                {
                    throw new ArgumentException("No property " + name + " on " + typeof(TMessage).Name + " for field " + field.Name);
                }
                accessors[i] = property;
            }
        }

        public MessageDescriptor Descriptor
        {
            get { return descriptor; }
        }

        /// <summary>
        /// The value of a field of message: the value of a single field, the list of a repeated one; null for a
        /// single field that is not set.
        /// </summary>
        public object GetValue(TMessage message, FieldDescriptor field)
        {
            PropertyInfo property = accessors[field.Index];
            if (property == null)
            {
                return null;
            }
            if (!field.IsRepeated)
            {
                PropertyInfo has = typeof(TMessage).GetProperty("Has" + property.Name, BindingFlags.Public | BindingFlags.Instance);
                if (has != null && !(bool)has.GetValue(message, null))
                {
                    return null;
                }
            }
            return property.GetValue(message, null);
        }

        internal IEnumerable<KeyValuePair<FieldDescriptor, object>> SetFields(TMessage message)
        {
            foreach (FieldDescriptor field in descriptor.Fields)
            {
                object value = GetValue(message, field);
                if (value != null)
                {
                    yield return new KeyValuePair<FieldDescriptor, object>(field, value);
                }
            }
        }
    }
}
