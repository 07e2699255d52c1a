/*
 * Loads a point-of-service device configuration XML into memory and edits it. The root's children
 * are service objects; under each are Device elements carrying HardwarePath, HardwareId, Enabled
 * and PnP attributes, with LogicalName and Property children. LoadXml fills the one shared
 * XmlDocument and sets xmlLoaded. Every public query or edit first loads from xmlFileName if
 * nothing is loaded yet, then walks root, service object, device and logical name by position.
 * Edits write the whole document back to xmlFileName through SaveXml. Most errors reach the
 * caller, but LoadXml, the array getters and IsModelNameFound show them in a message box.
 */
namespace DeviceManager
{
	using System;
	using System.Windows.Forms;
	using System.Xml;
	using System.IO;

	/// <summary>
	/// Summary description for RALREVEXDeviceconfig.
	/// </summary>
	public class RALREVEXDeviceconfig
	{
		/// <summary>
		/// Only marks the document as not loaded and clears the path, so a file path must be
		/// supplied through LoadXml (or by setting xmlFileName) before any query; the lazy load in
		/// each method uses whatever xmlFileName holds.
		/// </summary>
		public RALREVEXDeviceconfig()
		{
			xmlLoaded = false;
			xmlFileName = String.Empty;
		}

		#region Variables
		/// <summary>
		/// Never assigned, so as an int field it holds 0; every method that returns SUCCESS
		/// therefore returns 0.
		/// </summary>
		public int SUCCESS;
		/// <summary>
		/// Returned by LoadXml on a failed load and by the lookup-and-edit methods when no device
		/// matches.
		/// </summary>
		public int FAILURE = -1;
		/// <summary>
		/// Set to true only after a successful LoadXml; once true, later calls work on the
		/// in-memory document and do not re-read the file.
		/// </summary>
		public bool xmlLoaded;
		/// <summary>
		/// Path used both for the lazy load and for every save; LoadXml sets it only when loading
		/// succeeds, and SaveXml replaces it with the path it is given.
		/// </summary>
		public string xmlFileName;
		/// <summary>
		/// Created on the first LoadXml call and reused by later loads; it stays null until then,
		/// so SaveXml and every lookup need a prior load.
		/// </summary>
		private XmlDocument xmlDoc;
		#endregion

