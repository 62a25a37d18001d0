/*
 * Builds and reads an XML document through a cursor node. addElement creates an element under the
 * cursor and moves into it, endElement moves back up, and addElementwithChildText adds a text leaf
 * without moving. The find methods search the whole document and move the cursor to the first
 * match. Saving, appending and loading each open a FileStream that Dispose closes if it is left
 * open.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;

namespace SyreMex
{
    public class XMLSettings : IDisposable
    {
        private FileStream XMLFileStream;

        private XmlDocument doc;
        private XmlNode root;

        private XmlNode curNode;

        public XMLSettings()
        {
            doc = new XmlDocument();
            // With no resolver set, Load does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            XmlNode xmlnode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmlnode);

            // set the cur node
            root = curNode = doc;
        }

        public void addElement(string element)
        {
            XmlNode parentNode = doc.CreateElement(element);
            curNode.AppendChild(parentNode);


            // The cursor now sits inside the new element, so each addElement must be matched by an
            // endElement before a sibling is added.
            curNode = parentNode;
        }

        public void addElement(string element, string attribute, string attr_value)
        {
            XmlNode node = doc.CreateElement(element);

            XmlAttribute nodeAttr = doc.CreateAttribute(attribute);
            nodeAttr.Value = attr_value;
            node.Attributes.Append(nodeAttr);

            curNode.AppendChild(node);

            curNode = node;
        }

        public void addElementwithChildText(string element, string text)
        {

            XmlNode node = doc.CreateElement(element);
            node.AppendChild(doc.CreateTextNode(text));
            curNode.AppendChild(node);
        }



        public void endElement()
        {
            // At the top level ParentNode is null, so calling endElement more times than
            // addElement leaves the cursor null and the next add throws.
            curNode = curNode.ParentNode;
        }

        public bool findElement(string element)
        {
            // The search ignores the cursor and runs in document order, so with duplicate tags the
            // first one wins; after a find, addElement appends under the found node.
            XmlNodeList list = doc.GetElementsByTagName(element);
            if (list.Count > 0)
            {
                curNode = list[0];
                return true;
            }
            else
            {
                return false;
            }
                
        }

        public string findElementGetAttribute(string element, string attribute)
        {
            if (findElement(element))
            {
                // A missing element and a missing attribute both return string.Empty, so callers
                // can't tell either case apart from an empty value.
                XmlNode attr = curNode.Attributes.GetNamedItem(attribute);

                if (attr != null)
                    return attr.Value;
                else
                    return string.Empty;
                
                    
            }
            else
                return string.Empty;
        }

        public string findElementGetChildText(string element)
        {
            if (findElement(element))
            {
                // InnerText joins the text of all descendants, not just the direct text child.
                return curNode.InnerText;       
            }
            else
                return string.Empty;
        }

        public string RootNode
        {
            get
            {
                // root is the XmlDocument itself, whose Name is "#document", not the name of the
                // first element.
                return root.Name;
            }
        }

        public bool saveToFile(string path)
        {
            try
            {
                // FileMode.Create truncates any existing file. If Save throws, false is returned
                // and the stream stays open until Dispose.
                XMLFileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
                doc.Save(XMLFileStream);
                XMLFileStream.Close();
                XMLFileStream.Dispose();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool appendToFile(string path)
        {
            try
            {
                // Writes the whole document after the file's existing bytes and creates the file
                // if it is absent.
                XMLFileStream = new FileStream(path, FileMode.Append, FileAccess.Write);
                doc.Save(XMLFileStream);
                XMLFileStream.Close();
                XMLFileStream.Dispose();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool loadFromFile(string path)
        {
            try
            {
                XMLFileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                // Load replaces everything in doc, including any nodes built earlier with
                // addElement.
                doc.Load(XMLFileStream);
                XMLFileStream.Close();
                XMLFileStream.Dispose();

                return true;
            }
            catch
            {
                // couldn't find any saved settings, use defaults
                return false;
            }
        }

        public void Dispose()
        {
            if (XMLFileStream != null)
            {
                XMLFileStream.Close();
                XMLFileStream.Dispose();
            }
        }
    }
}
