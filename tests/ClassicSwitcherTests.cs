/*
 * Starts the classic layout switcher through its own Main with Run, acts on the window through
 * Use, then reads the test's registry file. A button or the first menu item stores layout 8 and
 * closes the window, while the second menu item or losing focus only closes it.
 */
extern alias Classic;
using System;
using System.Windows.Forms;
using Xunit;
using static Program;
using FormTordaLorClassic = Classic::SPSCLASSIC.FormTordaLorClassic;

/// <summary>
/// The classic layout switcher, 003_TelsaVio.
/// </summary>
public class ClassicSwitcherTests
{
    /// <summary>Clicks the named button or menu item, or leaves the window.</summary>
    static void Use(Form form, string control)
    {
        // No control raises deactivation, so the form's own OnDeactivate is called. Any other name
        // is read as a field and clicked as a Button if it is one, otherwise as a MenuItem.
        if (control == "Deactivate") Call(form, "OnDeactivate", EventArgs.Empty);
        else if (Get<object>(form, control) is Button button) button.PerformClick();
        else Get<MenuItem>(form, control).PerformClick();
    }

    [Theory] // C1
    [InlineData("button1")]
    [InlineData("menuItem1")]
    public void WritesTheSmartGermanClassicLayoutAndCloses(string control)
    {
        using var registry = new RegistryFile();
        Run(typeof(FormTordaLorClassic), f =>
        {
            Use(f, control);
            Assert.True(f.IsDisposed);
        });
        Assert.Equal(8u, registry.Value(RegistryFile.Options, "TordaLorLayout"));
    }

    [Theory] // C2
    [InlineData("menuItem2")]
    [InlineData("Deactivate")]
    public void ClosesWithoutWriting(string control)
    {
        using var registry = new RegistryFile();
        var before = registry.Text;
        Run(typeof(FormTordaLorClassic), f =>
        {
            Use(f, control);
            Assert.True(f.IsDisposed);
        });
        // Comparing the whole file text shows that no key or value was added or changed.
        Assert.Equal(before, registry.Text);
    }
}
