using System;
using System.Linq;
using System.Xml;

namespace Midelor.Shared
{
   /// <summary>
   /// This class is dedicated to manipulation of Xml and consolidation of commonly used Xml methods:
   /// FindFirstNode
   /// FindNodeRecursive
   /// CreateXmlElement
   /// CreateXmlAttribute
   /// </summary>
public static class XmlHelper
{
    #region >Xml [Node & Attributes - Find & Create] Methods<

    /// <summary>
    /// Attempts to create an XmlElement from the XmlDocument
    /// </summary>
    /// <param name="xDoc">XmlDocument underlying <b>xDoc</b></param>
    /// <param name="elementName">Name of <b>XmlNode</b> / Element</param>
    /// <returns>If successful, returns an <b>XmlElement</b></returns>
    public static XmlElement CreateXmlElement ( XmlDocument xDoc, String elementName )
    {
         // The new element takes the root element's namespace, so it matches its siblings when
         // appended. The document must already have a root.
         return (xDoc.CreateElement ( elementName, xDoc.DocumentElement.NamespaceURI ));
    }

    /// <summary>
    /// Attempts to create an XmlAttribute and set both its <b>Name</b> and <b>Value</b>;
    /// </summary>
    /// <param name="xDoc">XmlDocument underlying <b>xDoc</b></param>
    /// <param name="attributeName">Attribute name to associate with <b>XmlNode</b> / Element</param>
    /// <param name="attributeValue">Attribute value representing responsible data</param>
    /// <returns>If successful, returns an <b>XmlAttribute</b></returns>
    public static XmlAttribute CreateXmlAttribute ( XmlDocument xDoc, String attributeName, String attributeValue )
    {
         XmlAttribute newAttribute = xDoc.CreateAttribute ( attributeName );
         newAttribute.Value = attributeValue;
         return newAttribute;
    }

    /// <summary>
    /// A missing attribute returns the default, and a null or empty default becomes "". A present
    /// attribute returns its value even when that value is empty.
    /// </summary>
    public static string GetStringAttribute(XmlNode node, string attName, string defaultValue)
    {
        XmlNode att = node.Attributes.GetNamedItem(attName);
        if (Util.IsNull(att))
        {
            if (Util.IsNull(defaultValue) || defaultValue.Length == 0) { return ""; }
            else { return defaultValue; }
        }
        return att.Value;
    }
       #region >Find Node Methods<
       /// <summary>
       /// Searches for the specified <b>XmlNode</b> within the active <b>XmlDocument</b>
       /// <para>It returns a <b>single instance</b> of a <b>XmlNode</b> if an appropriate
       /// </para>
       /// </summary>
       /// <param name="node">XmlNode representing the <b>Root Element</b> within the <b>XmlDocument</b></param>
       /// <param name="nodeName">Name of sought after XmlNode</param>
       /// <returns>
       /// <para>If successful, it returns a <b>XmlNode</b></para>
       /// </returns>
       public static XmlNode FindFirstNode(XmlNode node, string nodeName)
       {
           // Because "//" is used, the search covers the whole owner document, and the first match
           // in document order is returned. nodeName must be a valid XPath name.
           return node.SelectSingleNode("//" + nodeName);
       }

        /// <summary>
        /// Searches for the specified <b>XmlNode</b> within the active <b>XmlDocument</b>
        /// <para>It returns a <b>single instance</b> of a <b>XmlNode</b> if an appropriate
        /// </para>
        /// </summary>
        /// <param name="node">XmlNode representing the <b>Root Element</b> within the <b>XmlDocument</b></param>
        /// <param name="nodeName">Name of sought after XmlNode</param>
        /// <returns>
        /// <para>If successful, it returns a <b>XmlNode</b></para>
        /// </returns>
        public static XmlNode FindNodeRecursive(XmlNode node, string nodeName, string attrName = null, string attrVal = null)
        {
            XmlNode n = null;
            if (node.Name == nodeName)
            {
                // A null or empty attrName turns off attribute filtering. A null or empty attrVal
                // only requires the attribute to be present.
                if ((attrName ?? "") != "")
                {
                    if (node.Attributes != null && node.Attributes[attrName] != null)
                    {
                        if ((attrVal ?? "") != "")
                        {
                            if (node.Attributes[attrName].Value == attrVal)
                            { n = node; }
                        }
                        else
                        { n = node; }
                    }
                }
                else
                {
                    n = node;
                }
            }
            if (n == null && node.HasChildNodes)
            {
                foreach (var cn in node.ChildNodes)
                {
                    n = FindNodeRecursive((XmlNode)cn, nodeName, attrName, attrVal);
                    if (n != null)
                    { break; }
                }
            }
            return n;
        }
        #endregion

        #region >Obtain Node Info<

        /// <summary>
        /// Enum.Parse is case-sensitive and also accepts numeric text. Convert.ChangeType uses the
        /// current culture. Any failure, including a null node, returns default(T).
        /// </summary>
        public static T DeserializeNodeValue<T>(XmlNode node)
        {
            try
            {
                return typeof(T).IsEnum ? (T)Enum.Parse(typeof(T), node.InnerText) : (T)Convert.ChangeType(node.InnerText, typeof(T));
            }
            catch { return default(T); }
        }

        public static string EncodeForXml(string str)
        {
            // '&' is replaced first so that the entities added after it are not escaped twice.
            return str.Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("\"", "&quot;");
        }

        public static string DecodeFromXml(string str)
        {
            // "&amp;" is decoded last. This means "&amp;lt;" becomes "&lt;" and not "<".
            return str.Replace("&lt;", "<")
                .Replace("&gt;", ">")
                .Replace("&quot;", "\"")
                .Replace("&amp;", "&");
        }

        #endregion
    #endregion
}
}
