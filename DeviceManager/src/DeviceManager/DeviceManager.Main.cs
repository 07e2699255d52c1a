using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Diagnostics;
using Utility;
using System.Resources;
using System.Drawing;

namespace DeviceManager
{
    public partial class DeviceManager : System.Windows.Forms.Form
	{
		[STAThread]
		private static void Main()
		{
			// Process.GetProcessesByName counts this process as well, so a count of 1 means no
			// other instance is running. A second launch exits silently without showing a window.
			if (Process.GetProcessesByName("DeviceManager").Length <= 1)
			Application.Run(new DeviceManager());
		}
        /// <summary>
        /// This function will update the device tree each time after the each operation.
        /// like for adding, deleting and final modification also.
        /// </summary>
		private void UpdateTree()
		{
			try 
			{
				treeNode.Nodes.Clear();
				
				//clearing the tree.
				int numberOfServiceObjects = objRALREVEXConfig.GetNumberofSO();
				// With no service objects installed there are no printer parent nodes, so the
				// fields are cleared and the port type reset to its first entry (Bluetooth) before
				// leaving.
				if(numberOfServiceObjects==0)
				{	
					ClearFields();
					cmbPortType.SelectedIndex = 0;
					return;
				}
                //Create as many tree node objects as number of printers(service Objects) installed in the system.
                treeNodePrinter = new TreeNode[numberOfServiceObjects];
				printerTypeNames= new String[numberOfServiceObjects];
				objRALREVEXConfig.GetPrinterNames(printerTypeNames);
				//Adding printers to tree.
				for(int i=0; i < numberOfServiceObjects; i++)
				{
					
					// The "SO" suffix is stripped so the node text can be compared with
					// constZPLPrinter and constCPCLPrinter. For example, "ZPLSO" becomes "ZPL".
					// Service objects matching neither constant get an array slot but are never
					// added to the tree.
					treeNodePrinter[i]=new System.Windows.Forms.TreeNode(printerTypeNames[i].Replace("SO","")) ;
					if (treeNodePrinter[i].Text.ToUpper().Trim()== constZPLPrinter.ToUpper().Trim())
					{
						treeNodePrinter[i].ImageIndex =1;
						treeNodePrinter[i].SelectedImageIndex=1;
						//Add zpl  printers to the device tree
                        treeNode.Nodes.Add(treeNodePrinter[i]);										
						treeNode.Expand();
					}
					else if (treeNodePrinter[i].Text.ToUpper().Trim() ==	constCPCLPrinter.ToUpper().Trim())
					{
						treeNodePrinter[i].ImageIndex =2;
						treeNodePrinter[i].SelectedImageIndex=2;
						//Add Cpcl printers to the device tree
                        treeNode.Nodes.Add(treeNodePrinter[i]);
                        treeNode.Expand();
					}
				}
				
				int numberOfDevices			= objRALREVEXConfig.GetNumberofDevices();
				if(numberOfDevices == 0) 
				{	
					//clearing the tree.
					ClearFields();
					cmbPortType.SelectedIndex = 0;
					return;
				}

				String[]    logicalNames	= new String[numberOfDevices];
				String[]    modelNames		= new String[numberOfDevices];
				String[]    deviceTypes		= new String[numberOfDevices];
				logicalNames				= objRALREVEXConfig.GetLogicalName(logicalNames);
				modelNames					= objRALREVEXConfig.GetModelName(modelNames);
				deviceTypes					= objRALREVEXConfig.GetDeviceTypes(deviceTypes);   
                //Device name will store the selected device name in the device tree.
                //If it is add operation this will be null.
				deviceName = txtLogicalName.Text.Trim();

				//Creating tree node object for each printer.
				for(int i=0;i < numberOfDevices;i++) 
				{
					// The PRINTMANAGER entry is a device record but is never shown as a printer in
					// the tree.
					if(logicalNames[i].ToUpper().Trim() == "PRINTMANAGER".ToUpper().Trim()) 
					{
						continue;
					}
					
					TreeNode node = new System.Windows.Forms.TreeNode(logicalNames[i]);
					//Attaching the device's icon in the tree to node based on i.e their device type.
					//Attaching the tree node to their respective printers like zpl or cpcl.
					if((deviceTypes[i].ToUpper().Trim()== "ZPLSO".ToUpper().Trim()))
						
					{
						node.ImageIndex = 3;
						node.SelectedImageIndex = 3;
						// Every parent whose text matches the ZPL constant receives the node. If
						// two service objects strip to the same name, the same TreeNode would be
						// added twice, and WinForms throws when a node already has a parent.
						for(int j = treeNodePrinter.Length, temp = 0; temp < j; temp++)
						{
							if((treeNodePrinter[temp].Text.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim()))
							{
								treeNodePrinter[temp].Nodes.Add(node);
								treeNodePrinter[temp].Expand();
							}
						}
                        // deviceName was read from txtLogicalName before the loop, so the device
                        // being edited stays selected after the rebuild.
                        if (deviceName.ToUpper().Trim() == node.Text.Trim().ToUpper().Trim())
                        {
                            tvListDevice.SelectedNode = node;
                        }
					}
					else if((deviceTypes[i].ToUpper().Trim()=="CPCLSO".ToUpper().Trim()))
					{
						node.ImageIndex = 4;
						node.SelectedImageIndex = 4;
						for(int j = treeNodePrinter.Length, temp = 0; temp < j; temp++)
						{
							if((treeNodePrinter[temp].Text.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim())) 
							{
								treeNodePrinter[temp].Nodes.Add(node);
								treeNodePrinter[temp].Expand();
							}
                        }
                        if(deviceName.ToUpper().Trim() == node.Text.ToUpper().Trim())
                        {
                            tvListDevice.SelectedNode = node;
                        }
                    }
                    // This runs after the name match and overrides it for the first device only.
                    // For any later device, the earlier name match wins.
                    if (i==0)
                    {
                        tvListDevice.SelectedNode = node;
                    }
				}
				
			}
			catch(Exception excp) 
			{
				// Rethrowing with "throw excp" resets the stack trace to this method.
				throw excp;
			}
		}
        /// <summary>
        /// Update is to tree after deleting the device.
        /// </summary>
        /// <param name="serviceObjectName">Service object of the device</param>
        /// <param name="deviceName">name of the device</param>
        /// <param name="action">can be insert/update</param>
        /// <param name="deviceNamemodifiable">Modified device name</param>
		private void UpdatedTree(string serviceObjectName, string deviceName, string action, string deviceNamemodifiable) 
		{
			try 
			{
				TreeNode node = new System.Windows.Forms.TreeNode(deviceName);
				if((serviceObjectName.ToUpper().Trim()=="ZPLSO".ToUpper().Trim())) 
				{
					/* If the device is ZPL device, then following code searches "ZPL" Printer */
					/* in parent node and updates the ZPLSO node under it.                    */
					node.ImageIndex = 3;
					node.SelectedImageIndex = 3;
					for(int i=treeNodePrinter.Length, temp = 0; temp < i; temp++)
					{
						if((treeNodePrinter[temp].Text.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim()))
						{
							// Action strings are compared case-insensitively. Any action other
							// than "Insert" or "update" is treated as a delete.
							if(action.ToUpper().Trim()=="Insert".ToUpper().Trim())
							{
							treeNodePrinter[temp].Nodes.Add(node);
							}
								//Updating or deleting the device.
							else 
							{
								// The count is captured before the loop, but every branch that
								// changes the collection returns immediately, so the stale bound
								// is never used after a removal.
								int NumberNode = treeNodePrinter[temp].Nodes.Count;
						
								for(int j=0; j<NumberNode; j++) 
								{
									if((treeNodePrinter[temp].Nodes[j].Text.ToUpper().Trim() == deviceName.ToUpper().Trim()))	
									{
										if (action.ToUpper().Trim()=="update".ToUpper().Trim())
										{								
											// The node is renamed in place rather than rebuilt, so
											// its parent and icon are preserved.
											treeNodePrinter[temp].Nodes[j].Text = deviceNamemodifiable;								
											// The renamed node is selected, so the device is shown under its
											// new name.
											tvListDevice.SelectedNode = treeNodePrinter[temp].Nodes[j];
											tvListDevice.Focus();
											return;
										 }
										 else
										 {
										treeNodePrinter[temp].Nodes.Remove(treeNodePrinter[temp].Nodes[j]);
										return;
										}
									}
								}
							}                         
							// This is only reached on Insert, or when no child matched the name,
							// because the update and delete branches return early.
							treeNodePrinter[temp].Expand();
						}
					}
					if( deviceName.ToUpper().Trim()== node.Text.ToUpper().Trim())
					{
					tvListDevice.SelectedNode=node;
					}
				} 
				else if((serviceObjectName.ToUpper().Trim()=="CPCLSO".ToUpper().Trim())) 
				{
					/* If the device is CPCL device, then following code searches "CPCL" Printer */
					/* in parent node and updates the CPCLSO node under it.                    */
					node.ImageIndex = 4;
					node.SelectedImageIndex = 4;
					for(int i=treeNodePrinter.Length, temp = 0; temp < i; temp++)
					{
						if((treeNodePrinter[temp].Text.ToUpper().Trim() == constCPCLPrinter.ToUpper().Trim())) 
						{
							if(action.ToUpper().Trim()=="Insert".ToUpper().Trim())
							{
								treeNodePrinter[temp].Nodes.Add(node);
							} 
							else 
							{
								int ChildNodescount = treeNodePrinter[temp].Nodes.Count;

								for(int j=0; j<ChildNodescount; j++)
								{
									if((treeNodePrinter[temp].Nodes[j].Text.ToUpper().Trim() == deviceName.ToUpper().Trim()))
									{
										if (action.ToUpper().Trim()=="update".ToUpper().Trim())
										{	
											if(((treeNodePrinter[temp].Nodes[j].Text.ToUpper().Trim()) == deviceName.ToUpper().Trim()))
											{
												treeNodePrinter[temp].Nodes[j].Text = deviceNamemodifiable;								
												tvListDevice.SelectedNode = treeNodePrinter[temp].Nodes[j];
											tvListDevice.Focus();
											return;
											}
										}
										else 
										{
											if((treeNodePrinter[temp].Nodes[j].Text.ToUpper().Trim() == deviceName.ToUpper().Trim()))
											{
											treeNodePrinter[temp].Nodes.Remove(treeNodePrinter[temp].Nodes[j]);
											return;
											}
										}
									}
								}
							}						
							treeNodePrinter[temp].Expand();
						}
					}
					if( deviceName.ToUpper().Trim()== node.Text.ToUpper().Trim())
					{
					tvListDevice.SelectedNode=node;
					}
				}
				// This unconditionally selects the freshly built node, overriding the selection
				// made above. For an unknown service object name, this is a node that was never
				// added to the tree.
				tvListDevice.SelectedNode = node;
				tvListDevice.Focus();
				
			}
			catch(Exception excp) 
			{
				throw excp;
			}
		}
		
