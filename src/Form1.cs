/*
 * Reads, edits and writes OEM manufacturer data and a logo, kept as OEMInfo.ini and OEMLogo.bmp in
 * the system directory, through a single form whose fields mirror the ini layout. When the form
 * loads, and through Load Settings, the ini is parsed line by line into the manufacturer, model
 * and support boxes, and problems go to the log box instead of being thrown. Save rebuilds the ini
 * from the boxes in the fixed layout the parsers expect, then writes or removes the logo to match
 * the image panel. The panel's BackgroundImage is the shared logo state, and the clear, load and
 * save handlers each dispose and replace it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace OEMInfoSet
{
	public partial class Form1 : Form
	{
    	/// <summary>
    	/// Holds the lines of the most recently read ini; both parsers replace it with
    	/// File.ReadAllLines before indexing into it.
    	/// </summary>
    	private string[] oemInfo = new string[] {"succ", "array is the succ"};

		public Form1()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Fills the form from the system files. The ini is read by fixed index: 0 is "[General]",
		/// 1 "Manufacturer=", 2 "Model=", 3 is not checked, 4 "[Support Information]" and 5 onward
		/// "LineN=". Each step runs only if the one before matched, so parsing stops at the first
		/// mismatch with one log entry; a file that just ends early (two to four lines) fills what
		/// it has and logs nothing.
		/// </summary>
		void Form1_Load(object sender, EventArgs e)
		{
			if(File.Exists(Environment.SystemDirectory + "\\OEMInfo.ini"))
			{
				oemInfo = File.ReadAllLines(Environment.SystemDirectory + "\\OEMInfo.ini");
				if(oemInfo.Length > 1)
				{
					if(oemInfo[0] == "[General]")
					{
						if(oemInfo[1].StartsWith("Manufacturer=", StringComparison.Ordinal))
						{
							// 13 is the length of "Manufacturer=", so only the text after the
							// equals sign is kept.
							vendorTextBox.Text = oemInfo[1].Substring(13);
							if(oemInfo.Length > 2)
							{
								if(oemInfo[2].StartsWith("Model=", StringComparison.Ordinal))
								{
									// 6 is the length of "Model=".
									modelTextBox.Text = oemInfo[2].Substring(6);
									if(oemInfo.Length > 4)
									{
										if(oemInfo[4] == "[Support Information]")
										{
											// Every line after the header is tried in order, but
											// the expected number only advances on a match, so a
											// stray line is logged and the next line is still
											// checked against the same number. Example: Line1=a,
											// junk, Line2=b logs "Line2 in [Support Information]
											// is invalid." once and yields a and b.
											int howManyLines = oemInfo.Length - 5;
											int currentLineCheck = 1;
											for(int i = 0; i < howManyLines; i ++)
											{
												if(oemInfo[i + 5].StartsWith("Line" + currentLineCheck.ToString() + "=", StringComparison.Ordinal))
												{
													// Cuts "Line", the digits and "=": for "Line12=Hi"
													// the number has 2 digits, so Substring(7) gives
													// "Hi". Each kept line gets a newline, and
													// saveButton_Click drops the empty last line this
													// leaves.
													supportTextBox.AppendText(oemInfo[i + 5].Substring(currentLineCheck.ToString().Length + 5) + Environment.NewLine);
													currentLineCheck ++;
												}
												else
												{
													logBox.AppendText(Environment.NewLine + "Line" + currentLineCheck.ToString() + " in [Support Information] is invalid.");
												}
											}
										}
										else
										{
											logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load Support info.");
										}
									}
								}
								else
								{
									logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load Model info.");
								}
							}
						}
						else
						{
							logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load Manufacturer info.");
						}
					}
					else
					{
						logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load [General] info.");
					}
				}
				else
				{
					logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load [General] info.");
				}
			}
			if(File.Exists(Environment.SystemDirectory + "\\OEMLogo.bmp"))
			{
				try
				{
					// A Bitmap built from a path keeps that file open while the image lives, so
					// the other handlers dispose it before replacing or deleting the file.
					oemImagePanel.BackgroundImage = new Bitmap(Environment.SystemDirectory + "\\OEMLogo.bmp");
				}
				catch
				{
					// The panel is left empty, so a later confirmed Save deletes the system logo
					// instead of rewriting it.
					oemImagePanel.BackgroundImage = null;
					logBox.AppendText(Environment.NewLine + "Error while showing the OEM Image.");
				}
			}
		}

		void clearImageButton_Click(object sender, EventArgs e)
		{
			// Disposed, so that a Bitmap built from the system logo no longer holds it open.
			if(oemImagePanel.BackgroundImage != null)
			{
				oemImagePanel.BackgroundImage.Dispose();
			}
			oemImagePanel.BackgroundImage = null;
		}

		void loadImageButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog imageDialog = new OpenFileDialog();
			imageDialog.Filter = "Bitmap Image|*.bmp|All Files|*.*";
			imageDialog.Title = "Open a new Image to set.";
			imageDialog.ShowDialog();
			// Cancelling leaves FileName empty, so this test is what skips the rest on cancel.
			if(imageDialog.FileName != "")
			{
				try
				{
					if(File.Exists(imageDialog.FileName))
					{
						// The replaced image is disposed, as in clearImageButton_Click.
						if(oemImagePanel.BackgroundImage != null)
						{
							oemImagePanel.BackgroundImage.Dispose();
						}
						// If the constructor throws, the catch clears the panel so it never keeps
						// the image disposed just above.
						oemImagePanel.BackgroundImage = new Bitmap(imageDialog.FileName);
						// 180x120 is also the size of oemImagePanel; larger images are still
						// accepted and shown centred.
						if(oemImagePanel.BackgroundImage.Width > 180 || oemImagePanel.BackgroundImage.Height > 120)
						{
							MessageBox.Show("Your image is bigger than 180x120 which is the maximum on Windows XP, this means that some parts of the image won't be shown.", "Note", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
					else
					{
						logBox.AppendText(Environment.NewLine + "Image does not exist.");
					}
				}
				catch
				{
					oemImagePanel.BackgroundImage = null;
					logBox.AppendText(Environment.NewLine + "Failed opening Image.");
				}
			}
		}

		/// <summary>
		/// Writes whatever image the panel currently holds.
		/// </summary>
		void saveImageButton_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveImageDialog = new SaveFileDialog();
			saveImageDialog.Filter = "Bitmap Image|*.bmp|All Files|*.*";
			saveImageDialog.Title = "Save the OEM Bitmap File";
			saveImageDialog.FileName = "OEMLogo.bmp";
			DialogResult imageResult = saveImageDialog.ShowDialog();
			if(imageResult == DialogResult.OK && saveImageDialog.FileName != "")
			{
				try
				{
					// With no image on the panel, the Save call throws and the catch logs the
					// error.
					using(Stream imgSaveAddress = saveImageDialog.OpenFile())
					{
						oemImagePanel.BackgroundImage.Save(imgSaveAddress, ImageFormat.Bmp);
						logBox.AppendText(Environment.NewLine + "Saved " + saveImageDialog.FileName);
					}
				}
				catch
				{
					logBox.AppendText(Environment.NewLine + "Error while saving.");
				}
			}
		}

		/// <summary>
		/// Copies the system OEMInfo.ini byte for byte to a chosen location; with no system ini it
		/// does nothing and logs nothing.
		/// </summary>
		void backupButton_Click(object sender, EventArgs e)
		{
			if(File.Exists(Environment.SystemDirectory + "\\OEMInfo.ini"))
			{
				SaveFileDialog saveOEMDialog = new SaveFileDialog();
				saveOEMDialog.Filter = ".ini File|*.ini|All Files|*.*";
				saveOEMDialog.Title = "Save the OEM Configuration File";
				saveOEMDialog.FileName = "OEMInfo.ini";
				DialogResult oemDialog = saveOEMDialog.ShowDialog();
				if(oemDialog == DialogResult.OK && saveOEMDialog.FileName != "")
				{
					try
					{
						File.WriteAllBytes(saveOEMDialog.FileName, File.ReadAllBytes(Environment.SystemDirectory + "\\OEMInfo.ini"));
						logBox.AppendText(Environment.NewLine + "Saved " + saveOEMDialog.FileName);
					}
					catch
					{
						logBox.AppendText(Environment.NewLine + "Error while saving.");
					}
				}
			}
		}

		/// <summary>
		/// Uses the same parser as Form1_Load on a chosen file, inside a try so read errors go to
		/// the log. Only the text boxes change; nothing reaches the system directory until Save.
		/// </summary>
		void loadButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog oemLoadDialog = new OpenFileDialog();
			oemLoadDialog.Filter = "OEMInfo.ini|OEMInfo.ini|All .ini Files|*.ini|All Files|*.*";
			oemLoadDialog.Title = "Open a OEMInfo.ini backup";
			DialogResult oemDialog = oemLoadDialog.ShowDialog();
			if(oemDialog == DialogResult.OK && oemLoadDialog.FileName != "")
			{
				// Emptied first so a file that stops parsing early leaves later fields blank
				// instead of showing earlier values; the support box needs this most, since lines
				// are appended to it.
				vendorTextBox.Text = string.Empty;
				modelTextBox.Text = string.Empty;
				supportTextBox.Text = string.Empty;
				try
				{
					if(File.Exists(oemLoadDialog.FileName))
					{
						oemInfo = File.ReadAllLines(oemLoadDialog.FileName);
						if(oemInfo.Length > 1)
						{
							if(oemInfo[0] == "[General]")
							{
								if(oemInfo[1].StartsWith("Manufacturer=", StringComparison.Ordinal))
								{
									vendorTextBox.Text = oemInfo[1].Substring(13);
									if(oemInfo.Length > 2)
									{
										if(oemInfo[2].StartsWith("Model=", StringComparison.Ordinal))
										{
											modelTextBox.Text = oemInfo[2].Substring(6);
											if(oemInfo.Length > 4)
											{
												if(oemInfo[4] == "[Support Information]")
												{
													int howManyLines = oemInfo.Length - 5;
													int currentLineCheck = 1;
													for(int i = 0; i < howManyLines; i ++)
													{
														if(oemInfo[i + 5].StartsWith("Line" + currentLineCheck.ToString() + "=", StringComparison.Ordinal))
														{
															supportTextBox.AppendText(oemInfo[i + 5].Substring(currentLineCheck.ToString().Length + 5) + Environment.NewLine);
															currentLineCheck ++;
														}
														else
														{
															logBox.AppendText(Environment.NewLine + "Line" + currentLineCheck.ToString() + " in [Support Information] is invalid.");
														}
													}
												}
												else
												{
													logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load Support info.");
												}
											}
										}
										else
										{
											logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load Model info.");
										}
									}
								}
								else
								{
									logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load Manufacturer info.");
								}
							}
							else
							{
								logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load [General] info.");
							}
						}
						else
						{
							logBox.AppendText(Environment.NewLine + "OEMInfo.ini has wrong syntax or is corrupted. Couldn't load [General] info.");
						}
					}
					else
					{
						logBox.AppendText(Environment.NewLine + "File doesn't exist.");
					}
				}
				catch
				{
					logBox.AppendText(Environment.NewLine + "Failed opening OEMInfo.ini backup.");
				}
			}
		}

		/// <summary>
		/// An empty manufacturer blocks everything. Otherwise, after the user confirms (No is the
		/// default button), the old ini is deleted and a new one written, then the logo is written
		/// or deleted to match the panel.
		/// </summary>
		void saveButton_Click(object sender, EventArgs e)
		{
			int performOEMInfoSet = 1;
			if(vendorTextBox.Text == string.Empty)
			{
				performOEMInfoSet = 0;
				logBox.AppendText(Environment.NewLine + "In order to save any changes, the manufacturer setting has to be filled out.");
				MessageBox.Show("In order to save any changes, the manufacturer setting has to be filled out.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if(performOEMInfoSet == 1)
			{
				List<string> newOEMInfo= new List<string>();
				DialogResult messageresultYN = MessageBox.Show("Before you do anything, make sure you have backed up your old settings if you want to restore them later" + Environment.NewLine + "If you're sure to make changes, and lose your old settings, press Yes, if you're unsure or you're going to backup, press No", "Confirm changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
				if(messageresultYN == DialogResult.Yes)
				{
					if(File.Exists(Environment.SystemDirectory + "\\OEMInfo.ini"))
					{
						try
						{
							// If deleting fails, the handler returns before touching either the
							// ini or the logo.
							File.Delete(Environment.SystemDirectory + "\\OEMInfo.ini");
						}
						catch
						{
							logBox.AppendText(Environment.NewLine + "Failed saving OEM Info.");
							return;
						}
					}
					// A manufacturer of exactly one space leaves out both the "[General]" header
					// and the Manufacturer line, so the file starts at "Model=".
					if(vendorTextBox.Text != " ")
					{
						newOEMInfo.Add("[General]");
						newOEMInfo.Add("Manufacturer=" + vendorTextBox.Text);
					}
					// Written even when empty.
					newOEMInfo.Add("Model=" + modelTextBox.Text);
					if(supportTextBox.Text != string.Empty)
					{
						// The blank line keeps "[Support Information]" at index 4, which is where
						// both loaders look for it.
						newOEMInfo.Add(string.Empty);
						newOEMInfo.Add("[Support Information]");
						// Numbering starts at 1 with no gaps, matching the sequence the loaders
						// expect.
						int currentLine = 1;
						string[] supportLines = supportTextBox.Lines;
						foreach(string str in supportLines)
						{
							// The loaders end every line with a newline, so the empty last line
							// that leaves is not written.
							if(currentLine == supportLines.Length && str == string.Empty)
							{
								break;
							}
							newOEMInfo.Add("Line" + currentLine + "=" + str);
							currentLine++;
						}
					}
					try
					{
						// Append mode starts from an empty file here, because any old ini was
						// deleted above.
						StreamWriter infoWriter = new StreamWriter(Environment.SystemDirectory + "\\OEMInfo.ini", true);
						foreach(string str in newOEMInfo)
						{
							infoWriter.WriteLine(str);
						}
						infoWriter.Close();
						logBox.AppendText(Environment.NewLine + "Saved OEM Info!");
					}
					catch
					{
						logBox.AppendText(Environment.NewLine + "Failed writing to file, permissions issue?");
					}
				}
				// The logo step follows only a Yes, and it runs even if writing the ini failed,
				// since that catch does not return.
				if(messageresultYN != DialogResult.Yes)
				{
					return;
				}
				if(oemImagePanel.BackgroundImage != null)
				{
					try
					{
						// Detached and encoded to memory first, then disposed before the delete: a
						// Bitmap built from OEMLogo.bmp holds that file open, and Windows refuses
						// to delete an open file.
						Image iImage = oemImagePanel.BackgroundImage;
						oemImagePanel.BackgroundImage = null;
						// Encoded as a bitmap, whatever format the picture was loaded from.
						MemoryStream bmpStream = new MemoryStream();
						iImage.Save(bmpStream, ImageFormat.Bmp);
						byte[] bImage = bmpStream.ToArray();
						iImage.Dispose();
						File.Delete(Environment.SystemDirectory + "\\OEMLogo.bmp");
						File.WriteAllBytes(Environment.SystemDirectory + "\\OEMLogo.bmp", bImage);
    					bImage = null;
						logBox.AppendText(Environment.NewLine + "Saved OEM Image!");
						if(File.Exists(Environment.SystemDirectory + "\\OEMLogo.bmp"))
						{
								// Reloaded from the file just written, so the panel again shows
								// the system logo.
								oemImagePanel.BackgroundImage = new Bitmap(Environment.SystemDirectory + "\\OEMLogo.bmp");
						}
					}
					catch
					{
						logBox.AppendText(Environment.NewLine + "Unable to save OEM Image!");
					}
				}
				else
				{
					// An empty panel means no logo, so any existing system OEMLogo.bmp is removed.
					if(File.Exists(Environment.SystemDirectory + "\\OEMLogo.bmp"))
					{
						try
						{
							File.Delete(Environment.SystemDirectory + "\\OEMLogo.bmp");
							logBox.AppendText(Environment.NewLine + "Successfully deleted image!");
						}
						catch
						{
							logBox.AppendText(Environment.NewLine + "Failed deleting OEM Image!");
						}
					}
				}
			}
		}
	}
}
