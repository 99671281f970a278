/*
 * Keeps every user-visible text of the options screen in public static string fields that other
 * code reads directly. Until switchToResourceBundle runs, each field holds its own field name as a
 * placeholder. The method overwrites the fields in two steps: first the layout names and language
 * names, which do not depend on its argument, then one block of 26 fields chosen by its numeric
 * argument. Callers must call it before reading the texts, and again after a language change, then
 * read the fields again, because nothing notifies earlier readers.
 */
namespace TORDALOR.OPT;

internal class PaletteString
{
    /// <summary>
    /// The private constructor blocks instances, so all state lives in the static fields below.
    /// </summary>
    private PaletteString() {}

      /// <summary>
      /// Fills the text fields for the language selected by iName. Layout names, language names and
      /// the checkbox text are assigned identically on every call. The rest come from one
      /// if/else-if chain: the values 1, 3, 4, 5, 7, 8, 9, 10, 11 and 12 each select a language
      /// block, and any other value, such as 0, 2, 6 or 13, falls through to the English block.
      /// Every block writes the same 26 fields, so a later call with a different value replaces all
      /// language-dependent text and leaves nothing from the earlier language.
      /// </summary>
      public static void switchToResourceBundle(uint iName)
      {
          // These layout names for the layout combo carry their region hints inside the text
          // itself, so they read the same in every interface language.
          txtLayoutQwerty = "qwerty (US/GB/MEX/E/BR/P/I/...)";
          txtLayoutQwertyHeb = "qwerty (IL)";
          txtLayoutQwertyTur = "qwerty (TR)";
          txtLayoutQwertz = "qwertz (D/A/CH/H/RO/...)";
          txtLayoutAzerty = "azerty (F/B)";
          txtLayoutQzerty = "qzerty (I)";
          // The two Cyrillic entries share the same leading text; only the bracketed suffix tells
          // them apart.
          txtLayoutQwertyRus = "йцукен (RUS)";
          txtLayoutQwertyUkr = "йцукен (UA)";
          // The smart layout names; txtLayoutSmartGerAlt differs from txtLayoutSmartGer only by
          // its trailing word.
          txtLayoutSmartGer = "smart Deutsch";
          txtLayoutSmartEng = "smart English";
          txtLayoutSmartEsp = "smart Español";
          txtLayoutSmartIta = "smart Italiano";
          txtLayoutSmartFra = "smart Français";
          txtLayoutSmartNld = "smart Nederlands";
          txtLayoutSmartPor = "smart Português";
          txtLayoutSmartGerAlt = "smart Deutsch classic";
          // The shortcut-language names are set outside the language chain, so this list reads the
          // same whatever iName is.
          txtShortCutGER = "Deutsch";
          txtShortCutENG = "English";
          txtShortCutESP = "Español";
          txtShortCutFRA = "Français";
          txtShortCutITA = "Italiano";
          txtShortCutNLD = "Nederlands";
          txtShortCutPOR = "Português";
          txtShortCutCZE = "Čeština";
          txtShortCutPOL = "Polski";
          txtShortCutUNG = "Magyar";
          txtShortCutROM = "Română";
          txtShortCutTUR = "Türkçe";
          txtShortCutFIN = "Suomi";
          txtShortCutDAN = "Dansk";
          txtShortCutNOR = "Norsk";
          txtShortCutSWE = "Svenska";
          txtShortCutEST = "Eesti";
          txtShortCutLAT = "Latviešu";
          txtShortCutLIT = "Lietuvių";
          txtShortCutSER = "Srpski";
          txtShortCutCRO = "Hrvatski";
          txtShortCutCAT = "Català";
          txtShortCutSLV = "Slovenčina";
          txtShortCutALB = "Shqip";
          txtShortCutAZE = "Azerbaycan";
          txtShortCutFAR = "Føroyskt";
          txtShortCutKUR = "Kurdî";
          txtShortCutSLN = "Slovenščina";
          txtShortCutWAL = "Walon";
          txtShortCutUKR = "Українська";
          txtShortCutRUS = "Русский";
          // txtShortCutHEB is written in Latin letters, while the Ukrainian and Russian names just
          // above use Cyrillic.
          txtShortCutHEB = "Ivrit";

          // The checkbox text is also the same in all languages, so it is assigned here and not
          // inside the blocks.
          txtCheckBoxTordaLorDefault = "FenvoVex default";

          // Only exact matches select a block. Because iName is unsigned there is no negative
          // case, and every unmatched number reaches the final else.
          if (iName == 1)
          {
          // The German block, selected when iName is 1.
          txtInfoTitle = "FenvoVex 2.0 deutsch";
          // txtTitle gets the same value in all eleven blocks, so among the title fields only
          // txtInfoTitle changes with the language.
          txtTitle = "FenvoVex";
          txtLabelOptions = "Optionen";
          txtLabelLayout = "Tastatur-Layout:";
          txtLabelShortcuts = "Shortcuts (z.B. ä ö ü ß):";
          txtLabelBlueWindow = "Blaues Fenster erscheint:";
          txtLabelDecSep = "Blaues Zahlen-Fenster enthält:";
          txtLabelDefaultIM = "Standard-Eingabemethode:";
          // txtHelp is "Help" in every block. This is the only block that also translates Cancel
          // and Close; all other blocks keep those two in English.
          txtHelp = "Help";
          txtCancel = "Abbrechen";
          txtClose = "Schliessen";

          // Each decimal-separator entry includes the sample 9,95 or 9.95, so the two options can
          // be told apart by the number alone.
          txtComboDECSEP_Komma = "Komma: 9,95";
          txtComboDECSEP_Point = "Punkt: 9.95";
          txtComboHandedness_Left = "Linkshänder";
          txtComboHandedness_Right = "Rechtshänder";
          txtHelpIntroKey_On = "Mit Help-Taste";
          txtHelpIntroKey_Off = "Ohne Help-Taste";
          txtComboBLUEWIN_CHARS_Off = "nicht für Buchstaben";
          txtComboBLUEWIN_CHARS_On = "für Buchstaben";
          txtComboBLUEWIN_NUMERIC_Off = "nicht für Zahlen";
          txtComboBLUEWIN_NUMERIC_On = "für Zahlen";
          txtComboTORDALOR_AS_DEFAULT_No = "Nein";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Ja";
          // The third choice for the default-input-method combo. Every block fills the
          // No/Yes/Dynamic trio, so a combo built from these three fields gets three entries in
          // any language.
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "wenn vor Softreset gewählt";
          txtComboLAYOUTSIZE_Normal = "Normale Tasten";
          txtComboLAYOUTSIZE_Finger = "Grosse Tasten";
          }
          else if (iName == 3)
          {
          // The Spanish block, selected when iName is 3; from this block onward Cancel and Close
          // stay in English.
          txtInfoTitle = "FenvoVex 2.0 español";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Opciones";
          txtLabelLayout = "Diseño del teclado:";
          txtLabelShortcuts = "Accesos directos (por ej. á é ñ):";
          txtLabelBlueWindow = "Aparece un recuadro azul:";
          txtLabelDecSep = "El recuadro azul contiene:";
          txtLabelDefaultIM = "Modo de entrada estándar:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          txtComboDECSEP_Komma = "Coma: 9,95";
          txtComboDECSEP_Point = "Punto: 9.95";
          txtComboHandedness_Left = "Zurdo";
          txtComboHandedness_Right = "Diestro";
          txtHelpIntroKey_On = "Con tecla de help";
          txtHelpIntroKey_Off = "Sin tecla de help";
          txtComboBLUEWIN_CHARS_Off = "para letras no";
          txtComboBLUEWIN_CHARS_On = "para letras";
          txtComboBLUEWIN_NUMERIC_Off = "para números no";
          txtComboBLUEWIN_NUMERIC_On = "para números";
          txtComboTORDALOR_AS_DEFAULT_No = "No";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Sí";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "si ha sido elegido en Softreset";
          txtComboLAYOUTSIZE_Normal = "Teclas normales";
          txtComboLAYOUTSIZE_Finger = "Teclas grandes";
          }
          else if (iName == 4)
          {
          // The French block, selected when iName is 4. Its labels put a space before the colon.
          txtInfoTitle = "FenvoVex 2.0 français";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Options";
          txtLabelLayout = "Conception du clavier :";
          txtLabelShortcuts = "Raccourcis (par ex. à é ç) :";
          txtLabelBlueWindow = "Une fenêtre bleue apparaît :";
          txtLabelDecSep = "Fenêtre chiffres bleue contient :";
          txtLabelDefaultIM = "Méthode d'entrée standard:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          txtComboDECSEP_Komma = "Virgule : 9,95";
          txtComboDECSEP_Point = "Point : 9.95";
          txtComboHandedness_Left = "Gaucher";
          txtComboHandedness_Right = "Droitier";
          txtHelpIntroKey_On = "Avec touche Help";
          txtHelpIntroKey_Off = "Sans touche Help";
          txtComboBLUEWIN_CHARS_Off = "pas pour les lettres";
          txtComboBLUEWIN_CHARS_On = "pour les lettres";
          txtComboBLUEWIN_NUMERIC_Off = "pas pour les chiffres";
          txtComboBLUEWIN_NUMERIC_On = "pour les chiffres";
          txtComboTORDALOR_AS_DEFAULT_No = "Non";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Oui";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "si sélectionné avant soft reset";
          txtComboLAYOUTSIZE_Normal = "Touches normales";
          txtComboLAYOUTSIZE_Finger = "Grosses Touches";
          }
          else if (iName == 5)
          {
          // The Italian block, selected when iName is 5.
          txtInfoTitle = "FenvoVex 2.0 italiano";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Opzioni";
          txtLabelLayout = "Configurazione tastiera:";
          txtLabelShortcuts = "Scelta rapida (ad es à è ì):";
          txtLabelBlueWindow = "La finestra blu:";
          txtLabelDecSep = "La finestra numerica blu contiene:";
          txtLabelDefaultIM = "Metodo di immissione standard:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          txtComboDECSEP_Komma = "Virgola: 9,95";
          txtComboDECSEP_Point = "Punto: 9.95";
          txtComboHandedness_Left = "Mancini";
          txtComboHandedness_Right = "Destrimani";
          txtHelpIntroKey_On = "Con tasto Help";
          txtHelpIntroKey_Off = "Senza tasto Help";
          txtComboBLUEWIN_CHARS_Off = "non compare per le lettere";
          txtComboBLUEWIN_CHARS_On = "compare per le lettere";
          txtComboBLUEWIN_NUMERIC_Off = "non compare per i numeri";
          txtComboBLUEWIN_NUMERIC_On = "compare per i numeri";
          txtComboTORDALOR_AS_DEFAULT_No = "No";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Si";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "se scelto prima del Softreset";
          txtComboLAYOUTSIZE_Normal = "Tasti normali";
          txtComboLAYOUTSIZE_Finger = "Tasti grandi";
          }
          else if (iName == 7)
          {
          // The Portuguese block, selected when iName is 7. No block exists for 6, so that value
          // gets the English texts.
          txtInfoTitle = "FenvoVex 2.0 português";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Opções";
          txtLabelLayout = "Layout do teclado";
          txtLabelShortcuts = "Atalhos (por exemplo ù õ ç):";
          txtLabelBlueWindow = "Janela azul:";
          txtLabelDecSep = "A janela azul contem:";
          txtLabelDefaultIM = "Modo de entrada padrão:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          txtComboDECSEP_Komma = "Vírgula: 9,95";
          txtComboDECSEP_Point = "Ponto: 9.95";
          txtComboHandedness_Left = "Esquerdinos";
          txtComboHandedness_Right = "Direitos";
          txtHelpIntroKey_On = "Com tecla Help";
          txtHelpIntroKey_Off = "Sem tecla Help";
          txtComboBLUEWIN_CHARS_Off = "não aparece para letras";
          txtComboBLUEWIN_CHARS_On = "aparece para letras";
          txtComboBLUEWIN_NUMERIC_Off = "não aparece para números";
          txtComboBLUEWIN_NUMERIC_On = "aparece para números";
          txtComboTORDALOR_AS_DEFAULT_No = "No";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Sim";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "se for seleccionado em Softreset";
          txtComboLAYOUTSIZE_Normal = "Teclas normais";
          txtComboLAYOUTSIZE_Finger = "Teclas grandes";
          }
          else if (iName == 8)
          {
          // The Czech block, selected when iName is 8.
          txtInfoTitle = "FenvoVex 2.0 čeština";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Možnosti";
          txtLabelLayout = "Vzhled klávesnice:";
          txtLabelShortcuts = "Klávesové zkratky (např. á ě ť ý):";
          txtLabelBlueWindow = "Objeví se modré okno:";
          txtLabelDecSep = "Modré okno pro čísla obsahuje:";
          txtLabelDefaultIM = "Standardní metoda zadání:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          txtComboDECSEP_Komma = "Čárka: 9,95";
          txtComboDECSEP_Point = "Tečka: 9.95";
          txtComboHandedness_Left = "Levák";
          txtComboHandedness_Right = "Pravák";
          txtHelpIntroKey_On = "S klávesou Help";
          txtHelpIntroKey_Off = "Bez klávesy Help";
          txtComboBLUEWIN_CHARS_Off = "ne pro písmena";
          txtComboBLUEWIN_CHARS_On = "pro písmena";
          txtComboBLUEWIN_NUMERIC_Off = "pro čísla ne";
          txtComboBLUEWIN_NUMERIC_On = "pro čísla";
          txtComboTORDALOR_AS_DEFAULT_No = "Ne";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Ano";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "když je zvolen před Softreset";
          txtComboLAYOUTSIZE_Normal = "Normální klávesy";
          txtComboLAYOUTSIZE_Finger = "Velké klávesy";
          }
          else if (iName == 9)
          {
          // The Polish block, selected when iName is 9. Its dynamic default-input-method text is
          // abbreviated, and it is the only block where that field ends in a period.
          txtInfoTitle = "FenvoVex 2.0 polski";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Opcje";
          txtLabelLayout = "Layout klawiatury:";
          txtLabelShortcuts = "Skróty (np. ą ę ó ń):";
          txtLabelBlueWindow = "Niebieskie okno pojawia się:";
          txtLabelDecSep = "Niebieskie okno liczbowe zawiera:";
          txtLabelDefaultIM = "Standardowa metoda wprowadzania:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          txtComboDECSEP_Komma = "przecinek: 9,95";
          txtComboDECSEP_Point = "kropkę: 9.95";
          txtComboHandedness_Left = "dla leworęcznych";
          txtComboHandedness_Right = "dla praworęcznych";
          txtHelpIntroKey_On = "z przyciskiem help";
          txtHelpIntroKey_Off = "bez przycisku help";
          txtComboBLUEWIN_CHARS_Off = "nie dla liter";
          txtComboBLUEWIN_CHARS_On = "dla liter";
          txtComboBLUEWIN_NUMERIC_Off = "nie dla liczb";
          txtComboBLUEWIN_NUMERIC_On = "dla liczb";
          txtComboTORDALOR_AS_DEFAULT_No = "Nie";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Tak";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "gdy wybrano przed reset. oprogr.";
          txtComboLAYOUTSIZE_Normal = "zwykłe przyciski";
          txtComboLAYOUTSIZE_Finger = "duże przyciski";
          }
          else if (iName == 10)
          {
          // The Romanian block, selected when iName is 10.
          txtInfoTitle = "FenvoVex 2.0 română";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Opţiuni";
          txtLabelLayout = "Layout de tastatură:";
          txtLabelShortcuts = "Scurtături (spre ex. ă î ş ţ):";
          txtLabelBlueWindow = "Apare fereastra albastră:";
          txtLabelDecSep = "Fereastra albastră de cifre conţine:";
          txtLabelDefaultIM = "Metoda de introducere standard:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          txtComboDECSEP_Komma = "Virgulă: 9,95";
          txtComboDECSEP_Point = "Punct: 9.95";
          txtComboHandedness_Left = "Stângaci";
          txtComboHandedness_Right = "Dreptaci";
          txtHelpIntroKey_On = "Cu tasta Intrare";
          txtHelpIntroKey_Off = "Fără tasta Intrare";
          txtComboBLUEWIN_CHARS_Off = "nu pentru litere";
          txtComboBLUEWIN_CHARS_On = "pentru litere";
          txtComboBLUEWIN_NUMERIC_Off = "nu pentru cifre";
          txtComboBLUEWIN_NUMERIC_On = "pentru cifre";
          txtComboTORDALOR_AS_DEFAULT_No = "Nu";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Da";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "când e ales înainte de Softreset";
          txtComboLAYOUTSIZE_Normal = "Taste normale";
          txtComboLAYOUTSIZE_Finger = "Taste mari";
          }
          else if (iName == 11)
          {
          // The Turkish block, selected when iName is 11.
          txtInfoTitle = "FenvoVex 2.0 türkçe";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Seçenekler";
          txtLabelLayout = "Sayfa düzeni:";
          txtLabelShortcuts = "Kısayollar (i ö ü ç):";
          txtLabelBlueWindow = "Mavi pencere belirir:";
          txtLabelDecSep = "Mavi sayı penceresi içeriği:";
          txtLabelDefaultIM = "Standart giriş yöntemi:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          txtComboDECSEP_Komma = "Virgül: 9,95";
          txtComboDECSEP_Point = "Nokta: 9.95";
          txtComboHandedness_Left = "Sol elini kullananlar";
          txtComboHandedness_Right = "Sağ elini kullananlar";
          txtHelpIntroKey_On = "Help tuşlu";
          txtHelpIntroKey_Off = "Help tuşsuz";
          txtComboBLUEWIN_CHARS_Off = "harfler için değil";
          txtComboBLUEWIN_CHARS_On = "harfler için";
          txtComboBLUEWIN_NUMERIC_Off = "ödemeli için değil";
          txtComboBLUEWIN_NUMERIC_On = "ödemeli için";
          txtComboTORDALOR_AS_DEFAULT_No = "Hayır";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Evet";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "sadece soft reset seçildiğinde";
          txtComboLAYOUTSIZE_Normal = "Normal tuşlar";
          txtComboLAYOUTSIZE_Finger = "Büyük tuşlar";
          }
          else if (iName == 12)
          {
          // The Hungarian block, selected when iName is 12. Like the Portuguese block, its layout
          // label has no trailing colon.
          txtInfoTitle = "FenvoVex 2.0 magyar";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Beállítások";
          txtLabelLayout = "Billentyűzet-layout";
          txtLabelShortcuts = "Shortcuts (pl. á ő ü):";
          txtLabelBlueWindow = "Megjelenik egy kék ablak:";
          txtLabelDecSep = "A kék számablak tartalmaz:";
          txtLabelDefaultIM = "Szabvány beviteli módszer:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          txtComboDECSEP_Komma = "Vessző: 9,95";
          txtComboDECSEP_Point = "Pont: 9.95";
          txtComboHandedness_Left = "Balkezes";
          txtComboHandedness_Right = "Jobbkezes";
          txtHelpIntroKey_On = "Help-billentyűvel";
          txtHelpIntroKey_Off = "Help-billentyű nélkül";
          txtComboBLUEWIN_CHARS_Off = "nem betűkhöz";
          txtComboBLUEWIN_CHARS_On = "betűkhöz";
          txtComboBLUEWIN_NUMERIC_Off = "nem számokhoz";
          txtComboBLUEWIN_NUMERIC_On = "számokhoz";
          txtComboTORDALOR_AS_DEFAULT_No = "Nem";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Igen";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "ha Softreset előtt kiválasztották";
          txtComboLAYOUTSIZE_Normal = "Normális billentyűk";
          txtComboLAYOUTSIZE_Finger = "Nagy billentyűk";
          }
          else
          {
          // The English fallback for 0, 2, 6 and any value above 12. Its shortcuts label leaves
          // out the bracketed example characters that every other block includes.
          txtInfoTitle = "FenvoVex 2.0 english";
          txtTitle = "FenvoVex";
          txtLabelOptions = "Options";
          txtLabelLayout = "Keyboard layout:";
          txtLabelShortcuts = "Shortcuts";
          txtLabelBlueWindow = "Blue window displayed:";
          txtLabelDecSep = "Blue data window contains:";
          txtLabelDefaultIM = "Standard input method:";
          txtHelp = "Help";
          txtCancel = "Cancel";
          txtClose = "Close";

          // Point and comma are assigned in the reverse order from the other blocks. This changes
          // nothing, since both are independent field writes.
          txtComboDECSEP_Point = "Point: 9.95";
          txtComboDECSEP_Komma = "Comma: 9,95";
          txtComboHandedness_Left = "Left hander";
          txtComboHandedness_Right = "Right hander";
          txtHelpIntroKey_On = "With help key";
          txtHelpIntroKey_Off = "Without help key";
          txtComboBLUEWIN_CHARS_Off = "Not for letters";
          txtComboBLUEWIN_CHARS_On = "For letters";
          txtComboBLUEWIN_NUMERIC_Off = "Not for numbers";
          txtComboBLUEWIN_NUMERIC_On = "For numbers";
          txtComboTORDALOR_AS_DEFAULT_No = "No";
          txtComboTORDALOR_AS_DEFAULT_Yes = "Yes";
          txtComboTORDALOR_AS_DEFAULT_Dynamic = "If selected before softreset";
          txtComboLAYOUTSIZE_Normal = "Standard keys";
          txtComboLAYOUTSIZE_Finger = "Large keys";
          }
      }

