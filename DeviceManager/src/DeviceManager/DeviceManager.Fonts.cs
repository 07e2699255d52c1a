/*
 * Handles the device manager form's printer option controls (cutter, tear-off notification,
 * polling interval, audit log) and its font editor. The option handlers store each choice as a
 * string field such as notifyTearOff or enableAuditLog, and enable Cancel. The font editor keeps
 * one XML element per font, named after its printer model. Reads go through GetFontXML into a
 * DataSet with one table per model, which fills the edit controls and sets the next free index.
 * Writes load the file into xmlFontDoc, remove or append elements, save, then rebuild the tree.
 * btnSave's caption, "Save" or "Update", is the mode flag set by mnuFontAdd_Click and LoadFontInfo
 * and read by DoFontSave and btnReset_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Data;
using System.Text;
using CheckComboBoxItem;

namespace DeviceManager
	{
	public partial class DeviceManager : System.Windows.Forms.Form
		{

		/// <summary>
		/// Rebuilds the cmbOperationMode choices whenever the cutter box changes, and always
		/// selects the first entry. The ZPL branch (service object "ZPLSO" or constZPLPrinter)
		/// hides tear-off notification and sets notifyTearOff to "No". Only the other branch writes
		/// isCutterEquipped.
		/// </summary>
		private void chkIsCutterEquipped_CheckStateChanged(object sender, System.EventArgs e)
			{
			try
				{
				btnCancel.Enabled = true;
				// Both sides are upper-cased and trimmed, so the match ignores case and
				// surrounding spaces.
				if ((serviceObjectName.ToUpper().Trim() == "ZPLSO".ToUpper().Trim()) || (serviceObjectName.ToUpper().Trim() == constZPLPrinter.ToUpper().Trim()))
					{
					chkNotify.Visible = false;
					chkNotify.Enabled = false;
					notifyTearOff = "No";

					if (chkIsCutterEquipped.Checked == true)
						{
						// Continuous paper offers only Cutter and rewind; any other mode gets all
						// five choices, with Cutter first.
						if (cmbMode.Text == "Continuous")
							{
							cmbOperationMode.Items.Clear();
							cmbOperationMode.Items.Add("Cutter");
							cmbOperationMode.Items.Add(operationRewind);
							cmbOperationMode.SelectedIndex = 0;
							}
						else
							{
							cmbOperationMode.Items.Clear();
							cmbOperationMode.Items.Add("Cutter");
							cmbOperationMode.Items.Add("Tear Off");
							cmbOperationMode.Items.Add(operationRewind);
							cmbOperationMode.Items.Add("Peel Off");
							cmbOperationMode.Items.Add("Applicator");
							cmbOperationMode.SelectedIndex = 0;
							}
						}
					else
						{
						// Removes only the "Cutter" entry and keeps the rest. If the list is then
						// empty, setting index 0 throws, and the catch below shows the message.
						cmbOperationMode.Items.Remove("Cutter");
						cmbOperationMode.SelectedIndex = 0;
						}
					}
				else
					{
					if (chkIsCutterEquipped.Checked == true)
						{
						// Notification stays available only when the mode is not Continuous and
						// the current operation is Tear Off. The list is rebuilt without Cutter,
						// so Tear Off is selected again.
						if (cmbMode.Text.ToUpper().Trim() != "Continuous".ToUpper().Trim() && cmbOperationMode.Text.ToUpper().Trim() == "Tear Off".ToUpper().Trim())
							{
							isCutterEquipped = "Yes";
							chkNotify.Visible = true;
							chkNotify.Enabled = true;
							cmbOperationMode.Items.Clear();
							cmbOperationMode.Items.Add("Tear Off");
							cmbOperationMode.Items.Add(operationRewind);
							cmbOperationMode.Items.Add("Peel Off");
							cmbOperationMode.Items.Add("Applicator");
							cmbOperationMode.SelectedIndex = 0;
							}
						else
							{
							// In every other cutter case only rewind is offered, and notification
							// is forced off.
							isCutterEquipped = "Yes";
							chkNotify.Checked = false;
							chkNotify.Enabled = false;
							notifyTearOff = "No";
							cmbOperationMode.Items.Clear();
							cmbOperationMode.Items.Add(operationRewind);
							cmbOperationMode.SelectedIndex = 0;
							}
						}
					else
						{
						// Without a cutter the notify box stays visible but is unchecked and
						// disabled, so notifyTearOff can only be "No".
						isCutterEquipped = "No";
						chkNotify.Visible = true;
						chkNotify.Checked = false;
						chkNotify.Enabled = false;
						notifyTearOff = "No";
						}
					}
				}
			catch(Exception ex)
				{
				// The error is shown and swallowed, so a failed rebuild leaves whatever items were
				// already added.
				MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

		/// <summary>
		/// Maps the checkbox onto the "Yes"/"No" string kept in notifyTearOff.
		/// </summary>
		private void chkNotify_CheckedChanged(object sender, System.EventArgs e)
			{
			try
				{
				btnCancel.Enabled = true;
				if(chkNotify.Checked == false)
					notifyTearOff = "No";
				else
					notifyTearOff = "Yes";

				}
			catch(Exception ex)
				{
				MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

		/// <summary>
		/// Writes the same value as chkNotify_CheckedChanged without enabling Cancel, so the result
		/// does not depend on which handler fires first.
		/// </summary>
		private void chkNotify_CheckStateChanged(object sender, System.EventArgs e)
			{
			if(chkNotify.Checked == false)
				notifyTearOff = "No";
			else
				notifyTearOff = "Yes";
			}

		/// <summary>
		/// Any accepted value change removes the range error that txtPollingInterval_KeyPress may
		/// have set.
		/// </summary>
		private void txtPollingInterval_ValueChanged(object sender, System.EventArgs e)
			{
			try
				{
				dmErrorProvider.SetError(txtPollingInterval, String.Empty);
				lblErrorMsg.Text = string.Empty;
				btnCancel.Enabled = true;
				}
			catch(Exception ex)
				{
				MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

		/// <summary>
		/// Filters keystrokes in the polling box. A space is dropped silently. Any other non-digit
		/// except backspace (char 8) is dropped and shows the range error. Digits pass through
		/// without a range check here.
		/// </summary>
		private void txtPollingInterval_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
			{
			try
				{
				if (e.KeyChar == ' ')
					{
					e.Handled = true;
					// Switches the tab control to the page at index 2 so the focused box and its
					// error mark are visible.
					tabctrlMain.SelectedIndex = 2;
					txtPollingInterval.Focus();
					btnCancel.Enabled = true;
					return;
					}

				if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
					{
					e.Handled = true;
					tabctrlMain.SelectedIndex = 2;
					// With Minimum 1 and Maximum 60 the text reads "Polling Interval range should
					// be between 1 and 60".
					string msg = "Polling Interval range should be between " + txtPollingInterval.Minimum.ToString() + " and " + txtPollingInterval.Maximum.ToString();
					dmErrorProvider.SetError(txtPollingInterval, msg);
					lblErrorMsg.Text = msg;
					txtPollingInterval.Focus();
					btnCancel.Enabled = true;
					}
				}
			catch(Exception ex)
				{
				MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}


		/// <summary>
		/// Both branches set enableAuditLog to "On" or "Off" from the checkbox in the same way, so
		/// the service object does not change the result.
		/// </summary>
		private void chkEnableAuditLog_CheckedChanged(object sender, System.EventArgs e)
			{
			try
				{
				if ((serviceObjectName.ToUpper().Trim() == "ZPLSO".ToUpper().Trim()))
					{
					btnCancel.Enabled = true;
					if(chkEnableAuditLog.Checked == true)
						{
						enableAuditLog = "On";
						}
					else
						{
						enableAuditLog = "Off";
						}
					}
				else
					{
					btnCancel.Enabled = true;
					if(chkEnableAuditLog.Checked == true)
						{
						enableAuditLog = "On";
						}
					else
						{
						enableAuditLog = "Off";
						}
					}
				}
			catch(Exception ex)
				{
				MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

		/// <summary>
		/// Clears every font error mark, then saves only if ValidateFont passes, so only errors
		/// from the current validation remain visible. A null SelectedItem throws here and ends in
		/// the message box.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
			{    
			try
				{
				//clear any error
				dmErrorProvider.SetError(txtFontName, string.Empty);
				if(cmbPrinterModel.SelectedItem.ToString() == constZPLPrinter)
					dmErrorProvider.SetError(chkCmbCharacterSet, string.Empty);
				dmErrorProvider.SetError(txtFontHeight, string.Empty);
				dmErrorProvider.SetError(txtFontWidth, string.Empty);
				dmErrorProvider.SetError(txtFontSize, string.Empty);
				dmErrorProvider.SetError(txtLineHeight, string.Empty);
				dmErrorProvider.SetError(txtCharWidth, string.Empty);
				dmErrorProvider.SetError(txtInterGap, string.Empty);
				lblErrorMsg.Text = string.Empty;

				if(ValidateFont())
				DoFontSave();
				}
			catch(Exception ex)
				{
				MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

		/// <summary>
		/// Writes the edit form into the font XML file. In Update mode it confirms first, then
		/// replaces the matching element with one rebuilt from the controls, keeping txtFontIndex
		/// as its index. In Save mode it appends a new element whose index is one past the current
		/// maximum for the model. Exceptions are rethrown to btnSave_Click, which shows them.
		/// </summary>
		private void DoFontSave()
			{
			try
				{
				String rtl = "NO";
				// Refreshes cpclFontCount and zplFontCount from the file before the Save branch
				// reads them.
				SetMaxIndexCount();

				if( btnSave.Text == "Update" )
					{
					string fontName = string.Empty;

					try
						{
						// The font key is the selected tree label in upper case. With no selected
						// node this throws, and the printer model name is used instead.
						fontName = tvwFontInfo.SelectedNode.Text.ToUpper();
						}
					catch
						{
						fontName = cmbPrinterModel.SelectedItem.ToString();
						}

					//Let us open the Font File for manipulation
					string fileName = GetFontFileName();
					// The steps below work on xmlFontDoc for this file.
					LoadFontXml(fileName);

					DialogResult dlgResult = MessageBox.Show("Are you sure you want to update Font TypeFace '" + fontName  + "' ?", "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question);

					if( dlgResult == DialogResult.Yes )
						{
						//delete the existing font info
						int printerNodeCount = this.xmlFontDoc.DocumentElement.ChildNodes.Count;
						XmlElement root = this.xmlFontDoc.DocumentElement;
						for(int i = 0; i < printerNodeCount; i++)
							{
							XmlNode tmpPrintNode = this.xmlFontDoc.DocumentElement.ChildNodes[i];
							XmlNode fontFaceNode = tmpPrintNode.ChildNodes[1];
							XmlNode fontSizeNode = tmpPrintNode.ChildNodes[2];

							String fontFaceName = fontFaceNode.InnerText.ToUpper();
							String fontSizeValue = fontSizeNode.InnerText.ToUpper();


							String fontNameInWidget = fontFaceName + "," + fontSizeValue;
							if(tmpPrintNode.LocalName == constZPLPrinter)
								{
								fontNameInWidget = fontFaceName;
								}

							if(fontName == fontNameInWidget)
								{
								root.RemoveChild(tmpPrintNode);
								i = printerNodeCount;
								}
							// The file is written on every pass of the loop, including passes that
							// remove nothing.
							this.SaveXml(fileName);
							}

						//This is to add the new Font Information
						//Append the printer node

						xmlElement = xmlFontDoc.CreateElement("", cmbPrinterModel.Text.Trim(), "");
						StringBuilder sb = new StringBuilder();

						sb.Append("<Font_Index>" + txtFontIndex.Text.Trim() + "</Font_Index>");
						sb.Append("<Font_Face>" + txtFontName.Text.Trim() + "</Font_Face>");
						// ZPL puts CharacterSetNumber third and stores the height as Font_Size.
						// Font_Face stays the second child either way, which the key loops rely
						// on.
						if (cmbPrinterModel.SelectedItem.ToString() == constZPLPrinter)
							{
							sb.Append("<CharacterSetNumber>" + chkCmbCharacterSet.Text.Trim() + "</CharacterSetNumber>");
							sb.Append("<Font_Size>" + txtFontHeight.Text.Trim() + "</Font_Size>");
							}
						else
							sb.Append("<Font_Size>" + txtFontSize.Text.Trim() + "</Font_Size>");

						sb.Append("<Font_Height>" + txtFontHeight.Text.Trim() + "</Font_Height>");
						sb.Append("<Font_Width>" + txtFontWidth.Text.Trim() + "</Font_Width>");
						sb.Append("<Line_Height>" + txtLineHeight.Text.Trim() + "</Line_Height>");
						sb.Append("<Char_Gap_Width>" + txtInterGap.Text.Trim() + "</Char_Gap_Width>");
						sb.Append("<Total_Char_Width>" + txtCharWidth.Text.Trim() + "</Total_Char_Width>");
						// Any RightToLeft choice other than the first is written as "YES";
						// otherwise rtl keeps "NO".
						if (cmbRightToLeft.SelectedIndex != 0)
							{
							rtl = "YES";
							}

						sb.Append("<RightToLeft>" + rtl + "</RightToLeft>");
						xmlElement.InnerXml = sb.ToString();

						//Append the child element to root
						root.AppendChild(xmlElement);

						this.SaveXml(fileName);

						//reload the font tree
						this.LoadFontTree();

						//shift focus
						this.tvwFontInfo.Focus();
						lblErrorMsg.Text = "Font Information '" + fontName + "' Updated";
						}

					// On No nothing has been removed or written in Update mode.
					if( dlgResult == DialogResult.No )
						{
						this.tvwFontInfo.Focus();
						return;
						}

					}

				if( this.btnSave.Text == "Save")
					{
					string fontName = string.Empty;

					try
						{
						fontName = tvwFontInfo.SelectedNode.Text.ToUpper();
						}
					catch
						{
						fontName = cmbPrinterModel.SelectedItem.ToString();
						}

					string fileName = GetFontFileName();
					LoadFontXml(fileName);

					//delete the existing font info
					int printerNodeCount = this.xmlFontDoc.DocumentElement.ChildNodes.Count;
					XmlElement root = this.xmlFontDoc.DocumentElement;
					for(int i = 0; i < printerNodeCount; i++)
						{
						XmlNode tmpPrintNode = this.xmlFontDoc.DocumentElement.ChildNodes[i];
						XmlNode fontFaceNode = tmpPrintNode.ChildNodes[1];
						XmlNode fontSizeNode = tmpPrintNode.ChildNodes[2];

						String fontFaceName = fontFaceNode.InnerText.ToUpper();
						String fontSizeValue = fontSizeNode.InnerText.ToUpper();


						String fontNameInWidget = fontFaceName + "," + fontSizeValue;
						if(tmpPrintNode.LocalName == constZPLPrinter)
							{
							fontNameInWidget = fontFaceName;
							}

						if(fontName == fontNameInWidget)
							{
							root.RemoveChild(tmpPrintNode);
							i = printerNodeCount;
							}
						this.SaveXml(fileName);
						}

					//This is to add the new Font Information
					//Append the printer node

					xmlElement = xmlFontDoc.CreateElement("", cmbPrinterModel.Text.Trim(), "");
					StringBuilder sb = new StringBuilder();
					// For example, with CPCL indices 0, 1 and 4 already stored, cpclFontCount is
					// 5, and the new font gets index 5.
					int nextFontIndex = 0;

					// The new index comes from the chosen printer model: cpclFontCount when the
					// model is CPCL, zplFontCount otherwise.
					if(cmbPrinterModel.Text.Trim().ToUpper()==constCPCLPrinter)
						nextFontIndex = cpclFontCount;
					else
						nextFontIndex = zplFontCount;

					sb.Append("<Font_Index>" + nextFontIndex.ToString() + "</Font_Index>");
					sb.Append("<Font_Face>" + txtFontName.Text.Trim() + "</Font_Face>");
					if (cmbPrinterModel.SelectedItem.ToString() == constZPLPrinter)
						{
						sb.Append("<CharacterSetNumber>" + chkCmbCharacterSet.Text.Trim() + "</CharacterSetNumber>");
						sb.Append("<Font_Size>" + txtFontHeight.Text.Trim() + "</Font_Size>");
						}
					else
						sb.Append("<Font_Size>" + txtFontSize.Text.Trim() + "</Font_Size>");

					sb.Append("<Font_Height>" + txtFontHeight.Text.Trim() + "</Font_Height>");
					sb.Append("<Font_Width>" + txtFontWidth.Text.Trim() + "</Font_Width>");
					sb.Append("<Line_Height>" + txtLineHeight.Text.Trim() + "</Line_Height>");
					sb.Append("<Char_Gap_Width>" + txtInterGap.Text.Trim() + "</Char_Gap_Width>");
					sb.Append("<Total_Char_Width>" + txtCharWidth.Text.Trim() + "</Total_Char_Width>");
					if (cmbRightToLeft.SelectedIndex != 0)
						{
						rtl = "YES";
						}

					sb.Append("<RightToLeft>" + rtl + "</RightToLeft>");
					xmlElement.InnerXml = sb.ToString();

					//Append the child element to root
					root.AppendChild(xmlElement);

					// Built in the same form as the tree label ("FACE,SIZE", or FACE alone for
					// ZPL), but not upper-cased.
					String fontDetails = txtFontName.Text.Trim() + "," + txtFontSize.Text.Trim();
					if(cmbPrinterModel.SelectedItem.ToString() == constZPLPrinter)
						fontDetails = txtFontName.Text.Trim();

					// The new element is already in xmlFontDoc, but it reaches the file only if
					// the user answers Yes.
					DialogResult dlgResult = MessageBox.Show("Are you sure you want to add Font TypeFace '" + fontDetails  + "' ?",
						"Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question);
					if( dlgResult == DialogResult.Yes )
						{
						this.SaveXml(fileName);

						//reload the font tree
						this.LoadFontTree();

						//shift focus
						this.tvwFontInfo.Focus();
						lblErrorMsg.Text = "Font Information '" + fontDetails + "' Added";
						}

					if( dlgResult == DialogResult.No )
						{
						this.tvwFontInfo.Focus();
						}
					}
				}
			catch(Exception ex)
				{
				throw ex;
				}
			}

		/// <summary>
		/// Every tree selection reloads the edit form.
		/// </summary>
		private void tvwFontInfo_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
			{
			try
				{
				LoadFontInfo();
				}
			catch(Exception ex)
				{
				throw ex;
				}
			}

		/// <summary>
		/// Fills the edit controls from the selected tree node. The root clears and disables the
		/// form. A printer node clears it once the loop finds the table with its name. A font node
		/// finds the table named after its parent and copies the matching row, which switches the
		/// editor to Update mode. The loaded index is kept in fontIndexModifiable.
		/// </summary>
		private void LoadFontInfo()
			{
			DataSet fontInfoDs = new DataSet();

			try
				{
				string fontTypeFace = "Font Type Face";
				string selectedTableName = string.Empty;

				selectedTableName = tvwFontInfo.SelectedNode.Text.ToUpper();

				if (tvwFontInfo.SelectedNode.Text.ToUpper() ==  fontTypeFace.ToUpper().Trim())
					{
					lblErrorMsg.Text = string.Empty;
					this.ClearFontDetails();
					return;
					}

				// A node without a parent has no model to look up, so nothing is loaded.
				if (tvwFontInfo.SelectedNode.Parent == null)
					{
					return;
					}
				string printerModel = tvwFontInfo.SelectedNode.Parent.Text.ToUpper();

				//Read XML Data and fill in controls
				fontInfoDs = GetFontXML();

				DataTable fontTable = new DataTable();
				int fontDsCount = fontInfoDs.Tables.Count;
				DataTable[] tmpFontTable = new DataTable[fontDsCount];

				// For a font node the model set here is set again later from the parent's text
				// when its row is found.
				if (tvwFontInfo.SelectedNode.Text.ToString() == constCPCLPrinter)
					{
					//clear any error
					dmErrorProvider.SetError(txtFontName, string.Empty);
					dmErrorProvider.SetError(txtFontHeight, string.Empty);
					dmErrorProvider.SetError(txtFontWidth, string.Empty);
					dmErrorProvider.SetError(txtFontSize, string.Empty);
					dmErrorProvider.SetError(txtLineHeight, string.Empty);
					dmErrorProvider.SetError(txtCharWidth, string.Empty);
					dmErrorProvider.SetError(txtInterGap, string.Empty);
					lblErrorMsg.Text = string.Empty;

					cmbPrinterModel.SelectedIndex = 0;
					chkCmbCharacterSet.Enabled = false;
					}
				else
					{
					//clear any error
					dmErrorProvider.SetError(txtFontName, string.Empty);
					dmErrorProvider.SetError(chkCmbCharacterSet, string.Empty);
					dmErrorProvider.SetError(txtFontHeight, string.Empty);
					dmErrorProvider.SetError(txtFontWidth, string.Empty);
					dmErrorProvider.SetError(txtFontSize, string.Empty);
					dmErrorProvider.SetError(txtLineHeight, string.Empty);
					dmErrorProvider.SetError(txtCharWidth, string.Empty);
					dmErrorProvider.SetError(txtInterGap, string.Empty);
					lblErrorMsg.Text = string.Empty;

					cmbPrinterModel.SelectedIndex = 1;
					chkCmbCharacterSet.Enabled = true;
					}

				chkCmbCharacterSet.Focus();

				// If no table matches the parent, fontTable stays empty, and the form switches to
				// Update without loading any values.
				for(int i = 0; i< fontDsCount ; i++)
					{
					tmpFontTable[i] = fontInfoDs.Tables[i];

					if(tmpFontTable[i].TableName == selectedTableName)
						{
						ClearFontDetails();
						return;
						}

					if(tmpFontTable[i].TableName.ToString().ToUpper() == printerModel)
						fontTable = tmpFontTable[i];
					}

				EnableFontDetails();
				// The model is locked because the row being edited belongs to one model's element.
				cmbPrinterModel.Enabled = false;
				this.btnSave.Text = "Update";

				//loop thru all the rows
				int rowCount = fontTable.Rows.Count;

				for(int i=0; i< rowCount; i++)
					{
					DataRow row = fontTable.Rows[i];
					String fontName = row["Font_Face"].ToString().ToUpper();

					// CPCL rows are matched by "FACE,SIZE", ZPL rows by face alone, mirroring the
					// tree labels.
					if(printerModel == constCPCLPrinter)
						fontName = row["Font_Face"].ToString().ToUpper() + "," + row["Font_Size"].ToString().ToUpper();

					if(fontName == selectedTableName)
						{
						cmbPrinterModel.Text = printerModel;
						txtFontName.Text = row["Font_Face"].ToString();

						if(printerModel.ToUpper() == constZPLPrinter)
							{
							// The stored set list is split on commas, and each box item is checked
							// when its Name equals one of the parts. For example, "0,13" checks
							// the items named "0" and "13". Parts are not trimmed, so "0, 13"
							// would not match "13".
							string[] values = row["CharacterSetNumber"].ToString().Split(",".ToCharArray());
							int valCount = values.Length;
							int boxCount = this.chkCmbCharacterSet.Items.Count;

							for (int j = 0; j < boxCount; j++)
								{
								this.chkCmbCharacterSet.SetItemChecked(j, false);

								for (int k = 0; k < valCount; k++)
									{
									string val = values[k].ToString();
									CCBoxItem item = (CCBoxItem)this.chkCmbCharacterSet.Items[j];

									if (val == item.Name.ToString())
										{
										this.chkCmbCharacterSet.SetItemChecked(j, true);
										}
									}
								}
							// The stored string is shown as-is after the checks are applied.
							this.chkCmbCharacterSet.Text = row["CharacterSetNumber"].ToString();
							}

						txtFontIndex.Text = row["Font_Index"].ToString();
						txtFontHeight.Text = row["Font_Height"].ToString();
						txtFontWidth.Text = row["Font_Width"].ToString();
						txtFontSize.Text = row["Font_Size"].ToString();
						txtLineHeight.Text = row["Line_Height"].ToString();
						txtInterGap.Text = row["Char_Gap_Width"].ToString();
						txtCharWidth.Text = row["Total_Char_Width"].ToString();
						txtFontSize.Enabled = true;
						chkCmbCharacterSet.Enabled = false;

						if (printerModel == constZPLPrinter)
							{

							// Ten columns is the full ZPL layout ending in RightToLeft. With fewer
							// columns the RightToLeft lookup would throw, so it is skipped and the
							// combo keeps its earlier selection.
							if(fontTable.Columns.Count == 10)
								{
								String rtl = row["RightToLeft"].ToString();
								cmbRightToLeft.SelectedIndex = 0;
								if (rtl.ToUpper() == "YES")
									{
									cmbRightToLeft.SelectedIndex = 1;
									}
								}
							cmbPrinterModel.SelectedIndex = 1;
							// ZPL stores its height as Font_Size, so the size box is emptied and
							// disabled, and the character set box is enabled.
							txtFontSize.Text = string.Empty;
							txtFontSize.Enabled = false;
							chkCmbCharacterSet.Enabled = true;
							}
						}
					}
				fontIndexModifiable = txtFontIndex.Text.ToString().Trim();
				txtFontName.Focus();
				chkCmbCharacterSet.Focus();
				}
			catch(Exception ex)
				{
				throw ex;
				}
			finally
				{
				// Disposes the DataSet returned by GetFontXML.
				if(fontInfoDs != null)
					{
					fontInfoDs.Dispose();
					}
				}
			}

		/// <summary>
		/// For the table whose upper-cased name equals cmbPrinterModel.Text, takes the largest
		/// value in the first column (Font_Index) plus one as that model's next index. For example,
		/// indices 0, 2 and 3 give 4, and an empty table gives 1. A model with no table leaves both
		/// counts unchanged. A non-numeric index throws FormatException.
		/// </summary>
		private void SetMaxIndexCount()
			{
			DataSet fontInfoDs = new DataSet();

			try
				{
				string tableName = cmbPrinterModel.Text;

				//Read XML Data and fill in controls
				fontInfoDs = GetFontXML();

				DataTable fontTable = new DataTable();
				int fontDsCount = fontInfoDs.Tables.Count;
				DataTable[] tmpFontTable = new DataTable[fontDsCount];

				for(int i = 0; i< fontDsCount ; i++)
					{
					tmpFontTable[i] = fontInfoDs.Tables[i];

					if(tmpFontTable[i].TableName.ToString().ToUpper() == tableName)
						{
						fontTable = tmpFontTable[i];
						int rowCount = fontTable.Rows.Count;

						int maxFontIndex = 0;
						for(int j = 0; j < rowCount ; j++)
							{
							int fontIndex = Convert.ToInt32(fontTable.Rows[j][0].ToString());
							if (fontIndex > maxFontIndex)
								maxFontIndex = fontIndex;
							}
							if(tmpFontTable[i].TableName.ToString().ToUpper() == constZPLPrinter)
								zplFontCount = maxFontIndex + 1;
							else if(tmpFontTable[i].TableName.ToString().ToUpper() == constCPCLPrinter)
								cpclFontCount = maxFontIndex + 1;
						}
					}
				}
			catch(Exception ex)
				{
				throw ex;
				}
			finally
				{
				if(fontInfoDs != null)
					{
					fontInfoDs.Dispose();
					}
				}
			}

		/// <summary>
		/// Blanks the font fields and errors, resets RightToLeft to its first entry, and disables
		/// editing. txtFontIndex and the character set items are left as they are.
		/// </summary>
		private void ClearFontDetails()
			{
			try
				{
				//clear any error
				dmErrorProvider.SetError(txtFontName, string.Empty);
				dmErrorProvider.SetError(chkCmbCharacterSet, string.Empty);
				dmErrorProvider.SetError(txtFontHeight, string.Empty);
				dmErrorProvider.SetError(txtFontWidth, string.Empty);
				dmErrorProvider.SetError(txtFontSize, string.Empty);
				dmErrorProvider.SetError(txtLineHeight, string.Empty);
				dmErrorProvider.SetError(txtCharWidth, string.Empty);
				dmErrorProvider.SetError(txtInterGap, string.Empty);
				lblErrorMsg.Text = string.Empty;

				txtFontName.Text = string.Empty;
				txtFontHeight.Text = string.Empty;
				txtFontWidth.Text = string.Empty;
				txtFontSize.Text = string.Empty;
				txtLineHeight.Text = string.Empty;
				txtCharWidth.Text = string.Empty;
				txtInterGap.Text = string.Empty;
				chkCmbCharacterSet.Text = string.Empty;
				this.cmbRightToLeft.SelectedIndex = 0;
				DisableFontDetails();
				}
			catch(Exception ex)
				{
				throw ex;
				}
			}

		/// <summary>
		/// Blanks the same fields but leaves the controls enabled and cmbRightToLeft untouched. It
		/// also rebuilds the character set list with one CCBoxItem per charSet entry, using the
		/// position as its second argument, which gives a fresh unchecked list for a new font.
		/// </summary>
		private void ClearFontInformation()
			{
			try
				{
				//clear any error
				dmErrorProvider.SetError(txtFontName, string.Empty);
				dmErrorProvider.SetError(chkCmbCharacterSet, string.Empty);
				dmErrorProvider.SetError(txtFontHeight, string.Empty);
				dmErrorProvider.SetError(txtFontWidth, string.Empty);
				dmErrorProvider.SetError(txtFontSize, string.Empty);
				dmErrorProvider.SetError(txtLineHeight, string.Empty);
				dmErrorProvider.SetError(txtCharWidth, string.Empty);
				dmErrorProvider.SetError(txtInterGap, string.Empty);
				lblErrorMsg.Text = string.Empty;

				txtFontName.Text = string.Empty;
				txtFontHeight.Text = string.Empty;
				txtFontWidth.Text = string.Empty;
				txtFontSize.Text = string.Empty;
				txtLineHeight.Text = string.Empty;
				txtCharWidth.Text = string.Empty;
				txtInterGap.Text = string.Empty;
				chkCmbCharacterSet.Text = string.Empty;

				//Clear the combo box and add new again
				chkCmbCharacterSet.Items.Clear();

				for (int i = 0; i < charSet.Length; i++)
					{
					CCBoxItem obj = new CCBoxItem(charSet[i], i);
					chkCmbCharacterSet.Items.Add(obj);
					}

				chkCmbCharacterSet.MaxDropDownItems = 5;
				chkCmbCharacterSet.DisplayMember = "Name";
				chkCmbCharacterSet.ValueSeparator = ",";
				}
			catch(Exception ex)
				{
				throw ex;
				}
			}

		/// <summary>
		/// Covers the model, text fields, Save and Reset. chkCmbCharacterSet and cmbRightToLeft are
		/// set separately by the callers.
		/// </summary>
		private void DisableFontDetails()
			{
			try
				{
				cmbPrinterModel.Enabled = false;
				txtFontName.Enabled = false;
				txtFontHeight.Enabled = false;
				txtFontWidth.Enabled = false;
				txtFontSize.Enabled = false;
				txtLineHeight.Enabled = false;
				txtCharWidth.Enabled = false;
				txtInterGap.Enabled = false;
				btnSave.Enabled = false;
				btnReset.Enabled = false;
				}
			catch(Exception ex)
				{
				throw ex;
				}
			}

		private void EnableFontDetails()
			{
			try
				{
				cmbPrinterModel.Enabled = true;
				txtFontName.Enabled = true;
				txtFontHeight.Enabled = true;
				txtFontWidth.Enabled = true;
				txtFontSize.Enabled = true;
				txtLineHeight.Enabled = true;
				txtCharWidth.Enabled = true;
				txtInterGap.Enabled = true;
				btnSave.Enabled = true;
				btnReset.Enabled = true;
				}
			catch(Exception ex)
				{
				throw ex;
				}
			}

		/// <summary>
		/// Starts a new font in Save mode. This only happens from the root node or a printer node;
		/// font nodes do nothing. From the root the model defaults to CPCL and stays editable. From
		/// the ZPL node the character set box is enabled and the size box disabled. With no
		/// selected node the check throws, and the message box shows.
		/// </summary>
		private void mnuFontAdd_Click(object sender, System.EventArgs e)
			{
			try
				{
					if ((tvwFontInfo.SelectedNode.Text == constCPCLPrinter) || (tvwFontInfo.SelectedNode.Text == constZPLPrinter) || (tvwFontInfo.SelectedNode.Text == "Font Type Face"))
					{
						EnableFontDetails();
						this.btnSave.Text = "Save";
						cmbPrinterModel.Text = tvwFontInfo.SelectedNode.Text.ToUpper();

						if (tvwFontInfo.SelectedNode.Text == "Font Type Face")
						{
							cmbPrinterModel.Text = constCPCLPrinter;
							cmbPrinterModel.Enabled = true;
						}

						if (tvwFontInfo.SelectedNode.Text == constZPLPrinter)
						{
							this.chkCmbCharacterSet.Enabled = true;
							this.txtFontSize.Enabled = false;
						}

						// Runs after the mode and model are set, so the form starts blank with an
						// unchecked character set list.
						ClearFontInformation();

						this.chkCmbCharacterSet.Focus();
					}
				}
			catch(Exception ex)
				{
				MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

		/// <summary>
		/// Removes every element whose key matches the selected label, using the same key as
		/// DoFontSave. Later elements of the same model with a higher index are then decremented to
		/// close the gap. For example, CPCL indices 0, 1, 2 and 3 with index 1 deleted become 0, 1
		/// and 2.
		/// </summary>
		private void mnuFontDelete_Click(object sender, System.EventArgs e)
			{
			try
				{
				string fontName = tvwFontInfo.SelectedNode.Text.ToUpper();

				DialogResult dlgResult = MessageBox.Show("Are you sure you want to delete Font TypeFace '" + fontName + "' ?", "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question);

				if( dlgResult == DialogResult.Yes )
					{
					string fileName = GetFontFileName();
					LoadFontXml(fileName);

					//Delete the row
					int nodeCount = this.xmlFontDoc.DocumentElement.ChildNodes.Count;
					XmlElement root = this.xmlFontDoc.DocumentElement;
					bool fontDeleted = false;
					int deletedFontIndex = 0;
					string deletedFontModel = string.Empty;

					for(int i = 0; i < nodeCount; i++)
						{
						XmlNode tmpNode = this.xmlFontDoc.DocumentElement.ChildNodes[i];
						XmlNode indexNode = tmpNode.ChildNodes[0];
						XmlNode fontFaceNode = tmpNode.ChildNodes[1];
						XmlNode fontSizeNode = tmpNode.ChildNodes[2];
						// A non-numeric Font_Index throws FormatException before anything is
						// saved.
						int tmpIndex = Convert.ToInt32(indexNode.InnerText.ToUpper());

						String fontFaceName = fontFaceNode.InnerText.ToUpper();
						String fontSizeValue = fontSizeNode.InnerText.ToUpper();

						String fontNameInWidget = fontFaceName + "," + fontSizeValue;
						if(tmpNode.LocalName == constZPLPrinter)
							{
							fontNameInWidget = fontFaceName;
							}

						if(fontName == fontNameInWidget)
							{
							root.RemoveChild(tmpNode);
							fontDeleted = true;
							deletedFontIndex = tmpIndex;
							deletedFontModel = tmpNode.LocalName;
							// Removing a child shifts the rest down, so i and nodeCount step back
							// to revisit the node that moved into this slot.
							i--;
							nodeCount--;
							}
						else if(fontDeleted == true && tmpNode.LocalName == deletedFontModel)
							{
							if (tmpIndex > deletedFontIndex)
							{
								indexNode.InnerText = Convert.ToString(tmpIndex - 1);
							}
						}
						}

					this.SaveXml(fileName);
					}

				// On No the method returns before the tree reload, so the tree and form stay
				// unchanged.
				if( dlgResult == DialogResult.No )
					{
					return;
					}

				//Reload the tree
				this.LoadFontTree();

				ClearFontDetails();
				lblErrorMsg.Text = "Font Information '" + fontName + "' deleted";
				}
			catch(Exception ex)
				{
				throw ex;
				}
			}
		
		/// <summary>
		/// Writes xmlFontDoc to the given path. It returns 1 whenever the save succeeds, and
		/// exceptions propagate to the caller.
		/// </summary>
		private int SaveXml(string fileName)
			{
			try
				{
				xmlFontDoc.Save(fileName);
				}
			catch(Exception ex)
				{
				throw ex;
				}

			return 1;
			}

		/// <summary>
		/// In Save mode, Reset blanks the form and rebuilds the character set list. In Update mode
		/// it reloads the selected font from the file, discarding any edits.
		/// </summary>
		private void btnReset_Click(object sender,EventArgs e)
			{
			try
				{
				if(btnSave.Text == "Save" )
					ClearFontInformation();
				else
					LoadFontInfo();
				}
			catch(Exception ex)
				{
				throw ex;
				}
			}

		/// <summary>
		/// Decides which font menu entries appear. The root and the ZPL or CPCL nodes show only
		/// Add, font nodes show only Delete, and no selection hides both. Each popup also attaches
		/// tvwFontInfo_MouseDown to the tree's MouseDown event.
		/// </summary>
		private void cMnuFont_Popup(object sender, System.EventArgs e)
			{
			try
				{
				tvwFontInfo.MouseDown += new MouseEventHandler(tvwFontInfo_MouseDown);

				if(tvwFontInfo.SelectedNode != null)
					{
					string printerName = tvwFontInfo.SelectedNode.Text.ToString().Trim();

					string fontTypeFace = "Font Type Face";

					if (tvwFontInfo.SelectedNode.Text.ToUpper().Trim() == fontTypeFace.ToUpper().Trim())
						{
						mnuFontAdd.Visible = true;
						mnuFontAdd.Enabled = true;
						mnuFontDelete.Visible = false;
						}
					else if ((printerName == constZPLPrinter && tvwFontInfo.SelectedNode.Text != string.Empty)	||
						(printerName == constCPCLPrinter && tvwFontInfo.SelectedNode.Text != string.Empty))
						{
						mnuFontAdd.Visible = true;
						mnuFontAdd.Enabled = true;
						mnuFontDelete.Visible = false;
						}
					else
						{
						mnuFontAdd.Visible = false;
						mnuFontDelete.Visible = true;
						mnuFontDelete.Enabled = true;
						}
					}
				else
					{
					mnuFontAdd.Visible = false;
					mnuFontDelete.Visible = false;
					}
				}
			catch(Exception ex)
				{
				MessageBox.Show(ex.Message.ToString(), "Zebra OPOS Device Manager " + version, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}
	}
