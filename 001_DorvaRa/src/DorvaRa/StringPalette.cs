/*
 * Holds the dialog's display texts as shared, mutable static fields. Until switchToResourceBundle
 * runs, each field holds only a placeholder string. Calling it with ENG, DEFAULT or GER overwrites
 * every field with English or German text. Callers must switch a bundle in before reading the
 * fields, or they will show the placeholders.
 */
using System;

namespace DorvaRa
{
  class StringPalette
  {
    private StringPalette() { }

    public static string txtFormTitle = "txtFormTitle";
    public static string txtEnjoyFenvoVex = "txtEnjoyFenvoVex";
    public static string txtEnjoyUsingFenvoVex = "txtEnjoyUsingFenvoVex";
    public static string txtTabBuyLicense = "txtTabBuyLicense";
    public static string txtGoto = "txtGoto";
    public static string txtChannelURI = "txtChannelURI";
    public static string txtGotoPlease = "txtGotoPlease";
    public static string txtTabEnterCode = "txtTabEnterCode";
    /// <summary>
    /// Unlike the other fields, this placeholder does not match the field's own name.
    /// </summary>
    public static string txtEnterCode = "txtTabEnterCodeTypewriter";
    public static string txtThanksForTestingFenvoVex = "txtThanksForTestingFenvoVex";
    /// <summary>
    /// Both remaining-character texts carry an xxxx marker for a count, and this class never fills
    /// it in.
    /// </summary>
    public static string txtRemainingCharsLimit1 = "txtRemainingCharsLimit1";
    public static string txtRemainingCharsTodayLimit2 = "txtRemainingCharsTodayLimit2";
    public static string txtOK = "txtOK";
    public static string txtCancel = "txtCancel";
    public static string txtExit = "txtExit";
    public static string txtPleaseEnterKey = "txtPleaseEnterKey";
    public static string txtKeyValid = "txtKeyValid";
    public static string txtKeyNotValid = "txtKeyNotValid";
    public static string txtCorrectOrClose = "txtCorrectOrClose";

    /// <summary>
    /// rbName must not be null, since Equals is called on it. DEFAULT and ENG load the same English
    /// set. Any other name leaves every field unchanged, so either the placeholders or an earlier
    /// language stay in place.
    /// </summary>
    public static void switchToResourceBundle(string rbName)
    {
      if ((rbName.Equals("DEFAULT")) || (rbName.Equals("ENG")))
      {
        txtFormTitle = "FenvoVex";
        txtTabEnterCode = "Enter Code";
        txtEnterCode = "Enter code here:";
        txtEnjoyFenvoVex = "FenvoVex is licensed.";
        txtThanksForTestingFenvoVex = "Many thanks for testing FenvoVex!";
        txtEnjoyUsingFenvoVex = "Many thanks for using FenvoVex!";
        txtRemainingCharsLimit1 = "You can still write xxxx characters.";
        txtRemainingCharsTodayLimit2 = "You can still write xxxx characters today.";
        txtTabBuyLicense = "Buy license";
        txtGotoPlease = "Please go to";
        // The shop address is identical in both languages.
        txtChannelURI = "www.license-shop.example/buy";
        txtGoto = "to purchase a license key.";
        txtKeyValid = "Valid license key";
        txtKeyNotValid = "Invalid license key";
        txtCorrectOrClose = "Please correct your entry or close the window.";
        txtOK = "OK";
        txtCancel = "Close";
        txtExit = "Close";
      }
      // This is a separate if rather than an else, but the conditions exclude each other, so at
      // most one set is applied.
      if (rbName.Equals("GER"))
      {
        txtFormTitle = "FenvoVex";
        txtTabEnterCode = "Code eingeben";
        txtEnterCode = "Code hier eingeben:";
        txtEnjoyFenvoVex = "FenvoVex ist frei geschaltet.";
        txtEnjoyUsingFenvoVex = "Vielen Dank, dass Sie FenvoVex nutzen!";
        txtThanksForTestingFenvoVex = "Vielen Dank, dass Sie FenvoVex testen!";
        txtRemainingCharsLimit1 = "Sie können noch xxxx Zeichen schreiben.";
        txtRemainingCharsTodayLimit2 = "Sie können heute noch xxxx Zeichen schreiben.";
        txtTabBuyLicense = "Lizenz kaufen";
        txtGotoPlease = "Bitte besuchen Sie";
        txtChannelURI = "www.license-shop.example/buy";
        txtGoto = "um einen Lizenzcode zu kaufen.";
        txtKeyValid = "Gültiger Lizenzcode";
        txtKeyNotValid = "Ungültiger Lizenzcode";
        txtCorrectOrClose = "Bitte korrigieren Sie Ihre Eingabe oder schliessen Sie das Fenster.";
        txtOK = "OK";
        // Cancel and Exit share one label in each language.
        txtCancel = "Schliessen";
        txtExit = "Schliessen";
      }

    }

  }
}