		#region private functions
		/// <summary>
		/// Appends a node directly under the document itself. A failure is shown in a message box
		/// rather than thrown, and SUCCESS is returned either way.
		/// </summary>
		private int appendChild(XmlNode xmlelem)
		{
			/// XML APIs
			try
			{
				// XmlDocument accepts only one document element, so appending a second element
				// raises an exception that ends up in the message box below.
				xmlDoc.AppendChild(xmlelem);
			}
			catch(Exception ex)
			{
				DisplayError("XmlDocument - Exception while appendChild" + ex.Message.ToString(), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}			
			return SUCCESS;
		}

		//Save Xml file with the xml document content
		public int SaveXml(string fileName)
		{
			// Setting xmlFileName first makes later saves go to this same path, even when it
			// differs from the loaded file.
			try
			{	
				xmlFileName = fileName;
				xmlDoc.Save(xmlFileName); 
			}
			catch(Exception e)
			{
				// Any save failure, such as a bad path or denied access, goes to the caller rather
				// than to a message box.
				throw e;
			}
			return SUCCESS;
		}

        //Adding element to xml file.
		private XmlElement AddChildElement(XmlElement pXmlElem, string szStr)
		{
			/// XML API
			XmlElement childElem = null;
			try 
			{
				// Empty prefix and namespace URI give an element with no namespace, matching the
				// unqualified names the XPath queries use.
				childElem = xmlDoc.CreateElement(string.Empty , szStr, string.Empty);
				pXmlElem.AppendChild(childElem);
			} 
			catch(Exception e) 
			{
				throw e;
			}
			return childElem;
		}

		/// <summary>
		/// Sets or overwrites one attribute on the element and always returns 0; failures such as
		/// an invalid attribute name are rethrown.
		/// </summary>
		private int SetAttributeVal(XmlElement pXmlElem, string szAttribute, string szAttributeVal)
		{
			try 
			{
				pXmlElem.SetAttribute(szAttribute, szAttributeVal);
			}
			catch(Exception e) 
			{
				throw e;
			}
			return 0;
		}

		//Finds the Property element of a device with the given name.
		private XmlNode FindPropertyNode(XmlNode deviceNode, string propertyName)
		{
			// Only direct Property children are checked, and the first one whose Name attribute
			// matches is returned; a Property without a Name attribute is skipped.
			foreach (XmlNode node in deviceNode.SelectNodes("Property"))
			{
				XmlAttribute nameAttrib = node.Attributes["Name"];
				if (nameAttrib != null && nameAttrib.Value == propertyName)
				{
					return node;
				}
			}
			// Null means the device has no such property; ReadProperty then returns an empty
			// string and WriteProperty just appends a new Property.
			return null;
		}

		#endregion

		#region public functions

		//Add Service Object to the file.
		public int AddServiceObject(string szDeviceType, string szServiceObjectName)
		{
			// Becomes true as soon as any root child already has a Name attribute equal to the
			// requested service object name.
			bool flgVal;
			XmlElement rootElem, serviceObjElem;
			try 
			{
				flgVal = false;
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}

				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				rootElem = xmlDoc.DocumentElement;

                // The break below leaves only the attribute loop; the outer loop keeps scanning,
                // which is harmless because the flag stays set.
                for (int i = 0; i < numNodes; ++i)
				{	
					int numAttributes;
					numAttributes = rootElem.ChildNodes[i].Attributes.Count;

					for(int j = 0; j < numAttributes; j++)
					{ 
						if(rootElem.ChildNodes[i].Attributes.Item(j).Name.ToString() == "Name")
						{
							if(rootElem.ChildNodes[i].Attributes.Item(j).Value.ToString() == szServiceObjectName)
							{
								flgVal = true;
								break;
							}
						}
					}
				}
				// A duplicate name returns -1 and leaves the file unchanged.
				if(true == flgVal)
					return -1;
				
				//Create Service Element & append it to root
				serviceObjElem = AddChildElement(rootElem, "ServiceObject");
				SetAttributeVal(serviceObjElem, "Name", szServiceObjectName);
				SetAttributeVal(serviceObjElem, "Type", szDeviceType);
				SaveXml(xmlFileName);
			}
			catch(Exception e)
			{
				throw e;
			}
			return 0;
		}
		/// <summary>
		/// Loads the file into the shared document and returns SUCCESS (0), or shows a message box
		/// and returns FAILURE (-1); only a successful load updates xmlFileName and xmlLoaded.
		/// </summary>
		public int LoadXml(string xmlName)
		{
			string fileNoPath = string.Empty;
			try
			{
				if(null == xmlDoc)
				{
					xmlDoc = new XmlDocument();
				}
				// Taken before loading so the error messages show just the file name, such as
				// "pos.xml", without its folder.
				fileNoPath = Path.GetFileName(xmlName);
				xmlDoc.Load(xmlName);
				xmlFileName = xmlName;
			}
			catch(Exception e)
			{
                // A missing file gets the loading message; any other failure, including malformed
                // XML or a bad path, gets the invalid-path message.
                if (e is FileNotFoundException)
                {
                    DisplayError("Error in loading xml file " + fileNoPath,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    DisplayError("Path given for " + fileNoPath + " is invalid",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return FAILURE;
            }
			xmlLoaded = true;
			return SUCCESS;
		}

		//Add Device Object To pos.xml file
		public int AddDeviceObject(string serviceObjName, string deviceLogicalName, string hardwarePath)
		{
			/// XML APIs
			try 
			{	
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}

				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;

				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numAttributes;
					numAttributes = serviceNode.Attributes.Count;
					for(int j = 0; j < numAttributes; j++)
					{ 
						if(serviceNode.Attributes.Item(j).Name.ToString() == "Name")
						{
							if(serviceNode.Attributes.Item(j).Value.ToString() == serviceObjName)
							{
								int numChildNodes;
								numChildNodes = serviceNode.ChildNodes.Count;
								for(int k =0; k < numChildNodes; k++)
								{

									// Checks only the first attribute of each device's first
									// LogicalName, and only within the matched service object, so
									// the same logical name under another service object is not
									// caught here.
									if (serviceNode.ChildNodes[k].SelectSingleNode("LogicalName").Attributes.Item(0).Value.ToString() == deviceLogicalName)
									{
										System.Console.WriteLine("\n Logical Device name already exist");
										return -1;
									}
								}
								XmlNode deviceElem;
								XmlNode logicalElem;
								// The device is built fully in memory and attached to the service
								// node only at the end, so an exception during building leaves the
								// document unchanged.
								deviceElem = xmlDoc.CreateNode(XmlNodeType.Element, "Device", string.Empty);
								logicalElem = xmlDoc.CreateNode(XmlNodeType.Element, "LogicalName", string.Empty);
								System.Xml.XmlAttribute deviceAttrib;
								deviceAttrib = xmlDoc.CreateAttribute("Name");
								deviceAttrib.Value = deviceLogicalName;
								logicalElem.Attributes.Append(deviceAttrib);
								deviceElem.AppendChild(logicalElem);
								System.Xml.XmlAttribute hardwarePathAttrib;
								hardwarePathAttrib = xmlDoc.CreateAttribute("HardwarePath");
								hardwarePathAttrib.Value = hardwarePath;
								deviceElem.Attributes.Append(hardwarePathAttrib);
								serviceNode.AppendChild(deviceElem);
								SaveXml(xmlFileName);
								return SUCCESS;
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return FAILURE;
		}


		//This function returns true if Hardware path already exist in pos.xml
		public bool IsHardwarePathExist(string hardwarePath)
		{
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}

				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						// A child without a HardwarePath attribute makes the indexer return null,
						// and the resulting exception is rethrown to the caller.
						if(serviceNode.ChildNodes[j].Attributes["HardwarePath"].Value.ToString() == hardwarePath)
						{
							return true;
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return false;
		}
		#endregion
        
        //This Method reads the Number of devices
		public int GetNumberofDevices()
		{	
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				// The absolute path needs the root element to be named PointOfServiceConfig; with
				// any other root name the count is 0.
				XmlNodeList logicalNameNodes = xmlDoc.SelectNodes("/PointOfServiceConfig//ServiceObject//Device//LogicalName");
				return logicalNameNodes.Count;
				}
			catch(Exception e)
			{
				throw e;
			}

		}

		/// Function to get names of the Service Objects in Point of Service Device Configuration file
		public int GetPrinterNames(string[] printerTypeNames)
		{
			int count = 0;
			try
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}

				count = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				int i = 0;
				for (int nIndex = 0; nIndex < count; ++nIndex)
				{	
					string name;
					name = rootElem.ChildNodes[nIndex].Attributes["Name"].Value;
					printerTypeNames[i] = name;
					i++;
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return count;
		}

		//Function to get ServiceObject Name from the file for a given logical name.
		public string ReadServiceObjectName(string logicalPrinterName)
		{
			try 
			{
				string serviceObjectName = string.Empty;
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}

				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
                        XmlNode logicalNameNode;
                        // Only the first LogicalName of a device is compared, so a name added
                        // later through AddMultiLogicalName is not found by this lookup.
                        logicalNameNode = serviceNode.ChildNodes[j].SelectSingleNode("LogicalName");

                        // Children without a LogicalName element, such as comments, are skipped
                        // instead of failing.
                        if (logicalNameNode != null)
                        {
                            string strLogicalName;
                            strLogicalName = logicalNameNode.Attributes["Name"].Value.ToString();
                            if (logicalPrinterName == strLogicalName)
                            {
                                serviceObjectName = serviceNode.Attributes["Name"].Value.ToString();
                                return serviceObjectName;
                            }
                        }
					}
				}
				return serviceObjectName;
			}
			catch(Exception e)
			{
				throw e;
			}
		}

        /// Function to get Printer Device Names in Point of Service Device Configuration file
		public int GetDeviceNames(string[] deviceNames)
		{
			int count = 0;
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}

				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNodeList deviceNodes;
						deviceNodes = serviceNode.ChildNodes[j].SelectNodes("LogicalName");
						int numLogicalName;
						numLogicalName = deviceNodes.Count;
						for(int k=0; k< numLogicalName; k++)
						{
							string name;
							name = deviceNodes[k].Attributes["Name"].Value.ToString();
							deviceNames[count] = name;
							count++;
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return count;
		}

        /// Function to get Logical Names of printer devices.
		public string [] GetLogicalName(string[] logicalNames)
		{
			int count =0;
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}

				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						int numLogicalName;
						numLogicalName = deviceNode.SelectNodes("LogicalName").Count;
						XmlNodeList logicalNode;
						logicalNode = deviceNode.SelectNodes("LogicalName");
						// The same service, device and logical-name order is used in GetModelName
						// and GetDeviceTypes, so index n in all three arrays describes the same
						// logical name.
						for(int k = 0; k < numLogicalName; k++)
						{
							XmlNode logicElem;
							logicElem = deviceNode.SelectSingleNode("LogicalName");
							string name;
							name = logicalNode.Item(k).Attributes["Name"].Value.ToString();
							logicalNames[count] = name;
							count++;
						}
					}
				}
			}
			catch(Exception e)
			{
				DisplayError("XmlDocument - Exception while GetLogicalName" + e.Message.ToString(), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
			return logicalNames;
		}

		/// Function to get Model Names in Point of Service Device Configuration file
		public string [] GetModelName(string[] modelNames)
		{
			int count =0;
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}

				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				string name = string.Empty;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						int numLogicalName;
						numLogicalName = deviceNode.SelectNodes("LogicalName").Count;
						XmlNodeList logicalNode;
						logicalNode = deviceNode.SelectNodes("LogicalName");
						for(int k = 0; k < numLogicalName; k++)
						{
							XmlNode logicElem;
							logicElem = deviceNode.SelectSingleNode("LogicalName");
							string logicalName;
							logicalName = logicalNode.Item(k).Attributes["Name"].Value.ToString();
							name = string.Empty;
							// The plain ModelName property is tried first; if it is missing or
							// empty, a name-prefixed property is tried, e.g. logical name
							// "Printer1" looks up "Printer1_ModelName".
							name = this.ReadProperty(logicalName, "ModelName");
							if(name == string.Empty)
								name = this.ReadProperty(logicalName,logicalName + "_ModelName");
							// Every "SO" substring is removed, not just a suffix; for example
							// "TM88SO" becomes "TM88".
							modelNames[count] = name.Replace("SO",string.Empty);
							name = String.Empty;
							count++;
						}
					}
				}
			}
			catch(Exception e)
			{
				DisplayError("XmlDocument - Exception while GetModelName" + e.Message.ToString(), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
			return modelNames;
		}
		/// Function to get device types in Point of Service device Configuration file
		public string [] GetDeviceTypes(string[] deviceTypes)
		{
			int count =0;
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}

				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					string name;
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					// Read once per service object and repeated for each of its logical names; a
					// device with two logical names gives two identical entries.
					name = serviceNode.Attributes["Name"].Value.ToString();
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						int numLogicalName;
						numLogicalName = deviceNode.SelectNodes("LogicalName").Count;
						XmlNodeList logicalNode;
						logicalNode = deviceNode.SelectNodes("LogicalName");
						for(int k = 0; k < numLogicalName; k++)
						{
							XmlNode logicElem;
							logicElem = deviceNode.SelectSingleNode("LogicalName");
							string logicalName;
							logicalName = logicalNode.Item(k).Attributes["Name"].Value.ToString();
							deviceTypes[count] = name;
							count++;
						}
					}
				}
			}
			catch(Exception e)
			{
				DisplayError("XmlDocument - Exception while GetDeviceTypes" + e.Message.ToString(), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
			return deviceTypes;
		}

		/// Function to see if the given model name is alredy found in Point of Service Configuration file
		public bool IsModelNameFound(string modelName)
		{
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						// A device missing either Property raises an exception, which is shown in
						// a message box and ends the search with false, even if a later device
						// would have matched.
						string strModel = deviceNode.SelectSingleNode("Property[@Name='ModelName']").Attributes["Value"].Value.ToString();
						string portName = deviceNode.SelectSingleNode("Property[@Name='PortType']").Attributes["Value"].Value.ToString();
						if (portName == "USB" && modelName == strModel)
						{
							return true;
						}
					}
				}
			}
			catch(Exception e)
			{
				DisplayError("XmlDocument - Exception while GetModelNames" + e.Message.ToString(), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// Function to add multi logical names in Point of Service Device Configuration file
		public int AddMultiLogicalName(string modelName, string logicalName, string hardwarePath)
		{
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}				
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						string strModel = deviceNode.SelectSingleNode("Property[@Name='ModelName']").Attributes["Value"].Value.ToString();
						string portName = deviceNode.SelectSingleNode("Property[@Name='PortType']").Attributes["Value"].Value.ToString();
						// Every device checked must have both Property entries and a HardwarePath
						// attribute; a device without them throws, and the exception is rethrown
						// to the caller.
						string strHardwarePath = deviceNode.Attributes["HardwarePath"].Value.ToString();
						if (portName == "USB" && strHardwarePath == hardwarePath && modelName == strModel)
						{
							XmlNode logicElem;
							logicElem = xmlDoc.CreateNode(XmlNodeType.Element, "LogicalName", string.Empty);
							System.Xml.XmlAttribute logicalNameAttrib;
							logicalNameAttrib = xmlDoc.CreateAttribute("Name");
							logicalNameAttrib.Value = logicalName;
							logicElem.Attributes.Append(logicalNameAttrib);
							deviceNode.AppendChild(logicElem); 
							SaveXml(xmlFileName);
							return SUCCESS;
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return 0;
		}

		//This Method reads the Number of Service Objects
		public int GetNumberofSO()
		{	
			int numNodes = 0;
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
			}
			catch(Exception e)
			{
				throw e;
			}
			return numNodes;
		}

        /// Function to set Hradware Path to the printer device in Point Of Service Device Configuration file.
		public int SetDeviceHardwarePath(string deviceLogicalName, string hardwarePath)
		{
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
                        XmlNode logicElem;
                        logicElem = deviceNode.SelectSingleNode("LogicalName");
                        if (logicElem != null)
                        {
                            string strLogicalName;
                            strLogicalName = logicElem.Attributes["Name"].Value.ToString();
                            if (strLogicalName == deviceLogicalName)
                            {
                                //Store HardwarePath as an attribute in Device element
                                System.Xml.XmlAttribute hardwarePath1;
                                hardwarePath1 = xmlDoc.CreateAttribute("HardwarePath");
                                hardwarePath1.Value = hardwarePath;
                                // Appending an attribute whose name already exists replaces the
                                // old one, so calling this again updates the path instead of
                                // adding a second attribute.
                                deviceNode.Attributes.Append(hardwarePath1);

                                SaveXml(xmlFileName);
                                return SUCCESS;
                            }
                        }
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return FAILURE;
		}

        /// Function to set Hardware Identifier for the printer device in Point Of Service Device Configuration file.
		public int SetDeviceHardwareID(string deviceLogicalName, string hardwareId)
		{
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
                        XmlNode logicElem;
                        logicElem = deviceNode.SelectSingleNode("LogicalName");
                        if (logicElem != null)
                        {
                            string strLogicalName;
                            strLogicalName = logicElem.Attributes["Name"].Value.ToString();
                            if (strLogicalName == deviceLogicalName)
                            {
								System.Xml.XmlAttribute hardwareElem;
								hardwareElem = xmlDoc.CreateAttribute("HardwareId");
								hardwareElem.Value = hardwareId;
								deviceNode.Attributes.Append(hardwareElem);

                                SaveXml(xmlFileName);
                                return SUCCESS;
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return FAILURE;
		}

        /// Function to set Enabled Flag to the printer device dynamically.
		public int SetEnabled(string deviceLogicalName, string flagValue)
		{
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
                        XmlNode logicElem;
                        logicElem = deviceNode.SelectSingleNode("LogicalName");
                        if (logicElem != null)
                        {
                            string strLogicalName;
                            strLogicalName = logicElem.Attributes["Name"].Value.ToString();
                            if (strLogicalName == deviceLogicalName)
                            {
								System.Xml.XmlAttribute Enabled;
								Enabled = xmlDoc.CreateAttribute("Enabled");
								Enabled.Value = flagValue;
								deviceNode.Attributes.Append(Enabled);

                                SaveXml(xmlFileName);
                                return SUCCESS;
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return FAILURE;
		}

        /// Function to set Plug and Play Flag to the printer device dynamically.
		public int SetPnP(string deviceLogicalName, string flagValue)
		{
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
                        XmlNode logicElem;
                        logicElem = deviceNode.SelectSingleNode("LogicalName");
                        if (logicElem != null)
                        {
                            string strLogicalName;
                            strLogicalName = logicElem.Attributes["Name"].Value.ToString();
                            if (strLogicalName == deviceLogicalName)
                            {
								System.Xml.XmlAttribute PnP;
								PnP = xmlDoc.CreateAttribute("PnP");
								PnP.Value = flagValue;
								deviceNode.Attributes.Append(PnP);

                                SaveXml(xmlFileName);
                                return SUCCESS;
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return FAILURE;
		}

        /// Function to get Hradware Path to the printer device in Point Of Service Device Configuration file.
		public string GetHardwarePath(string deviceName)
		{
			string devicePath = string.Empty;
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						XmlNodeList logicalNodes;
						logicalNodes = deviceNode.SelectNodes("LogicalName");
						int numLogicalName;
						numLogicalName = logicalNodes.Count;
						for(int k = 0; k < numLogicalName; k++)
						{
							if (logicalNodes[k].Attributes["Name"].Value.ToString() == deviceName)
							{
								// A matched device with no HardwarePath attribute throws here, and
								// the exception is rethrown to the caller.
								devicePath = deviceNode.Attributes["HardwarePath"].Value.ToString();
								return devicePath;
							}
						}										
					}
				}
				return devicePath;
			}
			catch(Exception e)
			{
				throw e;
			}
		}

        /// Function to get Hradware ID of the printer device in Point Of Service Device Configuration file.
		public string GetHardwareID(string deviceName)
		{
			string hardwareId = string.Empty;
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						XmlNodeList logicalNodes;
						logicalNodes = deviceNode.SelectNodes("LogicalName");
						int numLogicalName;
						numLogicalName = logicalNodes.Count;
						for(int k = 0; k < numLogicalName; k++)
						{
							if (logicalNodes[k].Attributes["Name"].Value.ToString() == deviceName)
							{
								hardwareId = deviceNode.Attributes["HardwareId"].Value.ToString();
								return hardwareId;
							}
						}										
					}
				}
				return hardwareId;
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		/// Function to read property of the printer device 
		public string ReadProperty(string logicalDeviceName, string propertyName)
		{
			string propVal = string.Empty;
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}				
				XmlElement rootElem = xmlDoc.DocumentElement;				
				int noOfServices = rootElem.ChildNodes.Count;
				for(int i = 0; i < noOfServices; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int noDeviceNodes;
					noDeviceNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< noDeviceNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						XmlNodeList logicalNode;
						logicalNode = deviceNode.SelectNodes("LogicalName");
						int numLogicalName;
						numLogicalName = logicalNode.Count;
						for(int k = 0; k < numLogicalName; k++)
						{
							if (logicalNode.Item(k).Attributes["Name"].Value.ToString() == logicalDeviceName)
							{
								string propertyNameSeq = propertyName;
								XmlNode propNode = FindPropertyNode(deviceNode, propertyNameSeq);
								// If a device with this name lacks the property, the search goes
								// on to later devices, so a duplicate logical name elsewhere can
								// still supply the value.
								if (propNode != null)
								{
									propVal = propNode.Attributes["Value"].Value.ToString();
									j = noDeviceNodes;
									i = noOfServices;
									return propVal;
								}
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return propVal;
		}

		/// Function to set pproperty of the printer device 
		public int WriteProperty(string logicalDeviceName, string propertyName, string propertyVal)
		{
			try 
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}
				int numNodes;
				numNodes = xmlDoc.DocumentElement.ChildNodes.Count;
				XmlElement rootElem = xmlDoc.DocumentElement;
				for(int i = 0; i < numNodes; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int numChildNodes;
					numChildNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j< numChildNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						XmlNodeList logicalNodes;
						logicalNodes = deviceNode.SelectNodes("LogicalName");
						int numLogicalName;
						numLogicalName = logicalNodes.Count;
						for(int k = 0; k < numLogicalName; k++)
						{
							if (logicalNodes[k].Attributes["Name"].Value.ToString() == logicalDeviceName)
							{
								string propertyNameSeq = propertyName;
								// Only the first Property with this name is removed before the new
								// one is appended, so the rewritten property moves to the end of
								// the device's children.
								XmlNode tempNode = FindPropertyNode(deviceNode, propertyNameSeq);
								if (tempNode != null)	//check if the property exists
								{
									//remove the existing property and then write it
									deviceNode.RemoveChild(tempNode);
								}
								XmlNode propNode;
								propNode = xmlDoc.CreateNode(XmlNodeType.Element, "Property", string.Empty);
								System.Xml.XmlAttribute propNameAttrib;
								propNameAttrib = xmlDoc.CreateAttribute("Name");
								propNameAttrib.Value = propertyName;
								propNode.Attributes.Append(propNameAttrib);
								System.Xml.XmlAttribute propValAttrib;
								propValAttrib = xmlDoc.CreateAttribute("Value");
								propValAttrib.Value = propertyVal;
								propNode.Attributes.Append(propValAttrib);
								deviceNode.AppendChild(propNode); 
							}
						}										
					}
				}
				SaveXml(xmlFileName);
				return SUCCESS;
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		/// Function to delete devices node from the Point Of Service Device Configuration file
		public string DeleteDevice(string logicalDeviceName)
		{
			string serviceObjName = string.Empty;
			try
			{
				if(!xmlLoaded)
				{
					LoadXml(xmlFileName);
				}				
				XmlElement rootElem = xmlDoc.DocumentElement;				
				int noServices = rootElem.ChildNodes.Count;
				for(int i = 0; i < noServices; ++i)
				{	
					XmlNode serviceNode; 
					serviceNode = rootElem.ChildNodes[i];
					int noDeviceNodes;
					noDeviceNodes = serviceNode.ChildNodes.Count;
					for(int j=0; j < noDeviceNodes; j++)
					{
						XmlNode deviceNode = serviceNode.ChildNodes[j];
						XmlNodeList logicalNode;
						logicalNode = deviceNode.SelectNodes("LogicalName");
						int numLogicalName;
						numLogicalName = logicalNode.Count;
						for(int k = 0; k < numLogicalName; k++)
						{
							string strLogicalName = logicalNode.Item(k).Attributes["Name"].Value.ToString();
							XmlNode logicElem;
							logicElem = logicalNode.Item(k);
							if (strLogicalName == logicalDeviceName)
							{
								serviceObjName = serviceNode.Attributes["Name"].Value.ToString();
								// A device with several logical names, e.g. two, loses only the
								// matching LogicalName element; a device with a single name is
								// removed together with its HardwarePath and properties.
								if (numLogicalName > 1)
								{
									deviceNode.RemoveChild(logicElem);
								}
								else
								{
									serviceNode.RemoveChild(deviceNode);
								}
								// The method returns right after the removal, so the child
								// collections being walked are not read again after they change.
								SaveXml(xmlFileName);
								return serviceObjName;
							}
						}										
					}
				}
				return serviceObjName;			
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#region Error_Handling

		/// <summary>
		/// Every message uses one fixed caption, and the box blocks until the user closes it, which
		/// halts the calling method until then.
		/// </summary>
		public void DisplayError(string myError, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			MessageBox.Show(myError, "Sample OPOS Printer 1.14", buttons, icon);
		}

		#endregion
	}
}
