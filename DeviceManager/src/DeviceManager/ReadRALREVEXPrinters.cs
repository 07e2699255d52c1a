/*
 * Reads a printer catalogue from an XML file whose root holds one child element per printer model.
 * LoadXml loads the file and sets printerXmlLoaded. Every lookup calls LoadXml with the stored
 * xmlFileName while nothing is loaded, then walks the root's children. Lookups match either by the
 * Name attribute or by attribute position, treating the first attribute as the model or device
 * name and the second as its language or type. Load failures are reported with a message box and
 * -1, while lookup failures are rethrown to the caller.
 */
using System;
using System.Xml;
using System.IO;

namespace DeviceManager
{
    public class ReadRALREVEXPrinters
    {
        
        /// <summary>
        /// Set only after a successful load; the lookups pass it back to LoadXml for lazy loading.
        /// </summary>
        public string xmlFileName;
        private XmlDocument xmlDoc;
        /// <summary>
        /// Once true, lookups use the loaded document and never reload it.
        /// </summary>
        public bool printerXmlLoaded;
        
        public ReadRALREVEXPrinters()
        {
            printerXmlLoaded = false;
            xmlFileName = string.Empty;
        }
        /// <summary>
        /// Creates the XmlDocument on first use with no resolver, so external references such as a
        /// DTD are not fetched. Returns 0 on success. On failure it shows a message box and returns
        /// -1, leaving printerXmlLoaded and xmlFileName unchanged.
        /// </summary>
        public int LoadXml(string xmlName)
        {
            string name = string.Empty;
            try
            {
                if (xmlDoc == null)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                }
                name = System.IO.Path.GetFileName(xmlName);
                xmlDoc.Load(xmlName);
                xmlFileName = xmlName;
            }
            catch(Exception ex)
            {
                // A missing file gets one message; every other failure, such as a bad path or
                // malformed XML, gets the other.
                if (ex is FileNotFoundException)
                {
                    DisplayError("Error in loading xml file " + name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    DisplayError("Path given for " + name + " is invalid", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                return -1;
            }
            printerXmlLoaded = true;
            return 0;
        }
        /// <summary>
        /// Returns the Value of the first Property whose Name equals propertyName, found under a
        /// child whose Name equals modelname. It returns an empty string when nothing matches. An
        /// exception, for example from a child with no Name attribute, is rethrown.
        /// </summary>
        public string ReadProperty(string modelname, string propertyName)
        {
            string str = string.Empty;
            try
            {
                if (!printerXmlLoaded)
                {
                    LoadXml(xmlFileName);
                }
                XmlElement root = xmlDoc.DocumentElement;

                int count = root.ChildNodes.Count;

                XmlNode printerNode;
                for (int i = 0; i < count; i++)
                {
                    printerNode = root.ChildNodes[i];
                    if (printerNode.Attributes["Name"].Value.ToString() == modelname)
                    {
                        // propertyName sits inside single quotes in the XPath. The path is
                        // relative to the printer element, so only its direct Property children
                        // are examined.
                        XmlNode propertyNode = printerNode.SelectSingleNode("Property[@Name='" + propertyName + "']");
                        if (propertyNode != null && propertyNode.Attributes["Name"].Value.ToString() == propertyName)
                        {
                            str = propertyNode.Attributes["Value"].Value.ToString();
                            return str;
                        }
                    }
                }
                
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return str;
        }
        /// <summary>
        /// Counts every child node of the root, including any comment nodes.
        /// </summary>
        public int GetNumberofPrinters()
        {
            int numberOfPrinters = 0;
            try
            {
                if (!printerXmlLoaded)
                {
                    LoadXml(xmlFileName);
                }
                numberOfPrinters = xmlDoc.DocumentElement.ChildNodes.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return numberOfPrinters;
        }
        /// <summary>
        /// Searches for a Printer element at any depth under a RALREVEXPrinters element whose Name
        /// equals modelName. It returns that element's Lang attribute with SO appended, so Lang "X"
        /// gives "XSO", or an empty string when none matches.
        /// </summary>
        public string GetServiceObjectName(string modelName)
        {
            string ret_val = string.Empty;
            try
            {
                if (!printerXmlLoaded)
                {
                    LoadXml(xmlFileName);
                }
                int count = xmlDoc.DocumentElement.ChildNodes.Count;
                XmlElement root = xmlDoc.DocumentElement;
                XmlNode node = root.SelectSingleNode("//RALREVEXPrinters//Printer[@Name=" + '\'' + modelName + '\'' + "]");
                if (node != null)
                    ret_val = node.Attributes["Lang"].Value.ToString() + "SO";
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret_val;

        }
        /// <summary>
        /// Shows a modal message box with a fixed caption and the given buttons and icon; the
        /// button pressed is not returned.
        /// </summary>
        public void DisplayError(string myError, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            System.Windows.Forms.MessageBox.Show(myError, "Vantrel OPOS Printer 1.14", buttons, icon);
        }
        
        /// <summary>
        /// Returns an array as long as the root's child list. Slot i holds child i's first
        /// attribute if its second attribute equals language ignoring case, otherwise null.
        /// Example: children (A, L1), (B, L2) and (C, l1) with language "L1" give [A, null, C].
        /// </summary>
        public string[] GetDeviceNamesForPrinters(string language)
        {
            try
            {
                if (!printerXmlLoaded)
                {
                    LoadXml(xmlFileName);
                }
                int count = xmlDoc.DocumentElement.ChildNodes.Count;
                XmlElement root = xmlDoc.DocumentElement;
                string[] devNames = new string[count];
                for (int nodeCount = 0; nodeCount < count; nodeCount++)
                {
                    XmlNode node = root.ChildNodes[nodeCount];
                    int count1 = node.Attributes.Count;
                    string devName = node.Attributes.Item(0).Value.ToString();
                    string lang = node.Attributes.Item(1).Value.ToString();
                    if (language.ToUpper() == lang.ToUpper())
                    {
                        devNames[nodeCount] = devName;
                    }
                }
                return devNames;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Writes the first attribute of child i into deviceNames[i] and returns the same array.
        /// The caller must supply at least as many slots as the root has children; otherwise an
        /// IndexOutOfRangeException is rethrown.
        /// </summary>
        public string[] GetDeviceNames(string[] deviceNames)
        {
            try
            {
                if (!printerXmlLoaded)
                {
                    LoadXml(xmlFileName);
                }
                int count = xmlDoc.DocumentElement.ChildNodes.Count;
                XmlElement root = xmlDoc.DocumentElement;
                for (int nodeCount = 0; nodeCount < count; nodeCount++)
                {
                    XmlNode node = root.ChildNodes[nodeCount];
                    int count1 = node.Attributes.Count;
                    string devName = node.Attributes.Item(0).Value.ToString();
                    string lang = node.Attributes.Item(1).Value.ToString();
                    deviceNames[nodeCount] = devName;
                }
                return deviceNames;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fills deviceNames[i] and devTypes[i] with child i's first and second attributes and
        /// returns devTypes. The other methods read these same positions as name and language.
        /// </summary>
        public string[] GetDeviceType(string[] deviceNames, string[] devTypes)
        {
            try
            {
                if (!printerXmlLoaded)
                {
                    LoadXml(xmlFileName);
                }
                int count = xmlDoc.DocumentElement.ChildNodes.Count;
                XmlElement root = xmlDoc.DocumentElement;
                for (int nodeCount = 0; nodeCount < count; nodeCount++)
                {
                    XmlNode node = root.ChildNodes[nodeCount];
                    int count1 = node.Attributes.Count;
                    string devName = node.Attributes.Item(0).Value.ToString();
                    string devType = node.Attributes.Item(1).Value.ToString();
                    deviceNames[nodeCount] = devName;
                    devTypes[nodeCount] = devType;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return devTypes;
        }
        /// <summary>
        /// Returns the second attribute of the first child whose first attribute equals
        /// printerModel exactly (case-sensitive), or an empty string if none does.
        /// </summary>
        public string GetPrinterLanguage(string printerModel)
        {
            string retStr = string.Empty;
            try
            {
                if (!printerXmlLoaded)
                {
                    LoadXml(xmlFileName);
                }
                int count = xmlDoc.DocumentElement.ChildNodes.Count;
                XmlElement root = xmlDoc.DocumentElement;
                for (int nodeCount = 0; nodeCount < count; nodeCount++)
                {
                    XmlNode node = root.ChildNodes[nodeCount];
                    int count1 = node.Attributes.Count;
                    string mName = node.Attributes.Item(0).Value.ToString();
                    if (mName == printerModel)
                    {
                        retStr = node.Attributes.Item(1).Value.ToString();
                        return retStr;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retStr;
        }
    }

}
