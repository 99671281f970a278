/*
 * Holds a fixed set of setting names as public static strings shared across the program. The
 * private constructor leaves the fields as the only way to use the class.
 */
namespace TORDALOR.OPT;

public class PaletteRegistry
{
    private PaletteRegistry() {}

    /// <summary>
    /// These fields are writable rather than const or readonly, so an assignment anywhere changes
    /// the name that every later reader sees.
    /// </summary>
    public static string nameINTROKEY = @"ShowHelp";
    public static string nameDECSEP = @"NumericShortCutStroke4";
    public static string nameBUCHSTABEN = @"menuTordaLorCn_displayMode";
    public static string nameZAHLEN = @"menuSpSNUM_displayMode";
    public static string nameHAND = @"isRightHanded";
    public static string nameLAYOUT = @"TordaLorLayout";
    public static string nameSHORTCUT = @"LanguageShortCuts";
    public static string nameLANGGUI = @"LanguageGui";
    public static string nameLAYOUTSIZE = @"LayoutSize";
    public static string nameOPTIONSFORCEINTRO = @"OptionsForceIntro";
    public static string nameIsDefaultIM = @"isDefaultIM";
    public static string nameOPTLAYOUTLANG = @"OptLayoutLang";
}