      /// <summary>
      /// Each field starts out holding its own name, so any read before switchToResourceBundle
      /// returns the identifier text rather than a translation.
      /// </summary>
      public static string txtLabelOptions = "txtLabelOptions";  
      public static string txtTitle = "txtTitle";
      public static string txtLabelLayout = "txtLabelLayout";
      public static string txtLabelShortcuts = "txtLabelShortcuts";
      public static string txtLabelBlueWindow = "txtLabelBlueWindow";
      public static string txtLabelDecSep = "txtLabelDecSep";
      public static string txtHelp = "txtHelp";
      public static string txtCancel = "txtCancel";
      public static string txtClose = "txtClose";
      public static string txtComboDECSEP_Komma = "txtComboDECSEP_Komma";
      public static string txtComboDECSEP_Point = "txtComboDECSEP_Point";
      public static string txtComboHandedness_Left = "txtComboHandedness_Left";
      public static string txtComboHandedness_Right = "txtComboHandedness_Right";
      public static string txtHelpIntroKey_On = "txtHelpIntroKey_On";
      public static string txtHelpIntroKey_Off = "txtHelpIntroKey_Off";
      public static string txtLabelDefaultIM = "txtLabelDefaultIM";
    
      /// <summary>
      /// Language names for the shortcut combo; every switchToResourceBundle call overwrites all of
      /// them, regardless of iName.
      /// </summary>
      public static string txtShortCutGER = "txtShortCutGER";
      public static string txtShortCutENG = "txtShortCutENG";
      public static string txtShortCutESP = "txtShortCutESP";
      public static string txtShortCutITA = "txtShortCutITA";
      public static string txtShortCutFRA = "txtShortCutFRA";
      public static string txtShortCutNLD = "txtShortCutNLD";
      public static string txtShortCutPOR = "txtShortCutPOR";
      public static string txtShortCutCZE = "txtShortCutCZE";
      public static string txtShortCutPOL = "txtShortCutPOL";
      public static string txtShortCutROM = "txtShortCutROM";
      public static string txtShortCutTUR = "txtShortCutTUR";
      public static string txtShortCutUNG = "txtShortCutUNG";
      public static string txtShortCutFIN = "txtShortCutFIN";
      public static string txtShortCutDAN = "txtShortCutDAN";
      public static string txtShortCutNOR = "txtShortCutNOR";
      public static string txtShortCutSWE = "txtShortCutSWE";
      public static string txtShortCutEST = "txtShortCutEST";
      public static string txtShortCutLAT = "txtShortCutLAT";
      public static string txtShortCutLIT = "txtShortCutLIT";
      public static string txtShortCutSER = "txtShortCutSER";
      public static string txtShortCutCRO = "txtShortCutCRO";
      public static string txtShortCutCAT = "txtShortCutCAT";
      public static string txtShortCutSLV = "txtShortCutSLV";
      public static string txtShortCutALB = "txtShortCutALB";
      public static string txtShortCutAZE = "txtShortCutAZE";
      public static string txtShortCutFAR = "txtShortCutFAR";
      public static string txtShortCutKUR = "txtShortCutKUR";
      public static string txtShortCutSLN = "txtShortCutSLN";
      public static string txtShortCutWAL = "txtShortCutWAL";
      public static string txtShortCutUKR = "txtShortCutUKR";
      public static string txtShortCutRUS = "txtShortCutRUS";
      public static string txtShortCutHEB = "txtShortCutHEB";

