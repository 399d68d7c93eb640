using System;
using System.Globalization;
using System.Xml;

namespace Common
{
    /// <summary>
    /// Base of the XML command packets of the program interface (BTS.PipeAPI): finds, walks and creates
    /// child nodes and reads a value from a node's attribute or, when the node has no such attribute,
    /// from the child element of that name.
    /// </summary>
    public class XmlBts
    {
        /// <summary>
        /// A new, empty document; packets give theirs a root.
        /// </summary>
        protected virtual XmlDocument NewXmlDoc()
        {
            return new XmlDocument();
        }

        /// <summary>
        /// Text of the first child named strChlName; empty when there is none.
        /// </summary>
        protected virtual string InnerChlText(XmlNode node, string strChlName)
        {
            XmlNode nodeChl = FirstChlNode(node, strChlName);
            if (nodeChl != null)
            {
                return nodeChl.InnerText;
            }
            return "";
        }

        /// <summary>
        /// First child element of node named strChlName, or null.
        /// </summary>
        protected XmlNode FirstChlNode(XmlNode node, string strChlName)
        {
            if (node == null)
            {
                return null;
            }
            for (XmlNode chl = node.FirstChild; chl != null; chl = chl.NextSibling)
            {
                if (chl.NodeType == XmlNodeType.Element && chl.Name == strChlName)
                {
                    return chl;
                }
            }
            return null;
        }

        /// <summary>
        /// Next sibling element of node named strName, or null.
        /// </summary>
        protected XmlNode NextNode(XmlNode node, string strName)
        {
            if (node == null)
            {
                return null;
            }
            for (XmlNode next = node.NextSibling; next != null; next = next.NextSibling)
            {
                if (next.NodeType == XmlNodeType.Element && next.Name == strName)
                {
                    return next;
                }
            }
            return null;
        }

        /// <summary>
        /// The child of node named strChlName: with bFind the existing one is taken when there is one;
        /// otherwise (or when none is found) a new one is appended when bCreate is set.
        /// </summary>
        protected XmlNode GetChlNode(XmlDocument doc, XmlNode node, string strChlName, bool bFind, bool bCreate = true)
        {
            if (node == null)
            {
                return null;
            }
            if (bFind)
            {
                XmlNode nodeFind = FirstChlNode(node, strChlName);
                if (nodeFind != null)
                {
                    return nodeFind;
                }
            }
            if (!bCreate)
            {
                return null;
            }
            XmlNode nodeNew = doc.CreateElement(strChlName);
            node.AppendChild(nodeNew);
            return nodeNew;
        }

        /// <summary>
        /// Sets attribute strName of node to strValue; with bFind an attribute already there is
        /// given the new value, else a new attribute is appended (replacing one of the same name).
        /// </summary>
        protected void SetAttribute(XmlDocument doc, XmlNode node, string strName, string strValue, bool bFind = false)
        {
            if (node == null || node.Attributes == null)
            {
                return;
            }
            if (bFind)
            {
                XmlAttribute attrFind = node.Attributes[strName];
                if (attrFind != null)
                {
                    attrFind.Value = strValue ?? "";
                    return;
                }
            }
            XmlAttribute attr = doc.CreateAttribute(strName);
            attr.Value = strValue ?? "";
            node.Attributes.Append(attr);
        }

        /// <summary>
        /// The value named strName of node: its attribute when it has one, else the text of its child
        /// element of that name; empty when neither is there.
        /// </summary>
        protected string InnerTextStr(XmlNode node, string strName)
        {
            if (node == null)
            {
                return "";
            }
            if (node.Attributes != null)
            {
                XmlAttribute attr = node.Attributes[strName];
                if (attr != null)
                {
                    return attr.Value;
                }
            }
            return InnerChlText(node, strName);
        }

        /// <summary>
        /// InnerTextStr as a whole number; 0 when it is empty or no number.
        /// </summary>
        protected long InnerTextInt64(XmlNode node, string strName)
        {
            long value;
            if (long.TryParse(InnerTextStr(node, strName).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return 0;
        }

        /// <summary>
        /// InnerTextStr as a number; 0 when it is empty or no number.
        /// </summary>
        protected double InnerTextDouble(XmlNode node, string strName)
        {
            double value;
            if (double.TryParse(InnerTextStr(node, strName).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return 0;
        }
    }
}
