/*
 * Starts the options dialog through its Main, reads its combo boxes by field name, and checks what
 * it shows and what it writes to the test's registry file. A standard and a smart language list
 * share one place, and only the one for the chosen layout type is visible. Closing the window
 * saves the options, while menuItem2 writes nothing. The last class checks the shared map between
 * layout types, languages and layouts.
 */
using System.Linq;
using System.Windows.Forms;
using TORDALOR.OPT;
using Xunit;
using static Program;

/// <summary>
/// The options dialog, 002_TORDALOR.
/// </summary>
public class OptionsDialogTests
{
    /// <summary>
    /// Order matters: in Shown's result and in the save test's chosen array, Combos[i] is entry i +
    /// 1.
    /// </summary>
    static readonly string[] Combos =
    {
        "comboBoxTordaLorLayoutType", "ComboBoxSHORTCUT_LANGUAGE", "comboBoxHANDED", "comboBoxBLUEWIN_CHARS",
        "comboBoxBLUEWIN_NUMERIC", "comboBoxDECSEP", "comboBoxINTROKEY", "comboBoxLAYOUT_SIZE", "comboBoxTORDALOR_AS_DEFAULT",
    };

    static ComboBox Combo(Form form, string name) => Get<ComboBox>(form, name);

    static ComboBox Standard(Form form) => Combo(form, "comboBoxTordaLorLanguageLayoutStandard");

    static ComboBox Smart(Form form) => Combo(form, "comboBoxTordaLorLanguageLayoutSmart");

    /// <summary>The shown language list's choice, then every combo of Combos.</summary>
    static int[] Shown(Form form)
    {
        var language = Smart(form).Visible ? Smart(form) : Standard(form);
        return new[] { language.SelectedIndex }.Concat(Combos.Select(c => Combo(form, c).SelectedIndex)).ToArray();
    }

    [Fact] // O1, and O3 for the standard layout type
    public void OpensWithTheDefaultsWhenTheKeyIsMissing()
    {
        using var registry = new RegistryFile();
        Run(typeof(FormTordaLorOpt), f =>
        {
            // standard Deutsch (id 1), standard type, Deutsch shortcuts, right hander, letters off,
            // numbers on, point, help key on, standard keys, FenvoVex default
            Assert.Equal(new[] { 4, 0, 4, 1, 0, 1, 0, 0, 0, 0 }, Shown(f));
            Assert.True(Standard(f).Visible);
            Assert.False(Combo(f, "comboBoxLAYOUT_SIZE").Enabled);
            Assert.Equal("Options", Get<Label>(f, "labelOptions").Text);
        });
        // Opening with a missing key already writes values matching the default standard Deutsch
        // choice.
        Assert.Equal(1u, registry.Value(RegistryFile.Options, "OptLayoutLang"));
        Assert.Equal(FenvoVexLayouts.TORDALOR_LAYOUT_QWERTZ, registry.Value(RegistryFile.Options, "TordaLorLayout"));
    }

    [Theory] // O1
    [InlineData(1u, "Tastatur-Layout:")]
    [InlineData(3u, "Diseño del teclado:")]
    [InlineData(4u, "Conception du clavier :")]
    [InlineData(5u, "Configurazione tastiera:")]
    [InlineData(6u, "Keyboard layout:")]
    [InlineData(7u, "Layout do teclado")]
    [InlineData(8u, "Vzhled klávesnice:")]
    [InlineData(9u, "Layout klawiatury:")]
    [InlineData(10u, "Layout de tastatură:")]
    [InlineData(11u, "Sayfa düzeni:")]
    [InlineData(12u, "Billentyűzet-layout")]
    public void TextsFollowTheGuiLanguage(uint languageGui, string layoutLabel)
    {
        using var registry = new RegistryFile((RegistryFile.Options, new object[] { "LanguageGui", languageGui }));
        Run(typeof(FormTordaLorOpt), f => Assert.Equal(layoutLabel, Get<Label>(f, "labelLayout").Text));
    }

    [Fact] // O2
    public void SwitchingTheLayoutTypeKeepsTheLanguage()
    {
        using var registry = new RegistryFile();
        Run(typeof(FormTordaLorOpt), f =>
        {
            var type = Combo(f, "comboBoxTordaLorLayoutType");
            var size = Combo(f, "comboBoxLAYOUT_SIZE");
            // Smart Deutsch sits at index 3 and standard Deutsch at 4, and Français maps from
            // smart 4 to standard 5. Leaving smart also resets the size to 0 and disables it.
            type.SelectedIndex = 1;
            Assert.True(Smart(f).Visible);
            Assert.False(Standard(f).Visible);
            Assert.Equal(3, Smart(f).SelectedIndex); // smart Deutsch
            Assert.True(size.Enabled);
            size.SelectedIndex = 1;
            Smart(f).SelectedIndex = 4; // Français
            type.SelectedIndex = 0;
            Assert.True(Standard(f).Visible);
            Assert.Equal(5, Standard(f).SelectedIndex);
            Assert.Equal(0, size.SelectedIndex);
            Assert.False(size.Enabled);
        });
    }

    [Fact] // O2, and O3 for its choice
    public void ALanguageWithoutSmartLayoutTakesEnglish()
    {
        using var registry = new RegistryFile();
        Run(typeof(FormTordaLorOpt), f =>
        {
            // Standard index 2 has no smart counterpart, so the smart list drops to 0.
            // OptLayoutLang keeps the standard choice, 2, while the stored layout is the English
            // one.
            Standard(f).SelectedIndex = 2; // Русский
            Combo(f, "comboBoxTordaLorLayoutType").SelectedIndex = 1;
            Assert.Equal(0, Smart(f).SelectedIndex);
        });
        Assert.Equal(2u, registry.Value(RegistryFile.Options, "OptLayoutLang"));
        Assert.Equal(FenvoVexLayouts.TORDALOR_LAYOUT_ENG, registry.Value(RegistryFile.Options, "TordaLorLayout"));
    }

