namespace TORDALOR.OPT
{
	/// <summary>
	/// Holds registry value names shared with the keyboard; changing a string changes which
	/// registry value is read or written.
	/// </summary>
	public class PaletteRegistry  // should not be instantiated
	{
		private PaletteRegistry()
		{
		}		
		
// internal names for some types of user options
// common
        public static string nameINTROKEY 		= "ShowHelp";		
		public static string nameDECSEP 		= "NumericShortCutStroke4";
	
// palette names
		public static string nameBUCHSTABEN 		= "menuTordaLorCn_displayMode";		
		public static string nameZAHLEN 		= "menuSpSNUM_displayMode";
	
// "boolean" names
		public static string nameHAND 			= "isRightHanded";	
		/// <summary>
		/// Name of the value that receives the layout id from the form.
		/// </summary>
		public static string nameLAYOUT			= "TordaLorLayout";			
		public static string nameSHORTCUT		= "LanguageShortCuts";			
		public static string nameLANGGUI		= "LanguageGui";		
		public static string nameLAYOUTSIZE 	= "LayoutSize";		
		public static string nameOPTIONSFORCEINTRO = "OptionsForceIntro";		

		public static string nameIsDefaultIM = "isDefaultIM";		
	}
}