      /// <summary>
      /// The smart layout names are also set on every call, before the language chain.
      /// </summary>
      public static string txtLayoutSmartGer = "txtLayoutSmartGer";
      public static string txtLayoutSmartEng = "txtLayoutSmartEng";
      public static string txtLayoutSmartEsp = "txtLayoutSmartEsp";
      public static string txtLayoutSmartIta = "txtLayoutSmartIta";
      public static string txtLayoutSmartFra = "txtLayoutSmartFra";
      public static string txtLayoutSmartNld = "txtLayoutSmartNld";
      public static string txtLayoutSmartPor = "txtLayoutSmartPor";
      public static string txtLayoutSmartGerAlt = "txtLayoutSmartGerAlt";

      /// <summary>
      /// This separator is the only field switchToResourceBundle never assigns, so it keeps this
      /// dash string in every language.
      /// </summary>
      public static string txtComboBoxEntrySeparator = "------------------------------------------------------------";

      /// <summary>
      /// The plain layout names. Together with the eight smart names they make up the sixteen
      /// layout strings set ahead of the language chain.
      /// </summary>
      public static string txtLayoutQwerty = "txtLayoutQwerty";
      public static string txtLayoutQwertz = "txtLayoutQwertz";
      public static string txtLayoutAzerty = "txtLayoutAzerty";
      public static string txtLayoutQzerty = "txtLayoutQzerty";
      public static string txtLayoutQwertyTur = "txtLayoutQwertyTur";
      public static string txtLayoutQwertyHeb = "txtLayoutQwertyHeb";
      public static string txtLayoutQwertyRus = "txtLayoutQwertyRus";
      public static string txtLayoutQwertyUkr = "txtLayoutQwertyUkr";

