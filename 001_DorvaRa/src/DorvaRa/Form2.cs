/*
 * Shows a licence dialog for a trial application on a device with a software input panel (SIP),
 * which the code raises and lowers. Main records the foreground window and picks the string
 * language. It then builds the form, loads the localized texts and reads the registry before
 * running the message loop. adaptToRegistry reads the licence state and the usage counters. It
 * then either switches to the licensed view or shows how many characters the trial still allows.
 * buttonOk_Click looks up the typed code in theLicCodes. If the code is found, it writes the
 * licensed value to the registry and switches the open form to the licensed view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelsaVio;

namespace DorvaRa
{
	/// <summary>
	/// Zusammenfassung für Form2.
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
    // license related constants
    const uint TORDALOR_TRIAL_LIMIT_1 = 4000;
    /// <summary>
    /// The daily cap applies only after EntryCount has reached TORDALOR_TRIAL_LIMIT_1; below that,
    /// adaptToRegistry counts against the total limit instead.
    /// </summary>
    const uint TORDALOR_TRIAL_DAILY_LIMIT_2 = 150;
    const uint TORDALOR_LICENCED_VALUE = 108;

    /// <summary>
    /// Static because Main sets it before any Form2 exists. Every SHSipPreference call in this
    /// class passes this handle to raise or lower the input panel.
    /// </summary>
    static private uint hWnd = 0;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.TextBox textBoxLicence;
    private System.Windows.Forms.Label labelEnter;
    private System.Windows.Forms.Label labelMessage;
    private System.Windows.Forms.Button buttonExit;
    private System.Windows.Forms.Label labelThanksForTestingFenvoVex;
    private System.Windows.Forms.Label labelGoto;
    private System.Windows.Forms.Label labelGotoPlease;
    private System.Windows.Forms.Label labelChannelURI;
    private MainMenu mainMenu1;

    // list of valid license codes
    private static string[] theLicCodes =
      {"028954",
        "030144",
        "033302",
        "037107",
        "067485",
        "069945",
        "070158",
        "080288",
        "088082",
        "118045",
        "127864",
        "168740",
        "177195",
        "183558",
        "208115",
        "209972",
        "210086",
        "212876",
        "222959",
        "226539",
        "248841",
        "265288",
        "278327",
        "284208",
        "286205",
        "288532",
        "299227",
        "312504",
        "317257",
        "318110",
        "326258",
        "333049",
        "344337",
        "345109",
        "349017",
        "363292",
        "365880",
        "386923",
        "398274",
        "402759",
        "405415",
        "405548",
        "414542",
        "416794",
        "418601",
        "473615",
        "487122",
        "496616",
        "502481",
        "503260",
        "508045",
        "508204",
        "510871",
        "512692",
        "534652",
        "548569",
        "573699",
        "587119",
        "590844",
        "593401",
        "601709",
        "626834",
        "647618",
        "656051",
        "661970",
        "686647",
        "700308",
        "708808",
        "725159",
        "730421",
        "732294",
        "744832",
        "756408",
        "759314",
        "761663",
        "778471",
        "785042",
        "788674",
        "791448",
        "800986",
        "803595",
        "820662",
        "823839",
        "825050",
        "829189",
        "855141",
        "858808",
        "872186",
        "878229",
        "900620",
        "921368",
        "945197",
        "953396",
        "956823",
        "960615",
        "965301",
        "970594",
        "976043",
        "979166",
        "982503"};

		/// <summary>
		/// Only builds the designer controls, so every text still holds its "txt..." placeholder
		/// until Main calls connectToStringPalette.
		/// </summary>
		public Form2()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.labelThanksForTestingFenvoVex = new System.Windows.Forms.Label();
      this.buttonExit = new System.Windows.Forms.Button();
      this.labelMessage = new System.Windows.Forms.Label();
      this.labelEnter = new System.Windows.Forms.Label();
      this.buttonOk = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.textBoxLicence = new System.Windows.Forms.TextBox();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.labelGoto = new System.Windows.Forms.Label();
      this.labelChannelURI = new System.Windows.Forms.Label();
      this.labelGotoPlease = new System.Windows.Forms.Label();
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(240, 268);
      this.tabPage1.Controls.Add(this.labelThanksForTestingFenvoVex);
      this.tabPage1.Controls.Add(this.buttonExit);
      this.tabPage1.Controls.Add(this.labelMessage);
      this.tabPage1.Controls.Add(this.labelEnter);
      this.tabPage1.Controls.Add(this.buttonOk);
      this.tabPage1.Controls.Add(this.buttonCancel);
      this.tabPage1.Controls.Add(this.textBoxLicence);
      this.tabPage1.Location = new System.Drawing.Point(0, 0);
      this.tabPage1.Size = new System.Drawing.Size(240, 245);
      this.tabPage1.Text = "txtTabEnterCode";
      this.labelThanksForTestingFenvoVex.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.labelThanksForTestingFenvoVex.Location = new System.Drawing.Point(2, 12);
      this.labelThanksForTestingFenvoVex.Size = new System.Drawing.Size(226, 19);
      this.labelThanksForTestingFenvoVex.Text = "txtThanksForTestingFenvoVex";
      this.buttonExit.Location = new System.Drawing.Point(127, 129);
      this.buttonExit.Size = new System.Drawing.Size(80, 25);
      this.buttonExit.Text = "txtExit";
      this.buttonExit.Visible = false;
      this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
      this.labelMessage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.labelMessage.Location = new System.Drawing.Point(2, 32);
      this.labelMessage.Size = new System.Drawing.Size(226, 19);
      this.labelMessage.Text = "txtRemainingCharsLimit1";
      this.labelEnter.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.labelEnter.Location = new System.Drawing.Point(2, 72);
      this.labelEnter.Size = new System.Drawing.Size(120, 14);
      this.labelEnter.Text = "txtTabEnterCodeTypewriter";
      this.buttonOk.Location = new System.Drawing.Point(127, 92);
      this.buttonOk.Size = new System.Drawing.Size(80, 25);
      this.buttonOk.Text = "txtOK";
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      this.buttonCancel.Location = new System.Drawing.Point(127, 129);
      this.buttonCancel.Size = new System.Drawing.Size(80, 25);
      this.buttonCancel.Text = "txtCancel";
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      this.textBoxLicence.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular);
      this.textBoxLicence.Location = new System.Drawing.Point(2, 92);
      this.textBoxLicence.Size = new System.Drawing.Size(72, 25);
      this.tabPage2.Controls.Add(this.labelGoto);
      this.tabPage2.Controls.Add(this.labelChannelURI);
      this.tabPage2.Controls.Add(this.labelGotoPlease);
      this.tabPage2.Location = new System.Drawing.Point(0, 0);
      this.tabPage2.Size = new System.Drawing.Size(232, 242);
      this.tabPage2.Text = "txtTabBuyLicense";
      this.labelGoto.Location = new System.Drawing.Point(14, 95);
      this.labelGoto.Size = new System.Drawing.Size(193, 65);
      this.labelGoto.Text = "txtGoto";
      this.labelChannelURI.Location = new System.Drawing.Point(14, 51);
      this.labelChannelURI.Size = new System.Drawing.Size(191, 32);
      this.labelChannelURI.Text = "txtChannelURI";
      this.labelGotoPlease.Location = new System.Drawing.Point(14, 18);
      this.labelGotoPlease.Size = new System.Drawing.Size(193, 16);
      this.labelGotoPlease.Text = "txtGotoPlease";
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.tabControl1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Menu = this.mainMenu1;
      this.Text = "txtFormTitle";
    }
		#endregion

		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		static void Main()
		{
    // Read before the form is created or shown, so hWnd holds whatever window is in front at
    // start-up.
    hWnd = WelneRen.API.GetForegroundWindow();
    // Must come before connectToStringPalette, which copies texts from whichever bundle is active
    // at that moment.
    StringPalette.switchToResourceBundle(ServiceFunctions.getLanguage());

    Form2 fl = new Form2();
    fl.connectToStringPalette();
    // Runs after connectToStringPalette because it overwrites labelMessage, labelChannelURI and
    // labelGoto. In the reverse order those texts would be reset to the generic bundle strings.
    fl.adaptToRegistry();

    // GotFocus should appear just once
    fl.textBoxLicence.GotFocus += new EventHandler(fl.textBoxLicence_GotFocus);
    // Focus is requested before Application.Run shows the form.
    fl.textBoxLicence.Focus ();

    // Blocks until the form closes, through Cancel, Exit or the window itself.
    Application.Run(fl);
		}

    /// <summary>
    /// Replaces each designer placeholder with the string from the active StringPalette bundle, the
    /// form title included.
    /// </summary>
    private void connectToStringPalette() {
      this.tabPage1.Text = (string) StringPalette.txtTabEnterCode;
      this.labelThanksForTestingFenvoVex.Text = (string) StringPalette.txtThanksForTestingFenvoVex;
      this.labelMessage.Text = (string) StringPalette.txtRemainingCharsLimit1;
      this.labelEnter.Text = (string) StringPalette.txtEnterCode;
      this.buttonOk.Text = (string) StringPalette.txtOK;
      this.buttonCancel.Text = (string) StringPalette.txtCancel;
      this.buttonExit.Text = StringPalette.txtExit;

      this.tabPage2.Text = (string) StringPalette.txtTabBuyLicense;
      this.labelChannelURI.Text = (string) StringPalette.txtChannelURI;
      this.labelGoto.Text = (string) StringPalette.txtGoto;
      this.labelGotoPlease.Text = (string) StringPalette.txtGotoPlease;

      this.Text= (string) StringPalette.txtFormTitle;
    }

    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Turns the entry page into the licensed view: it hides the code box and OK button, swaps both
    /// messages and puts Exit in place of Cancel.
    /// </summary>
    private void switchToLicensed ()
    {
      this.labelEnter.Visible = false;
      this.textBoxLicence.Text = "******";
      this.textBoxLicence.Visible = false;
      this.textBoxLicence.Enabled = false;
      this.textBoxLicence.Visible = false;
      this.buttonOk.Enabled = false;
      this.buttonOk.Visible = false;
      this.labelMessage.Text = StringPalette.txtEnjoyFenvoVex;
      this.labelThanksForTestingFenvoVex.Text = StringPalette.txtEnjoyUsingFenvoVex;
      // Must follow the line that disables buttonOk, because adaptCancelButton decides from
      // buttonOk.Enabled.
      adaptCancelButton ();
      WelneRen.API.SHSipPreference (hWnd, WelneRen.API.SIP_DOWN);
    }

    /// <summary>
    /// Ties Cancel to the state of OK. Cancel and Exit share one position, so when OK is disabled
    /// Cancel is hidden and Exit appears in its place. When OK is enabled, Exit is left as it is,
    /// which the designer sets to hidden.
    /// </summary>
    private void adaptCancelButton ()
    {
      bool visible = this.buttonOk.Enabled;
      this.buttonCancel.Visible = visible;
      this.buttonCancel.Enabled = visible;
      if (! visible) {
        this.buttonExit.Enabled = true;
        this.buttonExit.Visible = true;
      }
    }

    /// <summary>
    /// Raises the input panel each time the licence box receives focus, so a code can be typed.
    /// </summary>
    private void textBoxLicence_GotFocus(object sender, EventArgs e)
    {
      WelneRen.API.SHSipPreference (hWnd, WelneRen.API.SIP_UP);
    }


    /// <summary>
    /// Reads the Statistics key, opening or creating it, and adapts the form. The channel value
    /// sets the purchase link texts. The licence value either switches to the licensed view or
    /// shows the remaining trial characters, worked out from EntryCount and DailyCount.
    /// </summary>
    public void adaptToRegistry ()
    {
      string regkey = "SOFTWARE\\FENVOVEX\\Statistics";
      uint hKey = RegKeyConv.OpenKey (HKEY_LOCAL_MACHINE, regkey);
      if (hKey == 0) {
        // The key is created, closed and then opened again, so the reads below use a handle from
        // OpenKey.
        hKey = RegKeyConv.CreateKey (HKEY_LOCAL_MACHINE, regkey, "REG_DWORD");
        RegKeyConv.CloseKey (hKey);
        // now try again to open it again
        hKey = RegKeyConv.OpenKey (HKEY_LOCAL_MACHINE, regkey);
      }
      // The value named "101010" holds the licence state. Only TORDALOR_LICENCED_VALUE counts as
      // licensed; a missing value is read as whatever getValue returns.
      uint licState = RegIntConv.getValue (hKey, "101010");
      // Any channel id without its own branch in adaptToChannel gets the fallback texts.
      uint channel  = RegIntConv.getValue (hKey, "Channel");
      adaptToChannel (channel);
      RegKeyConv.CloseKey (hKey);
      if (licState == TORDALOR_LICENCED_VALUE) switchToLicensed ();

      // in case of not having a valid license adapt the remaining chars
      if (licState != TORDALOR_LICENCED_VALUE) {
        // The key is reopened for each counter read and closed straight after.
        hKey = RegKeyConv.OpenKey (HKEY_LOCAL_MACHINE, regkey);
        uint entryCount = RegIntConv.getValue (hKey, "EntryCount");
        RegKeyConv.CloseKey (hKey);
        hKey = RegKeyConv.OpenKey (HKEY_LOCAL_MACHINE, regkey);
        uint dailyCount = RegIntConv.getValue (hKey, "DailyCount");
        RegKeyConv.CloseKey (hKey);

        // protect against corrupted registry values
        if (TORDALOR_TRIAL_LIMIT_1 < entryCount) {
          // Values above a limit are pinned to twice that limit. For example, EntryCount 5000
          // becomes 8000 and DailyCount 200 becomes 300. Both still fall into the exhausted
          // branches below, so the result is 0 characters left today.
          entryCount = TORDALOR_TRIAL_LIMIT_1 * 2;
        }
        if (TORDALOR_TRIAL_DAILY_LIMIT_2 < dailyCount) {
          dailyCount = TORDALOR_TRIAL_DAILY_LIMIT_2 * 2;
        }

        uint remainingNumberofChars = 0;
        // Example: EntryCount 4000 with DailyCount 40 shows the daily text with 150 − 40 = 110.
        // EntryCount 3900 shows the total text with 4000 − 3900 = 100.
        if (TORDALOR_TRIAL_LIMIT_1 <= entryCount) {
          remainingNumberofChars = TORDALOR_TRIAL_DAILY_LIMIT_2;
          if (TORDALOR_TRIAL_DAILY_LIMIT_2 <= dailyCount) {
            remainingNumberofChars = 0;
          } else {
            // This subtraction is reached only when dailyCount is below the cap, so the uint
            // cannot wrap.
            remainingNumberofChars -= dailyCount;
          }
          string latestDayMessage = (string) (StringPalette.txtRemainingCharsTodayLimit2);
          // The pattern "xxxx" has no regex metacharacters, so this works as a plain replacement
          // of every "xxxx" in the localized text with the number.
          this.labelMessage.Text = System.Text.RegularExpressions.Regex.Replace (latestDayMessage, "xxxx", "" + remainingNumberofChars);
        }
        else {
          remainingNumberofChars = TORDALOR_TRIAL_LIMIT_1 - entryCount;
          string regularMessage = (string) (StringPalette.txtRemainingCharsLimit1);
          this.labelMessage.Text = System.Text.RegularExpressions.Regex.Replace (regularMessage, "xxxx", "" + remainingNumberofChars);
        }
        this.labelMessage.Visible = true;
      }
      // Lowers the input panel at the end of start-up, whether or not the form is licensed.
      WelneRen.API.SHSipPreference (hWnd, WelneRen.API.SIP_DOWN);
    }

    /// <summary>
    /// Picks the purchase link and instruction text by channel id and language, stores them back
    /// into StringPalette and copies them to the buy-licence labels. The ENG and GER tests are
    /// separate ifs. Any other language keeps the bundle's txtGoto, while txtChannelURI is still
    /// replaced.
    /// </summary>
    private void adaptToChannel (uint theChannel)
    {
      string lang = ServiceFunctions.getLanguage ();

      // CHANNEL_TORDALOR (0) is handled like CHANNEL_THANET (1)
      if (theChannel == 0) {
        StringPalette.txtChannelURI = (string) "http://www.handango.com";
        // For GER the next block also replaces the link with a German-language site.
        if (lang.Equals ("ENG"))
          StringPalette.txtGoto = (string) "to purchase a license key, entering \"FenvoVex\" in the search field on the left.";
        if (lang.Equals ("GER")) {
          StringPalette.txtChannelURI = (string) "http://www.handango.de";
          StringPalette.txtGoto = (string) "um einen Lizenzcode zu kaufen, und geben Sie im Suchfeld links \'FenvoVex\' ein.";
        }
        this.labelChannelURI.Text = (string) StringPalette.txtChannelURI;
        this.labelGoto.Text = (string) StringPalette.txtGoto;
        return;
      }

      if (theChannel == 1) {
        StringPalette.txtChannelURI = (string) "http://www.handango.com";
        if (lang.Equals ("ENG"))
          StringPalette.txtGoto = (string) "to purchase a license key, entering \"FenvoVex\" in the search field on the left.";
        if (lang.Equals ("GER")) {
          StringPalette.txtChannelURI = (string) "http://www.handango.de";
          StringPalette.txtGoto = (string) "um einen Lizenzcode zu kaufen, und geben Sie im Suchfeld links \'FenvoVex\' ein.";
        }
        this.labelChannelURI.Text = (string) StringPalette.txtChannelURI;
        this.labelGoto.Text = (string) StringPalette.txtGoto;
        return;
      }

      // Unlike channels 0 and 1, GER keeps the same link here and changes only the instruction
      // text.
      if (theChannel == 2) {
        StringPalette.txtChannelURI = (string) "http://www.pocketgear.com";
        if (lang.Equals ("ENG"))
          StringPalette.txtGoto = (string) "to purchase a license key, entering \"FenvoVex\" in the search field on the left.";
        if (lang.Equals ("GER")) {
          StringPalette.txtGoto = (string) "um einen Lizenzcode zu kaufen, und geben Sie im Suchfeld links \'FenvoVex\' ein.";
        }
        this.labelChannelURI.Text = (string) StringPalette.txtChannelURI;
        this.labelGoto.Text = (string) StringPalette.txtGoto;
        return;
      }

      // This channel's instructions have no search-field hint.
      if (theChannel == 3) {
        StringPalette.txtChannelURI = (string) "http://www.pocketland.net";
        if (lang.Equals ("ENG"))
          StringPalette.txtGoto = (string) "to purchase a license key.";
        if (lang.Equals ("GER")) {
          StringPalette.txtChannelURI = (string) "http://www.pocketland.de";
          StringPalette.txtGoto = (string) "um einen Lizenzcode zu kaufen.";
        }
        this.labelChannelURI.Text = (string) StringPalette.txtChannelURI;
        this.labelGoto.Text = (string) StringPalette.txtGoto;
        return;
      }

      // Both languages use one link here, and the search hint points to the top right.
      if (theChannel == 8) {
        StringPalette.txtChannelURI = (string) "http://www.pdatopsoft.com";
        if (lang.Equals ("ENG"))
          StringPalette.txtGoto = (string) "to purchase a license key, entering \"FenvoVex\" in the search field on the top right.";
        if (lang.Equals ("GER"))
          StringPalette.txtGoto = (string) "um einen Lizenzcode zu kaufen, und geben Sie im Suchfeld oben rechts \'FenvoVex\' ein.";
        this.labelChannelURI.Text = (string) StringPalette.txtChannelURI;
        this.labelGoto.Text = (string) StringPalette.txtGoto;
        return;
      }

      // every unknown channel id is handled like CHANNEL_TORDALOR (0) and CHANNEL_THANET (1)
      StringPalette.txtChannelURI = (string) "http://www.handango.com";
      if (lang.Equals ("ENG"))
        StringPalette.txtGoto = (string) "to purchase a license key, entering \"FenvoVex\" in the search field on the left.";
      if (lang.Equals ("GER")) {
        StringPalette.txtChannelURI = (string) "http://www.handango.de";
        StringPalette.txtGoto = (string) "um einen Lizenzcode zu kaufen, und geben Sie im Suchfeld links \'FenvoVex\' ein.";
      }
      this.labelChannelURI.Text = (string) StringPalette.txtChannelURI;
      this.labelGoto.Text = (string) StringPalette.txtGoto;

    }

    /// <summary>
    /// The predefined Win32 handle value for the HKEY_LOCAL_MACHINE hive, passed as the root to
    /// every RegKeyConv call here.
    /// </summary>
    const uint HKEY_LOCAL_MACHINE = 0x80000002;

    private void buttonExit_Click(object sender, System.EventArgs e)
    {
      this.Close ();
    }

    /// <summary>
    /// Returns true when theCode equals some entry in theCodes, using C# string value equality. No
    /// trimming is done, so surrounding spaces make a match fail. Every comparison is ORed into
    /// result with no early exit, so the loop always scans the whole array. An empty array gives
    /// false.
    /// </summary>
    static private bool TheLookup (string[] theCodes, string theCode ) {
      bool result = false;
      for (int i = 0; i < theCodes.GetLength (0); i++) {
        result |= (theCode == theCodes[i]);
      }
      return result;
    }

    /// <summary>
    /// Checks the typed code against theLicCodes. An unknown code shows a warning and clears the
    /// box so the user can try again. A known code stores the licensed state in the registry and
    /// switches the form to the licensed view without a restart.
    /// </summary>
    private void buttonOk_Click(object sender, System.EventArgs e)
    {
      string s = (string) this.textBoxLicence.Text;
      bool licCodeIsValid = TheLookup (theLicCodes, s);
      if (! licCodeIsValid) {
        MessageBox.Show (StringPalette.txtKeyNotValid, StringPalette.txtFormTitle, System.Windows.Forms.MessageBoxButtons.OK,
                                                                                   System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                                                   System.Windows.Forms.MessageBoxDefaultButton.Button1);
        // Cleared only on failure, so a rejected code is not left in the box.
        this.textBoxLicence.Text = "";
        return;
      }
      string regkey = "Software\\FenvoVex\\Statistics";
      uint hKey = RegKeyConv.OpenKeyForUpdate (HKEY_LOCAL_MACHINE, regkey);
      // The stored value must match TORDALOR_LICENCED_VALUE, because adaptToRegistry compares against
      // that constant on the next start.
      RegIntConv.setNameValue (hKey, "101010", 108);
      RegKeyConv.CloseKey (hKey);
      switchToLicensed ();
      WelneRen.API.SHSipPreference (hWnd, WelneRen.API.SIP_DOWN);
    }

	}

} // end of namespace DorvaRa
