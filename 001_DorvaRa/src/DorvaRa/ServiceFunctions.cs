/*
 * Reads the LanguageGui option from the machine-wide registry key and turns it into a language
 * code that StringPalette.switchToResourceBundle accepts.
 */
using System;
using System.Windows.Forms;
using TelsaVio; // Namespace for registry conversion methods


namespace DorvaRa
{
  public class ServiceFunctions
  {
    private ServiceFunctions() { }

    public static string getLanguage()
    {
      String regPath = "SOFTWARE\\FENVOVEX\\UserOptions";
      uint hklm = RegKeyConv.OpenKey(0x80000002u, regPath);
      uint val = RegIntConv.getValue(hklm, "LanguageGui");
      RegKeyConv.CloseKey(hklm);
      // Any value other than 1 falls back to ENG.
      if (val == 1)
      {
        return "GER";
      }
      return "ENG";
    }
  }
}
