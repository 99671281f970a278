/*
 * Sets the pixel layout of the options panel as compile-time integers. Each control's top
 * coordinate is the top of the item above it plus a spacing built from the control heights, so the
 * controls stack downward in one chain that ends in the total panel height. Changing any spacing
 * or inserting a control shifts every value after it in the chain.
 */
namespace TORDALOR.OPT;

using System.Windows.Forms;
using TORDALOR.OPT.Properties;
using TelsaVio;

public class OptGui
{
    /// <summary>
    /// These are the base spacings. Within this class FontSize is used only to build
    /// LabelToComboYOffSet and sets no font.
    /// </summary>
    private const int SmallOffSet = 8;
    private const int MediumOffSet = 16;
    private const int FontSize = 9;

    public const int ComboHeight = 22;
    public const int ComboWidth = 212;
    public const int ComboLeft = SmallOffSet;
    /// <summary>
    /// Gaps measured from a combo's top to the top of the next item: 28 to another combo, 33 to a
    /// label, and 25 to a sub-group label.
    /// </summary>
    private const int ComboToComboYOffSet = ComboHeight + 6;
    private const int ComboToLabelYOffSet = ComboHeight + 11;
    private const int ComboToSubGroupYOffSet = ComboHeight + 3;

    public const int LabelHeight = 14;
    public const int LabelWidth = 212;
    public const int LabelLeft = SmallOffSet - 1;
    /// <summary>
    /// Gaps measured from a label's top: 14 + 8 + 3 = 25 to another label, and 14 + 9 - 3 = 20 to a
    /// combo.
    /// </summary>
    private const int LabelToLabelYOffSet = LabelHeight + SmallOffSet + 3;
    private const int LabelToComboYOffSet = LabelHeight + FontSize - 3;

    public const int LabelOptionsTop = SmallOffSet - 3;
    /// <summary>
    /// Worked chain: the options label is at 5 and the layout label at 30. The first layout combo
    /// is at 50, and each further combo adds 28, which puts the fifth combo at 162.
    /// </summary>
    public const int LabelLayoutTop = LabelOptionsTop + LabelToLabelYOffSet;
    public const int ComboLayout_0Top = LabelLayoutTop + LabelToComboYOffSet;
    public const int ComboLayout_1Top = ComboLayout_0Top + ComboToComboYOffSet;
    public const int ComboLayout_2Top = ComboLayout_1Top + ComboToComboYOffSet;
    public const int ComboLayout_3Top = ComboLayout_2Top + ComboToComboYOffSet;
    public const int ComboLayout_4Top = ComboLayout_3Top + ComboToComboYOffSet;
    public const int LabelShortcutsLangTop = ComboLayout_4Top + ComboToLabelYOffSet;
    public const int ComboShortcutsLang_1Top = LabelShortcutsLangTop + LabelToComboYOffSet;
    public const int LabelBlueWindowTop = ComboShortcutsLang_1Top + ComboToLabelYOffSet;
    public const int ComboBlueWindow_1Top = LabelBlueWindowTop + LabelToComboYOffSet;
    public const int ComboBlueWindow_2Top = ComboBlueWindow_1Top + ComboToComboYOffSet;
    public const int LabelBlueWindowDecimalSeparatorTop = ComboBlueWindow_2Top + ComboToSubGroupYOffSet;
    public const int ComboBlueWindowDecimalSeparator_1Top = LabelBlueWindowDecimalSeparatorTop + LabelToComboYOffSet;
    public const int LabelTordaLorAsDefaultTop = ComboBlueWindowDecimalSeparator_1Top + ComboToLabelYOffSet;
    public const int ComboTordaLorAsDefault_1Top = LabelTordaLorAsDefaultTop + LabelToComboYOffSet;
    /// <summary>
    /// Adds a sub-group gap and a label-to-combo gap to the last combo's top of 394, which places
    /// the button at 439.
    /// </summary>
    public const int ButtonTordaLorLicenceTop = ComboTordaLorAsDefault_1Top + ComboToSubGroupYOffSet + LabelToComboYOffSet;

    public const int labelInfo_1_Top =  ButtonTordaLorLicenceTop + ComboToLabelYOffSet + LabelHeight;
    public const int InfoLabelHeight = 115;
    /// <summary>
    /// With the info label at 439 + 33 + 14 = 486, the panel height is 486 + 115 + 16 = 617.
    /// </summary>
    public const int PanelHeight = labelInfo_1_Top + InfoLabelHeight + MediumOffSet;

    /// <summary>
    /// The private constructor keeps the class from being instantiated, so it only supplies
    /// constants.
    /// </summary>
    private OptGui() {}
}
