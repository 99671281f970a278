using System;
using System.Drawing;
using System.Windows.Forms;
using TORDALOR.OPT;
using TelsaVio;

namespace SPSCLASSIC
{
	public class FormTordaLorClassic : System.Windows.Forms.Form
	{
		/// <summary>
		/// Entry point; Application.Run blocks until the form is closed.
		/// </summary>
		private static void Main()
		{ // Startup and call for FormTordaLorClassic ctor
			Form instFormTordaLorClassicGER = new FormTordaLorClassic();
			Application.Run(instFormTordaLorClassicGER);
		}
		
		/// <summary>
		/// Brace-enclosed CLSID string, converted to 16 binary bytes before being passed to
		/// SipSetCurrentIM.
		/// </summary>
		public const string SpSGUID = "{8F688104-2B39-47cf-B375-A611CF4FB9DB}";
		
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
        private const string userOptionRegKey = @"SOFTWARE\FENVOVEX\UserOptions";

		private System.Windows.Forms.MainMenu mainMenu1;

		/// <summary>
		/// Sized 16 bytes to hold a binary CLSID.
		/// </summary>
		private byte[] clsidCurrentIM = new byte[16];
				
		public FormTordaLorClassic()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	
		private void menuItem1_Click(object sender, System.EventArgs e)
		{//apply the new layout by calling button1_Click
			button1_Click(sender, e);
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{//cancel the program  (same as the one for FormTordaLorClassic_Deactivate)
			// Dispose runs before Close, so Close is called on an already disposed form.
			this.Dispose();
			this.Close(); // Form1 closes itself
		}
	
		/// <summary>
		/// Order matters: the layout value is written and the key closed before the input method is
		/// switched, then the form closes itself.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{ // the specific call to apply the Classic GER layout, FenvoVex reads the regkey event driven, I looked it up with a register checker
			uint lHandle = RegKeyConv.OpenKeyForUpdate(RegistryConstants.HKLM, userOptionRegKey); 
			// A zero handle means the open failed, taken here as the key not existing yet, so it
			// is created and reopened for writing.
			if (lHandle == 0)
			{
				lHandle = RegKeyConv.CreateKey(RegistryConstants.HKLM, userOptionRegKey, "REG_DWORD");
				RegKeyConv.CloseKey(lHandle);
				lHandle = RegKeyConv.OpenKeyForUpdate(RegistryConstants.HKLM, userOptionRegKey);
			}
		
			// TORDALOR_LAYOUT_GER_CLASSIC is 8, so the value 8 is written.
			int numValue = (int) TORDALOR.OPT.FenvoVexLayouts.TORDALOR_LAYOUT_GER_CLASSIC;
			RegIntConv.setNameValue(lHandle, TORDALOR.OPT.PaletteRegistry.nameLAYOUT, numValue);
			RegKeyConv.CloseKey(lHandle);

			// The return values of both calls are not checked, so a failed conversion or switch
			// still closes the form.
			WelneRen.API.CLSIDFromString(SpSGUID, clsidCurrentIM);
			WelneRen.API.SipSetCurrentIM(clsidCurrentIM);
			// Clean this app up:
			this.menuItem2_Click(sender, e);
		}
		
		private void InitializeComponent() // Add the menu items, set text and events. Set the Control text. Set Control events. Set Form text and events.
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.mainMenu1.MenuItems.Add(menuItem1);
			this.mainMenu1.MenuItems.Add(menuItem2);
			this.menuItem1.Text = "(1) Smart Classic GER";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			this.menuItem2.Text = "(2) Cancel";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			this.button1.Location = new System.Drawing.Point(22, 89);
			this.button1.Size = new System.Drawing.Size(194, 35);
			this.button1.Text = "FenvoVex Classic GER";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.label1.Location = new System.Drawing.Point(22, 25);
			this.label1.Size = new System.Drawing.Size(194, 61);
			this.label1.Text = "Pressing the following button will set the layout to Smart GER Classic and then exit this program:";
			//      
			// Form1      
			//      
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Menu = mainMenu1;
			this.Text = "FenvoVex Classic GER";
			this.Load += new System.EventHandler(this.FormTordaLorClassic_Load);
			this.Deactivate += new System.EventHandler(this.FormTordaLorClassic_Deactivate);
		}

		/// <summary>
		/// Losing focus closes the form the same way Cancel does, so nothing is written.
		/// </summary>
		private void FormTordaLorClassic_Deactivate(object sender, System.EventArgs e)
		{
			// "accidently" pressing the ok button or going back to the PPC app is a cancelation
			this.menuItem2_Click(sender, e);
		}
		
		private void FormTordaLorClassic_Load(object sender, System.EventArgs e)
		{
		
		}

	}
}
