/*
 * Seeds registry values, starts the licence dialog through its Main, and checks control texts read
 * by field name, plus what the registry file holds afterwards. The cases cover the GUI language,
 * the trial message built from two statistics counters, the shop address and hint chosen by
 * channel and language, refusal of a wrong code, and closing.
 */
using System.Windows.Forms;
using DorvaRa;
using Xunit;
using static Program;

/// <summary>
/// The licence dialog, 001_DorvaRa. No test enters a listed code or seeds the licensed state.
/// </summary>
public class LicenceDialogTests
{
    static string Text(Form form, string control) => Get<Control>(form, control).Text;

    [Theory] // L1
    [InlineData(1u, "Code eingeben", "Code hier eingeben:", "Schliessen")]
    [InlineData(2u, "Enter Code", "Enter code here:", "Close")]
    public void OpensInTheGuiLanguage(uint languageGui, string tab, string enter, string cancel)
    {
        using var registry = new RegistryFile((RegistryFile.Options, new object[] { "LanguageGui", languageGui }));
        var form = Run(typeof(Form2), f =>
        {
            Assert.Equal(tab, Text(f, "tabPage1"));
            Assert.Equal(enter, Text(f, "labelEnter"));
            Assert.Equal(cancel, Text(f, "buttonCancel"));
        });
        // Only the labels follow LanguageGui; the window title is the same for 1 and 2.
        Assert.Equal("FenvoVex", form.Text);
    }

    [Fact] // L2
    public void ShowsTheTrialStatusAndCreatesTheStatisticsKey()
    {
        using var registry = new RegistryFile();
        // With nothing seeded the whole 4000 is left, and opening the dialog is enough to create
        // the Statistics key.
        Run(typeof(Form2), f => Assert.Equal("You can still write 4000 characters.", Text(f, "labelMessage")));
        Assert.True(registry.HasKey(RegistryFile.Statistics));
    }

    /// <summary>
    /// 1200 used of 4000 leaves 2800. Once EntryCount reaches 4000 the daily count takes over: 40
    /// used leaves 110, so the daily allowance is 150. A count of 150 or more shows 0, never a
    /// negative number.
    /// </summary>
    [Theory]
    [InlineData(1200u, 0u, "You can still write 2800 characters.")]
    [InlineData(4000u, 40u, "You can still write 110 characters today.")]
    [InlineData(4000u, 150u, "You can still write 0 characters today.")]
    [InlineData(999999u, 999999u, "You can still write 0 characters today.")]
    public void TrialCountBranches(uint entryCount, uint dailyCount, string message)
    {
        using var registry = new RegistryFile((RegistryFile.Statistics, new object[] { "EntryCount", entryCount, "DailyCount", dailyCount }));
        Run(typeof(Form2), f => Assert.Equal(message, Text(f, "labelMessage")));
    }

    /// <summary>
    /// English and German hint texts shared by the rows whose shop has its search field on the
    /// left.
    /// </summary>
    const string Left = "to purchase a license key, entering \"FenvoVex\" in the search field on the left.";
    const string Links = "um einen Lizenzcode zu kaufen, und geben Sie im Suchfeld links 'FenvoVex' ein.";

    /// <summary>
    /// Channels 0, 1 and 5 behave alike, with an address that changes with the language. Channel 2
    /// keeps one address, 3 gives a hint without a search step, and 8 points to a search field on
    /// the top right.
    /// </summary>
    [Theory] // L3
    [InlineData(0u, 2u, "http://www.handango.com", Left)]
    [InlineData(0u, 1u, "http://www.handango.de", Links)]
    [InlineData(1u, 2u, "http://www.handango.com", Left)]
    [InlineData(1u, 1u, "http://www.handango.de", Links)]
    [InlineData(2u, 2u, "http://www.pocketgear.com", Left)]
    [InlineData(2u, 1u, "http://www.pocketgear.com", Links)]
    [InlineData(3u, 2u, "http://www.pocketland.net", "to purchase a license key.")]
    [InlineData(3u, 1u, "http://www.pocketland.de", "um einen Lizenzcode zu kaufen.")]
    [InlineData(8u, 2u, "http://www.pdatopsoft.com", "to purchase a license key, entering \"FenvoVex\" in the search field on the top right.")]
    [InlineData(8u, 1u, "http://www.pdatopsoft.com", "um einen Lizenzcode zu kaufen, und geben Sie im Suchfeld oben rechts 'FenvoVex' ein.")]
    [InlineData(5u, 2u, "http://www.handango.com", Left)]
    [InlineData(5u, 1u, "http://www.handango.de", Links)]
    public void BuyLicenseTabShowsTheChannelShop(uint channel, uint languageGui, string uri, string hint)
    {
        using var registry = new RegistryFile((RegistryFile.Options, new object[] { "LanguageGui", languageGui }),
                                              (RegistryFile.Statistics, new object[] { "Channel", channel }));
        Run(typeof(Form2), f =>
        {
            Assert.Equal(uri, Text(f, "labelChannelURI"));
            Assert.Equal(hint, Text(f, "labelGoto"));
        });
    }

    /// <summary>
    /// The second click sends an already cleared box. Each click opens one message box, which
    /// MessageBoxes records and closes.
    /// </summary>
    [Fact] // L4
    public void AWrongOrEmptyCodeIsRefusedAndCleared()
    {
        using var registry = new RegistryFile();
        Run(typeof(Form2), f =>
        {
            var code = Get<TextBox>(f, "textBoxLicence");
            var ok = Get<Button>(f, "buttonOk");
            code.Text = "123456";
            var boxes = MessageBoxes(f, ok.PerformClick);
            Assert.Equal("", code.Text);
            boxes.AddRange(MessageBoxes(f, ok.PerformClick));
            Assert.Equal(new[] { "FenvoVex: Invalid license key", "FenvoVex: Invalid license key" }, boxes);
            Assert.True(ok.Visible);
        });
        // Refused codes leave no value of this name under Statistics.
        Assert.Null(registry.Value(RegistryFile.Statistics, "101010"));
    }

    [Fact] // L5
    public void CloseClosesTheDialog()
    {
        using var registry = new RegistryFile();
        Run(typeof(Form2), f =>
        {
            Get<Button>(f, "buttonCancel").PerformClick();
            Assert.True(f.IsDisposed);
        });
    }
}