      public static string txtCheckBoxTordaLorDefault = "txtCheckBoxTordaLorDefault";

      /// <summary>
      /// Combo entry texts; every language block writes each of these pairs and the trio.
      /// </summary>
      public static string txtComboLAYOUTSIZE_Normal = "txtComboLAYOUTSIZE_Normal";
      public static string txtComboLAYOUTSIZE_Finger = "txtComboLAYOUTSIZE_Finger";
      public static string txtComboBLUEWIN_CHARS_Off = "txtComboBLUEWIN_CHARS_Off";
      public static string txtComboBLUEWIN_CHARS_On = "txtComboBLUEWIN_CHARS_On";
      public static string txtComboBLUEWIN_NUMERIC_Off = "txtComboBLUEWIN_NUMERIC_Off";
      public static string txtComboBLUEWIN_NUMERIC_On = "txtComboBLUEWIN_NUMERIC_On";
      public static string txtComboTORDALOR_AS_DEFAULT_No = "txtComboTORDALOR_AS_DEFAULT_No";
      public static string txtComboTORDALOR_AS_DEFAULT_Yes = "txtComboTORDALOR_AS_DEFAULT_Yes";
      public static string txtComboTORDALOR_AS_DEFAULT_Dynamic = "txtComboTORDALOR_AS_DEFAULT_Dynamic";
      /// <summary>
      /// In each block, txtInfoTitle is the one text that names the language itself, so it shows
      /// which block was applied last.
      /// </summary>
      public static string txtInfoTitle = "txtInfoTitle";

}