    [Fact] // O3, then O1 with the stored options
    public void ClosingSavesEveryOptionAndTheNextStartShowsThem()
    {
        // The layout type, Combos[0], is set before the language so the smart list is the visible
        // one.
        int[] chosen = { 4, 1, 1, 0, 1, 0, 1, 1, 1, 2 };
        using var registry = new RegistryFile();
        Run(typeof(FormTordaLorOpt), f =>
        {
            Combo(f, "comboBoxTordaLorLayoutType").SelectedIndex = 1;
            Smart(f).SelectedIndex = chosen[0];
            for (int i = 1; i < Combos.Length; i++) Combo(f, Combos[i]).SelectedIndex = chosen[i + 1];
        });
        // Stored values are not always the indexes: for example, shortcut index 1 stores 3, help
        // key index 1 stores 0 and size index 1 stores 2.
        var saved = new[] { "OptLayoutLang", "TordaLorLayout", "LanguageShortCuts", "isRightHanded", "menuTordaLorCn_displayMode",
                            "menuSpSNUM_displayMode", "NumericShortCutStroke4", "ShowHelp", "LayoutSize", "isDefaultIM" };
        // smart Français (4), Español shortcuts (3), left hander, letters off, numbers on, comma,
        // help key off, large keys, dynamic default
        Assert.Equal(new uint?[] { 4, 4, 3, 0, 1, 0, 1, 0, 2, 2 }, saved.Select(name => registry.Value(RegistryFile.Options, name)));
        // A second start reads the same file, so it must show exactly the chosen indexes again.
        Run(typeof(FormTordaLorOpt), f => Assert.Equal(chosen, Shown(f)));
    }

    [Fact] // O4
    public void CancelLeavesTheStoredOptions()
    {
        // After cancelling, the file text must be unchanged, so the handed change stays unwritten.
        using var registry = new RegistryFile((RegistryFile.Options, new object[] { "isRightHanded", 1, "TordaLorLayout", 1001, "OptLayoutLang", 1 }));
        var before = registry.Text;
        Run(typeof(FormTordaLorOpt), f =>
        {
            Combo(f, "comboBoxHANDED").SelectedIndex = 0;
            Get<MenuItem>(f, "menuItem2").PerformClick();
        });
        Assert.Equal(before, registry.Text);
    }

    [Fact] // O5, on the 240x320 display
    public void TheScrollBarShowsAndMovesThePanel()
    {
        using var registry = new RegistryFile();
        Run(typeof(FormTordaLorOpt), f =>
        {
            var bar = Get<VScrollBar>(f, "vScrollBar1");
            var panel = Get<Panel>(f, "panel1");
            Assert.True(bar.Visible);
            bar.Value = 50;
            // At 50 the panel's top sits at minus half its height, which ties the bar position to
            // the panel offset.
            Assert.Equal(-(panel.Height / 2), panel.Top);
        });
    }

    [Theory]
    [InlineData(2u, 0)] // English stands first
    [InlineData(1u, 4)] // the first of the two Deutsch entries
    public void TheStoredShortcutLanguageFindsItsEntry(uint shortcut, int index)
    {
        using var registry = new RegistryFile();
        // The form is built without Main, so the private lookup runs on a window that is never
        // shown.
        using var form = new FormTordaLorOpt();
        Assert.Equal(index, Call(form, "findShortcutLanguageComboIndex", shortcut));
    }
}

/// <summary>
/// S1: the map between layouts and languages that 002 and 003 share.
/// </summary>
public class FenvoVexLayoutsTests
{
    /// <summary>
    /// A language with no layout of the given type, here TORDALOR_LANG_NLD with type 1000, gives
    /// TORDALOR_LAYOUT_NONE.
    /// </summary>
    [Theory]
    [InlineData(1000, FenvoVexLanguages.TORDALOR_LANG_GER, FenvoVexLayouts.TORDALOR_LAYOUT_QWERTZ)]
    [InlineData(0, FenvoVexLanguages.TORDALOR_LANG_GER, FenvoVexLayouts.TORDALOR_LAYOUT_GER)]
    [InlineData(0, FenvoVexLanguages.TORDALOR_LANG_RUS, FenvoVexLayouts.TORDALOR_LAYOUT_QWERTY_RUS)]
    [InlineData(1000, FenvoVexLanguages.TORDALOR_LANG_NLD, FenvoVexLayouts.TORDALOR_LAYOUT_NONE)]
    public void Lookup(int type, int language, uint layout) => Assert.Equal(layout, FenvoVexLayouts.lookup(type, language));

    /// <summary>
    /// Layout numbers the map doesn't know, such as 9, give TORDALOR_LANG_UNDEFINED.
    /// </summary>
    [Theory]
    [InlineData(FenvoVexLayouts.TORDALOR_LAYOUT_GER_CLASSIC, FenvoVexLanguages.TORDALOR_LANG_GER)]
    [InlineData(FenvoVexLayouts.TORDALOR_LAYOUT_QWERTY_RUS, FenvoVexLanguages.TORDALOR_LANG_RUS)]
    [InlineData(9u, FenvoVexLanguages.TORDALOR_LANG_UNDEFINED)]
    public void LookupLanguage(uint layout, int language) => Assert.Equal((uint) language, FenvoVexLayouts.lookupLanguage(layout));
}