        /// <summary>
        /// This event is called when ever port type id changed.
        /// It hides and display the tab page based on the communication 
        /// type selected by the user.
        /// </summary>
		private void cmbPortType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				dmErrorProvider.SetError(cmbPortType, String. Empty);
				lblErrorMsg.Text =String. Empty;
				btnCancel.Enabled=true;
				// The index order must match the items in cmbPortType: 0 Bluetooth, 1 WiFi, 2
				// Parallel, 3 Serial, 4 USB. Bluetooth and Serial share grpSerial and differ only
				// in its caption.
				switch(cmbPortType.SelectedIndex)
				{
					case 0:
				{
                    //Bluetooth
					grpSerial.Visible			= true;
					grpIP.Visible				= false;
					grpParallel.Visible			= false;
					grpUSBConfiguaration.Visible= false;	
					grpSerial.Text				="Bluetooth Configuration";
					LoadValuesForInterfaceChange();
					break;
				}
					case 1:
				{
                    //WiFi
					grpSerial.Visible			= false;
					grpIP.Visible				= true;
					grpParallel.Visible			= false;
					grpUSBConfiguaration.Visible= false;
					grpIP.Text					="IP/WiFi Configuration";
					LoadValuesForInterfaceChange();
					break;
				}
					case 2:
				{
                    //Parallel
					grpSerial.Visible			= false;
					grpIP.Visible				= false;
					grpParallel.Visible			= true;
					grpUSBConfiguaration.Visible= false;
					grpParallel.Text			="Parallel Configuration";
					LoadValuesForInterfaceChange();
					break;
				}
					case 3:
				{
                    //Serial
					grpSerial.Visible			= true;
					grpIP.Visible				= false;
					grpParallel.Visible			= false;
					grpUSBConfiguaration.Visible= false;
					grpSerial.Text				="Serial Configuration";
					LoadValuesForInterfaceChange();
					break;
				}
					case 4:
				{
                    //USB
					grpUSBConfiguaration.Visible= true;
					grpSerial.Visible			= false;
					grpIP.Visible				= false;
					grpParallel.Visible			= false;
					grpUSBConfiguaration.Text   ="USB Configuration";
					// USB is the only interface that does not reload values on a change.
					break;
				}
				}
				// Any port change marks both the communication and general settings as modified
				// and allows Apply.
				btnApply.Enabled=true;
				communication=true;
				general=true;
			}
			catch(Exception excp) 
			{
				//if exception arise is FileNotFoundException. Then the POSConfiguration file is not available.
				//Having this condition ensures, since the POSConfiguration file is dynamic. It can be added later.
				//ignore the message and continue processing.
				if(!(excp is FileNotFoundException))
				MessageBox.Show(excp.Message.ToString(), "Contoso OPOS Device Manager "+version, MessageBoxButtons.OK,MessageBoxIcon.Error);	
			}
		}
		/// <summary>
		/// Rounds the numeric text to the nearest whole number.
		/// </summary>
		/// <param name="name">Numeric text</param>
		/// <returns>The rounded value</returns>
		private int ForRoundOff(string name)
		{
			try
			{
				// The text is parsed as a double in the current culture, then Convert.ToInt32
				// rounds half to even. For example, "2.5" gives 2 and "3.5" gives 4. Empty or
				// non-numeric text throws FormatException.
				return Convert.ToInt32(Convert.ToDouble(name.ToString().Trim()));
			}
			catch(Exception excp)
			{
				throw excp;
			}
		}
		/// <summary>
		/// check the device name already exists or not.
		/// </summary>
		private bool IsAlreadyExists(string deviceName) 
		{
			bool status = false;
			try 
			{
				int numberOfDevices = objRALREVEXConfig.GetNumberofDevices();
				String[] logicalNames = new String[numberOfDevices];
				objRALREVEXConfig.GetDeviceNames(logicalNames);
				for(int i=0; i < numberOfDevices; i++) 
				{
					// The name match is case-insensitive and ignores surrounding whitespace, so
					// "Printer1 " duplicates "PRINTER1".
					if(deviceName.ToUpper().Trim() == logicalNames[i].ToUpper().Trim()) 
					{
						status = true;
						break;
					}
				}
				return status;
			}
			catch(Exception excp) 
			{
				throw excp;
			}
		}
        /// <summary>
        /// This function will set the font file location path.
        /// </summary>
        /// <returns>FontXML file path with the file name details</returns>
        private string GetFontFileName()
		{
			Microsoft.Win32.RegistryKey hkIn = null ;
			// On a 64-bit OS the key is read from the Wow6432Node view, where 32-bit installs
			// register under HKLM\SOFTWARE.
			if(Utility.Utility.Is64BitOperatingSystem())
			{
				hkIn =	Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\POSfor.NET\ControlAssemblies");
			}
			else
			{
				hkIn =	Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.NET\ControlAssemblies");
			}
			// If the registry value is absent, targetFileName keeps whatever it held before.
			// OpenSubKey returns null when the key is missing, which makes this line throw.
			if (hkIn.GetValue("FendaVel")!= null)
			{
				targetFileName=hkIn.GetValue("FendaVel").ToString();
			}
			return Path.Combine(targetFileName, @"Font.xml");
		}
        /// <summary>
        /// Disable the controls based on the operation.
        /// </summary>
		private void DisableControls()
		{
			try
			{
				grpPOSDevice.Enabled				= false; 
				cmbPortType.Enabled					= false; 
				lblPortType.Enabled					= false;
				grpUSBConfiguaration.Enabled		= false;
				grpSerial.Enabled		            = false;	
				grpParallel.Enabled					= false;
				grpIP.Enabled			            = false;
				grpConfigSettings.Enabled			= false;
			}
			catch(Exception excp) 
			{ 
				throw excp; 
			}
		}
        /// <summary>
        /// Enable the control based on the operation.
        /// </summary>
		private void EnableControls()
		{
			try
			{
				grpPOSDevice.Enabled				= true; 
				cmbPortType.Enabled					= true; 
				lblPortType.Enabled					= true;
				grpUSBConfiguaration.Enabled		= true;
				grpSerial.Enabled		            = true;
				grpParallel.Enabled					= true;
				grpIP.Enabled			            = true;
				grpConfigSettings.Enabled			= true;
			}
			catch(Exception excp) 
			{ 
				throw excp; 
			}
		}
        /// <summary>
        /// Get the Font Xml file from the fixed location.
        /// </summary>
        private DataSet GetFontXML()
		{
			string fileName = string.Empty;
            DataSet dsFontxml=new DataSet();
            try
			{		
				fileName = GetFontFileName();
				// This fills xmlFontDoc, which LoadFontTree walks separately. A load failure is
				// only reported here and returns -1; ReadXml on the next line then throws for the
				// same file.
				LoadFontXml(fileName);
                dsFontxml.ReadXml(fileName);
				return dsFontxml;
			}
			catch(Exception excp) 
			{
				throw excp;
			}
            finally
            {
                // The DataSet is disposed in finally after being returned to the caller.
                // DataSet.Dispose does not release its tables, so the caller can still read them.
                if (dsFontxml != null)
                {
                    dsFontxml.Dispose();
                }
            }
        }
        //*
        // *Load the font details from the Xml in the Tree.
        //*
        private void LoadFontTree()
		{
			string[] fontAttributes= new string[100];
            DataSet dsfontxmlnode = new DataSet();
            try 
			{
				dsfontxmlnode = GetFontXML();
                DataTable[] tblListOfPrinters = new DataTable[dsfontxmlnode.Tables.Count];
                TreeNode[] childNodes = new TreeNode[dsfontxmlnode.Tables.Count];
				tvwFontInfo.Nodes.Clear();
				// x holds the icon of the last row processed. After the row loop it becomes the
				// icon of the table's parent node, which is 2 for CPCL and 1 otherwise. A table
				// with no rows inherits x from the previous table.
				int count=0,x =1;
				System.Xml.XmlElement root;
				count = xmlFontDoc.DocumentElement.ChildNodes.Count;
				root =  xmlFontDoc.DocumentElement;
				TreeNode treeNode =new TreeNode("Font Type Face");
				treeNode.ImageIndex=0;
				treeNode.SelectedImageIndex=0;
				tvwFontInfo.Nodes.Add(treeNode);
				// Create the parent nodes
				
					for (int i = 0; i < dsfontxmlnode.Tables.Count; i++)
					{
						tblListOfPrinters[i]=dsfontxmlnode.Tables[i];
						childNodes[i] = new TreeNode(tblListOfPrinters[i].TableName.ToString());
						for(int j=0; j < tblListOfPrinters[i].Rows.Count; j++)
						{
							//Show the Printer names in tree structure
							DataRow dr1 = tblListOfPrinters[i].Rows[j];
							//Show the Font names in tree structure
							if(tblListOfPrinters[i].TableName.ToString().ToUpper() == constCPCLPrinter)
							{
								x=2;
								TreeNode childNode =new TreeNode(dr1["Font_Face"].ToString()+","+dr1["Font_Size"].ToString());
								childNode.ImageIndex=2;
								childNode.SelectedImageIndex=2;
								childNodes[i].Nodes.Add(childNode);
							}
							else
							{
								x=1;
								TreeNode childNode =new TreeNode(dr1["Font_Face"].ToString());
								childNode.ImageIndex=1;
								childNode.SelectedImageIndex=1;		
								childNodes[i].Nodes.Add(childNode);
							}
						}							
						childNodes[i].ImageIndex=x;
						childNodes[i].SelectedImageIndex=x;									
						treeNode.Nodes.Add(childNodes[i]);	
					}
					tvwFontInfo.ExpandAll();
                
			}
			catch(Exception excp) 
			{
				throw excp;
			}
            finally
            {
                if (dsfontxmlnode != null)
                {
                    dsfontxmlnode.Dispose();
                }
            }
        }
        /// <summary>
        /// Loads the font xml file into the font document.
        /// </summary>
        /// <param name="xmlName">Full path of the font xml file</param>
        /// <returns>0 on success, -1 when the file could not be loaded</returns>
		private int LoadFontXml(string xmlName)
		{
			string fileName = string.Empty;
			try
			{
				if (xmlFontDoc == null)
				{
					xmlFontDoc = new System.Xml.XmlDocument();
				}
				fileName = Path.GetFileName(xmlName);
				xmlFontDoc.Load(xmlName);
			}
			catch(Exception excp)
			{
				if (excp is FileNotFoundException)
				{
					DisplayError("Error in loading xml file " + fileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					DisplayError("Path given for " + fileName + " is invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return -1;
			}
			return 0;
		}
        /// <summary>
        /// Handles the tool bar buttons: switching between the font and the printer view,
        /// adding and deleting a device and showing the about box.
        /// </summary>
		private void tbPOSPrinter_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// operation holds the button text in uppercase and is compared against "FONT". Once
			// the button reads "Printer", clicking it falls through to the printer view below.
			operation = e.Button.Text.ToString().Trim().ToUpper();
			try
			{
				if (operation == "FONT")
				{
					//Switch to the font view.
					tbtnFont.Text			= "Printer";
					tbtnFont.ImageIndex		= 0;
					tbtnFont.ToolTipText	= "View Printer";
					ClearFontDetails();
					EnableFontDetails();
					cmbPrinterModel.SelectedIndex = 0;
					grpFontInfo.BringToFront();
					tvwFontInfo.BringToFront();
					LoadFontTree();
					btnSave.Text			= "Save";
					btnApply.Visible		= false;
					btnCancel.Visible		= false;
					tbtnDelete.Enabled		= false;
					cmbPrinterModel.Focus();
					return;
				}
				//Switch back to the printer view.
				tbtnFont.ImageIndex		= 3;
				tbtnFont.ToolTipText	= "View Font";
				tbtnFont.Text			= "Font";
				grpFontInfo.SendToBack();
				tvwFontInfo.SendToBack();
				btnApply.Visible		= true;
				btnCancel.Visible		= true;
				// With nothing selected, the root node is selected and the default name is used. A
				// Delete in this state would target that literal name.
				if (tvListDevice.SelectedNode == null)
				{
					tvListDevice.SelectedNode = treeNode;
					deviceNameModifiable = "Contoso OPOS Printer".ToUpper().Trim();
				}
				else
				{
					deviceNameModifiable = tvListDevice.SelectedNode.Text.Trim();
				}
				if (e.Button.Text.ToUpper().Trim() == "Add".ToUpper().Trim())
				{
					btnCancel.Enabled = true;
					lblErrorMsg.Text = String.Empty;
					EnableControls();
					tabctrlMain.SelectedIndex = 0;
					grpPOSDevice.Text		= "Add Contoso OPOS Printer Information".Trim();
					grpConfigSettings.Text	= "Add Configuration Settings Information".Trim();
					lstSelectedPrinter.Items.Clear();
					btnApply.Text = "Apply".Trim();
					general = true;
					btnApply.Enabled = false;
					// Buttons[1] is disabled during an add and re-enabled by Delete, so index 1
					// must remain the Delete button.
					tbPOSPrinter.Buttons[1].Enabled = false;
					// A missing or unreadable printer-name XML ends the application, because the
					// device list cannot be filled without it.
					if (objReadPrinterNames.LoadXml(printerModelsXmlPath) < 0)
					{
						TerminateApplication();
					}
					//Fill the device names of the supported printers.
					int numberOfPrinters = objReadPrinterNames.GetNumberofPrinters();
					String[] printerNames = new String[numberOfPrinters];
					objReadPrinterNames.GetDeviceNames(printerNames);
					cmbDeviceName.Items.Clear();
					for (int i = 0; i < numberOfPrinters; i++)
					{
						cmbDeviceName.Items.Add(printerNames[i]);
					}
					cmbDeviceName.SelectedIndex = 0;
					// Adding a device sets the port type to USB (index 4). This fires
					// cmbPortType_SelectedIndexChanged, which shows the USB group before
					// LoadValues runs.
					cmbPortType.SelectedIndex = 4;
					LoadValues();
					txtLogicalName.Text = String.Empty;
					cmbDeviceName.Focus();
					units = cmbUnits.Text.ToString().Trim();
					tabctrlMain.SelectedIndex = 0;
					cmbDeviceName.Focus();
				}
				else if (e.Button.Text.ToUpper().Trim() == "About".ToUpper().Trim())
				{
					Help aboutDialog = new Help();
					aboutDialog.ShowDialog();
				}
				else if (e.Button.Text.ToUpper().Trim() == "Delete".ToUpper().Trim())
				{
					lblErrorMsg.Text = String.Empty;
					tbPOSPrinter.Buttons[1].Enabled = true;
					if (MessageBox.Show("Are you sure you want to delete '" + deviceNameModifiable + "' ?", "Contoso OPOS Device Manager " + version, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The configuration entry is deleted first, because its return value names
						// the service object, and that name decides which printer parent
						// UpdatedTree searches.
						string deletedServiceObject = objRALREVEXConfig.DeleteDevice(deviceNameModifiable);
						DeleteSubKey(deviceNameModifiable);
						UpdatedTree(deletedServiceObject, deviceNameModifiable, "Delete", deviceName);
						lblErrorMsg.Text = "Contoso OPOS Printer '" + deviceNameModifiable + "' deleted ";
					}
				}
			}
			catch(Exception excp)
			{
				if(!(excp is FileNotFoundException))
				MessageBox.Show(excp.Message.ToString(), "Contoso OPOS Device Manager "+version, MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
        /// <summary>
        /// Shows an error message to the user.
        /// </summary>
		private static void DisplayError(string myError, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			try
			{
				MessageBox.Show(myError, "Contoso OPOS Device Manager", buttons, icon);
			}
			catch(Exception excp)
			{
				throw excp;
			}
		}
    }
}
