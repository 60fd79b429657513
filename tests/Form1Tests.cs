/*
 * Drives the settings form end to end under NUnit: each test prepares files in a fresh temporary
 * working directory, shows a new Form1, then checks its controls or the files it wrote. Click
 * presses a button and answers the modal dialogs that follow by polling open forms from a timer,
 * because the button's PerformClick blocks inside each dialog's message loop. SetUp and TearDown
 * bracket every test by switching the working directory and deleting it afterwards. TearDown
 * disposes whichever form was started last, so each test must call Start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace OEMInfoSet.Tests
{
	/// <summary>
	/// Each test shows a Form1 as Program.Main does, in a fresh working directory, which stands
	/// for the system directory under Mono.
	/// </summary>
	[TestFixture]
	public class Form1Tests
	{
		const string Ini = "\\OEMInfo.ini";
		const string Logo = "\\OEMLogo.bmp";
		/// <summary>
		/// A complete system info file; the save tests expect to read exactly these lines back,
		/// blank line included.
		/// </summary>
		static readonly string[] SystemInfo = {"[General]", "Manufacturer=Acme", "Model=X1", "", "[Support Information]", "Line1=Call us", "Line2=Mon-Fri"};
		string oldDirectory;
		Form1 form;
		/// <summary>
		/// Titles of the dialogs the last Click answered, in the order they appeared.
		/// </summary>
		List<string> captions;

		[SetUp]
		public void SetUp()
		{
			// Mono's file dialogs open on the desktop folder and complain when it is missing.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
			oldDirectory = Environment.CurrentDirectory;
			// A random folder name keeps each test's files apart, so files written under the
			// system names start absent in every test.
			Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		}

		[TearDown]
		public void TearDown()
		{
			form.Dispose();
			string directory = Environment.CurrentDirectory;
			// Restored first so that the folder being deleted is no longer the current directory.
			Environment.CurrentDirectory = oldDirectory;
			Directory.Delete(directory, true);
		}

		void Start()
		{
			form = new Form1();
			form.Show();
		}

		Control Find(string name)
		{
			// Searches the whole control tree; an unknown name throws on the empty result and
			// fails the test.
			return form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Yields every descendant depth first, each parent before its children, so controls nested
		/// in a dialog's panels are reached too.
		/// </summary>
		static IEnumerable<Control> All(Control parent)
		{
			foreach(Control child in parent.Controls)
			{
				yield return child;
				foreach(Control grandchild in All(child))
				{
					yield return grandchild;
				}
			}
		}

		/// <summary>
		/// Clicks a button and hands each answer in turn to the dialog that opens: a file name
		/// to a file dialog, a button's text to a message box. Records the dialogs' captions.
		/// </summary>
		void Click(string button, params string[] answers)
		{
			captions = new List<string>();
			Queue<string> queue = new Queue<string>(answers);
			List<Form> answered = new List<Form>();
			// A Forms timer ticks on the UI thread and keeps ticking inside each dialog's modal
			// loop, which is how answers reach dialogs opened by the blocking click below.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach(Form dialog in Application.OpenForms)
				{
					// Skips the form under test, hidden forms and dialogs already answered, so a
					// dialog that is still closing after its click does not use up a second
					// answer.
					if(dialog == form || !dialog.Visible || answered.Contains(dialog))
					{
						continue;
					}
					answered.Add(dialog);
					captions.Add(dialog.Text);
					// Once the answers run out, each further dialog is cancelled; for example,
					// Click("clearImageButton") with no answers cancels any dialog it opens.
					string answer = queue.Count == 0 ? "Cancel" : queue.Dequeue();
					bool fileDialog = false;
					foreach(Control control in All(dialog))
					{
						ComboBox fileName = control as ComboBox;
						// An editable drop-down combo box is taken as a file dialog's name field;
						// the full path keeps the name from being resolved against the folder the
						// dialog opened on.
						if(fileName != null && fileName.DropDownStyle == ComboBoxStyle.DropDown)
						{
							fileName.Text = Path.GetFullPath(answer);
							fileDialog = true;
						}
					}
					foreach(Control control in All(dialog))
					{
						// In a file dialog the Open or Save button is pressed; otherwise the
						// button whose text equals the answer, such as Yes, No or OK.
						if(control is Button && (fileDialog ? control.Text == "Open" || control.Text == "Save" : control.Text == answer))
						{
							// Clicked after the tick returns, so the timer goes on through any
							// dialog that the click opens.
							Button chosen = (Button)control;
							dialog.BeginInvoke((MethodInvoker)delegate { chosen.PerformClick(); });
						}
					}
				}
			};
			timer.Start();
			((Button)Find(button)).PerformClick();
			// Reached only after the click handler, and every dialog it opened, has returned.
			timer.Dispose();
		}

		/// <summary>
		/// Writes a blank picture of the given size and format, so later checks can compare sizes
		/// after a round trip.
		/// </summary>
		static void Picture(string path, int width, int height, ImageFormat format)
		{
			using(Bitmap picture = new Bitmap(width, height))
			{
				picture.Save(path, format);
			}
		}

		static Size PictureSize(string path)
		{
			// The bitmap is disposed before returning, so the file is released and TearDown can
			// delete it.
			using(Bitmap picture = new Bitmap(path))
			{
				return picture.Size;
			}
		}

		[Test]
		public void StartShowsBannerIconAndLog()
		{
			Start();
			Assert.IsNotNull(((Panel)Find("titlePanel")).BackgroundImage);
			// Mono gives a form without one a default icon, so the form's resource is asked.
			Assert.IsInstanceOf<Icon>(new System.ComponentModel.ComponentResourceManager(typeof(Form1)).GetObject("$this.Icon"));
			// Checks the first line the form logs on start.
			Assert.AreEqual("OEMInfoSet v1 by fenveno.", ((TextBox)Find("logBox")).Lines[0]);
		}

		[Test]
		public void StartShowsTheSystemInfoAndLogo()
		{
			File.WriteAllLines(Ini, SystemInfo);
			Picture(Logo, 50, 40, ImageFormat.Bmp);
			Start();
			Assert.AreEqual("Acme", Find("vendorTextBox").Text);
			Assert.AreEqual("X1", Find("modelTextBox").Text);
			// The trailing empty entry shows that the support text ends with a line break after
			// its last line.
			CollectionAssert.AreEqual(new[] {"Call us", "Mon-Fri", ""}, ((TextBox)Find("supportTextBox")).Lines);
			Assert.AreEqual(new Size(50, 40), ((Panel)Find("oemImagePanel")).BackgroundImage.Size);
		}

		[Test]
		public void StartLogsWhatItCannotRead()
		{
			// A header without brackets must leave the General section unread and the vendor field
			// empty.
			File.WriteAllLines(Ini, new[] {"General", "Manufacturer=Acme"});
			Start();
			StringAssert.EndsWith("Couldn't load [General] info.", Find("logBox").Text);
			Assert.AreEqual("", Find("vendorTextBox").Text);
			// Disposed here so the next Start replaces a closed form; TearDown disposes only the
			// last one.
			form.Dispose();
			// With Line3 placed before Line2, the form is expected to show a and b, drop c and
			// name Line2 in the log.
			File.WriteAllLines(Ini, new[] {"[General]", "Manufacturer=Acme", "Model=X1", "", "[Support Information]", "Line1=a", "Line3=c", "Line2=b"});
			Start();
			StringAssert.EndsWith("Line2 in [Support Information] is invalid.", Find("logBox").Text);
			CollectionAssert.AreEqual(new[] {"a", "b", ""}, ((TextBox)Find("supportTextBox")).Lines);
		}

		[Test]
		public void LoadShowsThePictureNotesALargeOneAndClearEmptiesThePanel()
		{
			Picture("small.png", 180, 120, ImageFormat.Png);
			// The second picture is one pixel wider than the first (181 against 180); only this
			// one brings up the Note box, answered OK.
			Picture("large.bmp", 181, 120, ImageFormat.Bmp);
			Start();
			Click("loadImageButton", "small.png");
			CollectionAssert.AreEqual(new[] {"Open a new Image to set."}, captions);
			Click("loadImageButton", "large.bmp", "OK");
			CollectionAssert.AreEqual(new[] {"Open a new Image to set.", "Note"}, captions);
			Assert.AreEqual(new Size(181, 120), ((Panel)Find("oemImagePanel")).BackgroundImage.Size);
			Click("clearImageButton");
			Assert.IsNull(((Panel)Find("oemImagePanel")).BackgroundImage);
		}

		[Test]
		public void LoadOfAFileThatIsNoPictureLogsTheFailure()
		{
			File.WriteAllText("text.bmp", "no picture");
			Start();
			Click("loadImageButton", "text.bmp");
			StringAssert.EndsWith("Failed opening Image.", Find("logBox").Text);
			Assert.IsNull(((Panel)Find("oemImagePanel")).BackgroundImage);
		}

		[Test]
		public void SavePictureWritesThePanelAsBmpWithoutASystemLogo()
		{
			Picture("in.png", 30, 20, ImageFormat.Png);
			Start();
			Click("loadImageButton", "in.png");
			Click("saveImageButton", "out.bmp");
			// A BMP file begins with the two bytes BM, so the output is BMP even though the source
			// was PNG.
			Assert.AreEqual("BM", File.ReadAllText("out.bmp").Substring(0, 2));
			Assert.AreEqual(new Size(30, 20), PictureSize("out.bmp"));
		}

		[Test]
		public void SavePictureOfAnEmptyPanelLogsTheError()
		{
			Start();
			Click("saveImageButton", "out.bmp");
			StringAssert.EndsWith("Error while saving.", Find("logBox").Text);
		}

		[Test]
		public void SaveSettingsCopiesTheSystemIniByteForByte()
		{
			// Compared byte for byte afterwards, so any decoding or re-encoding of text on the way
			// to the backup fails the test.
			byte[] ini = {0x5b, 0x47, 0x65, 0x6e, 0x65, 0x72, 0x61, 0x6c, 0x5d, 0x0d, 0x0a, 0xe9, 0x0d, 0x0a};
			File.WriteAllBytes(Ini, ini);
			Start();
			Click("backupButton", "backup.ini");
			CollectionAssert.AreEqual(ini, File.ReadAllBytes("backup.ini"));
		}

		[Test]
		public void LoadSettingsFillsTheFieldsFromABackup()
		{
			File.WriteAllLines("backup.ini", SystemInfo);
			Start();
			Click("loadButton", "backup.ini");
			Assert.AreEqual("Acme", Find("vendorTextBox").Text);
			Assert.AreEqual("X1", Find("modelTextBox").Text);
			CollectionAssert.AreEqual(new[] {"Call us", "Mon-Fri", ""}, ((TextBox)Find("supportTextBox")).Lines);
		}

		[Test]
		public void LoadSettingsOfABadBackupLogsAndLeavesTheFieldsEmpty()
		{
			File.WriteAllLines(Ini, SystemInfo);
			File.WriteAllLines("backup.ini", new[] {"General", "Manufacturer=Other"});
			Start();
			Click("loadButton", "backup.ini");
			StringAssert.EndsWith("Couldn't load [General] info.", Find("logBox").Text);
			Assert.AreEqual("", Find("vendorTextBox").Text + Find("modelTextBox").Text + Find("supportTextBox").Text);
			// A backup that cannot be read leaves the system logo in the panel.
			Picture(Logo, 30, 20, ImageFormat.Bmp);
			form.Dispose();
			Start();
			// Holding the backup open with FileShare.None makes the form's read fail, which should
			// log the open failure and leave the logo just written in the panel.
			using(new FileStream("backup.ini", FileMode.Open, FileAccess.Read, FileShare.None))
			{
				Click("loadButton", "backup.ini");
			}
			StringAssert.EndsWith("Failed opening OEMInfo.ini backup.", Find("logBox").Text);
			Assert.IsNotNull(((Panel)Find("oemImagePanel")).BackgroundImage);
		}

		[Test]
		public void SaveWritesTheFieldsAndThePictureToTheSystemFiles()
		{
			Picture("in.png", 30, 20, ImageFormat.Png);
			Start();
			Find("vendorTextBox").Text = "Acme";
			Find("modelTextBox").Text = "X1";
			Find("supportTextBox").Text = "Call us" + Environment.NewLine + "Mon-Fri";
			Click("loadImageButton", "in.png");
			// Yes confirms the save; the ini must then hold exactly the SystemInfo lines.
			Click("saveButton", "Yes");
			CollectionAssert.AreEqual(SystemInfo, File.ReadAllLines(Ini));
			Assert.AreEqual("BM", File.ReadAllText(Logo).Substring(0, 2));
			Assert.AreEqual(new Size(30, 20), PictureSize(Logo));
			Click("clearImageButton");
			// Saving again after clearing the panel is expected to delete the logo file.
			Click("saveButton", "Yes");
			Assert.IsFalse(File.Exists(Logo));
		}

		[Test]
		public void SaveWithoutManufacturerShowsTheErrorAndWritesNothing()
		{
			Start();
			// With no manufacturer, only an Error box appears, answered OK, and no ini file is
			// written.
			Click("saveButton", "OK");
			CollectionAssert.AreEqual(new[] {"Error"}, captions);
			Assert.IsFalse(File.Exists(Ini));
		}

		[Test]
		public void SaveAnsweredNoChangesNeitherSystemFile()
		{
			File.WriteAllLines(Ini, SystemInfo);
			Picture(Logo, 30, 20, ImageFormat.Bmp);
			Start();
			Find("vendorTextBox").Text = "Other";
			Click("clearImageButton");
			// No declines the save, so neither the edited vendor nor the cleared logo reaches the
			// files.
			Click("saveButton", "No");
			CollectionAssert.AreEqual(SystemInfo, File.ReadAllLines(Ini));
			Assert.IsTrue(File.Exists(Logo));
		}

		[Test]
		public void SaveWithoutModelLoadsBackWhole()
		{
			Start();
			Find("vendorTextBox").Text = "Acme";
			Find("supportTextBox").Text = "Call us";
			// Saved with an empty model, then read back by a new form to show that the file still
			// loads both fields.
			Click("saveButton", "Yes");
			form.Dispose();
			Start();
			Assert.AreEqual("Acme", Find("vendorTextBox").Text);
			CollectionAssert.AreEqual(new[] {"Call us", ""}, ((TextBox)Find("supportTextBox")).Lines);
		}

		[Test]
		public void SaveOfUnchangedInfoWritesTheSameLines()
		{
			File.WriteAllLines(Ini, SystemInfo);
			Start();
			// Values loaded and saved unchanged must give back identical lines.
			Click("saveButton", "Yes");
			CollectionAssert.AreEqual(SystemInfo, File.ReadAllLines(Ini));
		}
	}
}
