/*
 * Runs a Windows Forms options dialog for an input method. It fills its combo boxes with localized
 * PaletteString texts, loads their selections from values under the HKLM user-options key, and
 * writes them back there. Main records the foreground window and runs the form. The constructor
 * switches the string bundle, builds the controls, fills each list and stacks everything in one
 * scrollable panel, and the Load event then selects entries from the stored values. Each language
 * list pairs a combo with a parallel uint ID array, and the layout-type combo swaps which of two
 * language combos is visible while carrying the selected language across. Closing and Cancel go
 * through buttonOK_Click, which saves unless cancelled and then, on Windows CE, sets the input
 * method and ends the thread; Help saves first and ends the same way.
 */
namespace TORDALOR.OPT
{

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelsaVio;
using WelneRen;


/// <summary>
/// Holds every option control inside panel1 so that vScrollBar1 can shift them as one block. Each
/// setting round-trips through one registry value, written by writeGuiToRegistry and read back by
/// Form1_LoadAdaptGuiToRegistry, so the encoding on one side must be changed together with the
/// other.
/// </summary>
public class FormTordaLorOpt : Form
{
   /// <summary>
   /// Decimal separator values; they equal the comboBoxDECSEP indexes, which are stored without
   /// conversion.
   /// </summary>
   const uint TORDALOR_NUMERIC_POINT = 0;
   const uint TORDALOR_NUMERIC_COMMA = 1;
   
   /// <summary>
   /// Registry encodings of the layout size: writeGuiToRegistry stores 1 for combo index 0 and 2
   /// for any other index, and loading treats only 2 as finger.
   /// </summary>
   const int TORDALOR_LAYOUT_SIZE_NORMAL = 1;
   const int TORDALOR_LAYOUT_SIZE_FINGER = 2;
   
   /// <summary>
   /// Item positions in comboBoxLAYOUT_SIZE, fixed by the order in which
   /// InitializeComboxBoxLAYOUTSIZE adds its texts.
   /// </summary>
   const int TORDALOR_COMBOBOX_LAYOUT_SIZE_NORMAL_INDEX = 0;
   const int TORDALOR_COMBOBOX_LAYOUT_SIZE_FINGER_INDEX = 1;

   /// <summary>
   /// Appended directly to the startup folder path and to SourceLinkFileDir, so it keeps its
   /// leading backslash.
   /// </summary>
   const string TordaLorLinkFileName  = "\\Start_FenvoVex.lnk";
   const string SourceLinkFileDir = "\\windows\\FenvoVex" ; 

   const int TORDALOR_SCROLLBAR_MIN_VAL = 0;
   const int TORDALOR_SCROLLBAR_MAX_VAL = 100;


   // Registry Keys :
   const string userOptionRegKey       = @"SOFTWARE\FENVOVEX\UserOptions" ; 
   /// <summary>
   /// Opened only by buttonIntro_Click, and only when it already exists; this form never creates
   /// it.
   /// </summary>
   const string userStatisticsRegKey   = @"SOFTWARE\FENVOVEX\Statistics" ;

   /// <summary>
   /// Parsed by API.CLSIDFromString into clsidCurrentIM just before the form hands the input method
   /// over and exits.
   /// </summary>
   public const string SpSGUID                         = "{8F688104-2B39-47cf-B375-A611CF4FB9DB}";

   /// <summary>
   /// Item 0 is standard and item 1 is smart; the index maps through comboBoxTordaLorLayoutTypeIDs
   /// to the type id 1000 or 0.
   /// </summary>
   ComboBox comboBoxTordaLorLayoutType;

   /// <summary>
   /// Visible only while the smart type is selected; it occupies the same position as the standard
   /// combo.
   /// </summary>
   ComboBox comboBoxTordaLorLanguageLayoutSmart;
   /// <summary>
   /// Parallel to the items of comboBoxTordaLorLanguageLayoutSmart, so entry i is the language id of
   /// item i. Both must be changed together.
   /// </summary>
   uint[] comboBoxTordaLorLanguageLayoutSmartIDs;
   /// <summary>
   /// Visible while the standard type is selected, as set at start by InitializeLayoutPosAndSize
   /// and later by the type handler.
   /// </summary>
   ComboBox comboBoxTordaLorLanguageLayoutStandard;
   /// <summary>
   /// Parallel to the items of comboBoxTordaLorLanguageLayoutStandard. A language can appear twice
   /// (top list and alphabetical list), and lookups always land on the first occurrence.
   /// </summary>
   uint[] comboBoxTordaLorLanguageLayoutStandardIDs;

   // standard, smart
   uint[] comboBoxTordaLorLayoutTypeIDs = new uint [] { 1000, 0 };

   Label labelLayout;
   /// <summary>
   /// Index 0 is left and 1 is right, stored raw; without a registry key the default is 1.
   /// </summary>
   ComboBox comboBoxHANDED;
   
   /// <summary>
   /// Index 0 means on; the registry holds the inverse, 1 for index 0 and 0 for index 1.
   /// </summary>
   ComboBox comboBoxINTROKEY;
   Label labelBlueWin;
   ComboBox comboBoxDECSEP;
   Label labelDecSep;
   
   /// <summary>
   /// GUID-sized buffer. On Windows CE the constructor fills it with the current input method, and
   /// it is overwritten from SpSGUID before API.SipSetCurrentIM is called.
   /// </summary>
   byte[] clsidCurrentIM = new byte[16];
   
   /// <summary>
   /// Set on load: true when the stored layout is below 1000, false when the options key cannot be
   /// opened.
   /// </summary>
   bool smartLayoutAtInit ;

   /// <summary>
   /// Positioned by InitializeLayoutPosAndSize at the bottom of panel1, where HEIGHT_INFO pixels
   /// are reserved for its multi-line text.
   /// </summary>
   Label labelInfo_1 = new Label();
   Label labelInfo_2 = new Label();
   Label labelInfo_3 = new Label();
   Label labelInfo_4 = new Label();
   Label labelInfo_5 = new Label();

   
   /// <summary>
   /// menuItem1 runs the help path through buttonIntro_Click, and menuItem2 cancels through
   /// buttonCancel_Click.
   /// </summary>
   MainMenu mainMenu1;
   MenuItem menuItem1;
   MenuItem menuItem2;

   ComboBox ComboBoxSHORTCUT_LANGUAGE;
   /// <summary>
   /// Parallel to the ComboBoxSHORTCUT_LANGUAGE items, in the same order as the standard language
   /// list, so index 4 and index 12 both hold idShortcutGerman (1).
   /// </summary>
   uint[] comboBoxShortcutIDs;
   Label labelShortCutlang;

   Panel panel1 ;  // Panel to expand in VScrollBar
   
   ComboBox comboBoxTORDALOR_AS_DEFAULT; // Define if FenvoVex is started with Windows
   
   /// <summary>
   /// Set only by buttonCancel_Click and never reset, so after Cancel no later call of
   /// buttonOK_Click saves.
   /// </summary>
   bool wasCancelled = false ;

   Button btnStartLCE;

   ComboBox comboBoxLAYOUT_SIZE;
   /// <summary>
   /// Sits outside panel1 at the right edge; its value moves panel1 upward, and
   /// updateScrollBarVisibility shows or hides it.
   /// </summary>
   VScrollBar vScrollBar1;
   Label labelOptions;
   Label labelTordaLorAsDefault;
   ComboBox comboBoxBLUEWIN_CHARS;
   ComboBox comboBoxBLUEWIN_NUMERIC;

   /// <summary>
   /// Order matters here. The string bundle is switched before InitializeComponent reads
   /// PaletteString texts for the menu. The type handler is attached only after InitializeComponent
   /// has set the type index to 0, so no switch runs before the lists exist. The lists are filled
   /// before Form1_Load selects entries in them.
   /// </summary>
   public FormTordaLorOpt()
   {
      uint _langGui;
      
      _langGui = getRegistryLanguageGui();
                  
      PaletteString.switchToResourceBundle(_langGui);
      
      InitializeComponent();

      // Both language lists and their ID arrays are filled before this handler first runs, which
      // happens when Form1_LoadAdaptGuiToRegistry sets the type index.
      comboBoxTordaLorLayoutType.SelectedIndexChanged += 
         new EventHandler(
            this.comboBoxTordaLorLayoutType_SelectedIndexChanged);

      // Each Initialize call fills a combo with texts from the bundle chosen above; the ones that
      // clear first replace the placeholder items added in InitializeComponent.
      InitializeComboBoxTordaLorLanguageLayoutStandard();
      InitializeComboBoxTordaLorLanguageLayoutSmart();
      InitializeComboBoxShortcuts();
      
      InitializeComboBoxHand();
      InitializeComboBoxINTROKEY();
      InitializeComboBoxDECSEP();
      
      InitializeComboxBoxLAYOUTSIZE();
      
      InitializeComboBoxBLUEWIN_CHARS();
      InitializeComboBoxBLUEWIN_NUMERIC();
      
      InitializeComboBoxTORDALOR_AS_DEFAULT();
      
      InitializeVScrollVar();
      
      // Recomputes every position, overriding the locations set in InitializeComponent, and sets
      // panel1.Height, which the scroll bar logic reads.
      InitializeLayoutPosAndSize();
      // On Windows CE the current input method is read into clsidCurrentIM, API.SHSipPreference is
      // called with SIP_DOWN for hWnd (the window that was in the foreground when Main ran), and
      // the minimize box is turned off.
      if ( Environment.OSVersion.Platform == PlatformID.WinCE )
      {
         API.SipGetCurrentIM(clsidCurrentIM);
               
         API.SHSipPreference(hWnd, API.SIP_DOWN );
         MinimizeBox = false ;
      }
   }


   /// <summary>
   /// Shows the combo for the chosen type and moves the language selection across, so the language
   /// picked before the switch stays selected wherever the other list has it. It also sets the size
   /// combo for the new type.
   /// </summary>
   void comboBoxTordaLorLayoutType_SelectedIndexChanged(object sender, EventArgs e)
   {
      int selectedTordaLorLayoutTypeIndex = comboBoxTordaLorLayoutType.SelectedIndex;

      // Index 0 is standard; any other index, including -1, counts as smart here.
      bool isStandardLayoutSelected = ( selectedTordaLorLayoutTypeIndex == 0 );

      comboBoxTordaLorLanguageLayoutStandard.Visible = isStandardLayoutSelected;
      comboBoxTordaLorLanguageLayoutSmart.Visible = ! isStandardLayoutSelected;
      
      if ( ! isStandardLayoutSelected )
      {
         int selectedIndexComboBoxTordaLorLanguageLayoutStandard;
      
         selectedIndexComboBoxTordaLorLanguageLayoutStandard =
            comboBoxTordaLorLanguageLayoutStandard.SelectedIndex ;
      
         // Nothing is carried over when the list being left has no selection.
         if ( selectedIndexComboBoxTordaLorLanguageLayoutStandard >= 0 )
         {
            uint idLanguageComboBoxTordaLorLanguageLayoutStandard;
            int  indexLanguageComboBoxTordaLorLanguageLayoutSmart;
            const uint idLayoutEnglishInIndex0 = 2;
         
            // Example: standard index 12 holds id 1, whose first entry in the smart list is index
            // 3. Standard index 2 holds id 30, which the smart list lacks, so the fallback below
            // selects index 0.
            idLanguageComboBoxTordaLorLanguageLayoutStandard =
                     comboBoxTordaLorLanguageLayoutStandardIDs
                        [selectedIndexComboBoxTordaLorLanguageLayoutStandard];
            
            indexLanguageComboBoxTordaLorLanguageLayoutSmart =
                     lookupIndexForLanguage
                        (comboBoxTordaLorLanguageLayoutSmartIDs,
                         idLanguageComboBoxTordaLorLanguageLayoutStandard );
                     
            // If the language has no smart layout, the lookup is repeated with English (id 2), which
            // stands at index 0 of the smart list.
            if ( indexLanguageComboBoxTordaLorLanguageLayoutSmart == -1 )
            {
               indexLanguageComboBoxTordaLorLanguageLayoutSmart =
                     lookupIndexForLanguage
                        (comboBoxTordaLorLanguageLayoutSmartIDs,
                         idLayoutEnglishInIndex0);
            }
            comboBoxTordaLorLanguageLayoutSmart.SelectedIndex =
               indexLanguageComboBoxTordaLorLanguageLayoutSmart;
         }
      }
      else
      {
         int selectedIndexComboBoxTordaLorLanguageLayoutSmart;
      
         selectedIndexComboBoxTordaLorLanguageLayoutSmart =
                  comboBoxTordaLorLanguageLayoutSmart.SelectedIndex ;

         if ( selectedIndexComboBoxTordaLorLanguageLayoutSmart >= 0 )
         {
            uint idLanguageComboBoxTordaLorLanguageLayoutSmart;
            int indexLanguageComboBoxTordaLorLanguageLayoutStandard;
            
            idLanguageComboBoxTordaLorLanguageLayoutSmart =
                   comboBoxTordaLorLanguageLayoutSmartIDs
                      [selectedIndexComboBoxTordaLorLanguageLayoutSmart];
            
            // Every id in the smart list (0 to 7) also occurs in the standard list, so this lookup
            // finds an index. Example: smart index 12 holds id 6, found at standard index 25.
            indexLanguageComboBoxTordaLorLanguageLayoutStandard =
                      lookupIndexForLanguage
                        (comboBoxTordaLorLanguageLayoutStandardIDs,
                          idLanguageComboBoxTordaLorLanguageLayoutSmart );
            comboBoxTordaLorLanguageLayoutStandard.SelectedIndex =
                  indexLanguageComboBoxTordaLorLanguageLayoutStandard;
         }
      }
       
      if ( isStandardLayoutSelected )
      {
         // If the index changes, this also raises comboBoxLAYOUT_SIZE_SelectedIndexChanged, which
         // disables the size combo for the standard type; the statement below then sets Enabled
         // for both types.
         comboBoxLAYOUT_SIZE.SelectedIndex = 0;
      }
      // As at load, a square screen keeps the finger size off.
      comboBoxLAYOUT_SIZE.Enabled = ! isStandardLayoutSelected &&
                     ( Screen.PrimaryScreen.Bounds.Width != Screen.PrimaryScreen.Bounds.Height );
   }

   /// <summary>
   /// Linear scan that returns the first index whose id equals idLanguage, or -1 when none does,
   /// including for an empty array.
   /// </summary>
   static int lookupIndexForLanguage( uint[] theLanguageIDs, uint idLanguage )
   {
      int theLanguageIDsLength=theLanguageIDs.GetLength(0);
      for ( int i = 0; i < theLanguageIDsLength; i++ )
      {
         if ( theLanguageIDs[i] == idLanguage )
         {
            return i;
         }
      }
      return -1;
   }

   /// <summary>
   /// On Windows CE, mirrors the default choice as a shortcut in the startup folder. Index 0 copies
   /// the shipped link there if it is missing, and indexes 1 and 2 delete it if it is present. If
   /// the shipped link is missing, a message is shown and the startup folder is left unchanged.
   /// Other platforms do nothing here.
   /// </summary>
   void writeGuiToRegistryDefaultIM()
   {
      if ( Environment.OSVersion.Platform == PlatformID.WinCE )
      {
         bool startFenvoVexWithWindow ;   
         bool lnkFileExist ;
         
         startFenvoVexWithWindow = ( comboBoxTORDALOR_AS_DEFAULT.SelectedIndex == 0 );
         
         string currentDir     = PInvoke.GetSpecialFolder(PInvoke.SpecialFolders.CSIDL_STARTUP); 
         string destFileName   = currentDir + TordaLorLinkFileName ; 
         
         string sourceFileName = SourceLinkFileDir + TordaLorLinkFileName ; 
         
         // Checked before either branch, so a missing source also prevents deleting an existing
         // link.
         bool sourceLinkFileExist = System.IO.File.Exists(sourceFileName);
         
         if ( ! sourceLinkFileExist )
         {
            MessageBox.Show("FenvoVex - Error : Missing File - " +
                            "Please reinstall FenvoVex. \n" +
                            "Missing File: " + sourceFileName ); 
            return ;                           
         
         }
         
         // Only the copy or delete that changes the state is done, so saving again with the same
         // choice does nothing.
         lnkFileExist = System.IO.File.Exists(destFileName) ; 
             
         if ( startFenvoVexWithWindow )
         {
            if ( ! lnkFileExist )
            {
               System.IO.File.Copy(sourceFileName, destFileName); 
            }
         }
         else
         {
            if ( lnkFileExist )
            {
               System.IO.File.Delete(destFileName);
            }
         }
      }
   }
   /// <summary>
   /// Writes the dialog state as int values under the HKLM options key. These are the language id,
   /// the resolved layout, the shortcut id, and combo indexes for the other settings, two of them
   /// recoded. Form1_LoadAdaptGuiToRegistry decodes the same values, so the two methods must stay
   /// in step.
   /// </summary>
   void writeGuiToRegistry()
   {
      uint hKey;
      uint theGuiLayoutType;
      uint theGuiLayoutIndex;

      hKey = RegKeyConv.OpenKeyForUpdate(RegistryConstants.HKLM,
                                                  userOptionRegKey);
      // If the key cannot be opened for update, it is created, closed and opened again, so the
      // writes below get an update handle.
      if ( hKey == 0 )
      {
         hKey = RegKeyConv.CreateKey( RegistryConstants.HKLM,
                                         userOptionRegKey , 
                                         "REG_DWORD" );
         RegKeyConv.CloseKey(hKey);
         hKey = RegKeyConv.OpenKeyForUpdate( RegistryConstants.HKLM,
                                         userOptionRegKey );
      }
      
      int selectedIndexTordaLorLayoutType;
         
      selectedIndexTordaLorLayoutType = comboBoxTordaLorLayoutType.SelectedIndex ;
         
      // Index 0 gives type 1000 (standard) and index 1 gives 0 (smart).
      theGuiLayoutType =
             (uint) comboBoxTordaLorLayoutTypeIDs[selectedIndexTordaLorLayoutType];
      
      ComboBox currentComboBoxGuiLayout;
      uint[] currentComboBoxGuiLayoutIDs;
      
      // 1000 is the standard type id from comboBoxTordaLorLayoutTypeIDs. Any other value selects
      // the smart combo and its IDs.
      if ( theGuiLayoutType == 1000 )
      {
         currentComboBoxGuiLayout = comboBoxTordaLorLanguageLayoutStandard;
         currentComboBoxGuiLayoutIDs = comboBoxTordaLorLanguageLayoutStandardIDs;
      }
      else
      {
         currentComboBoxGuiLayout = comboBoxTordaLorLanguageLayoutSmart;
         currentComboBoxGuiLayoutIDs = comboBoxTordaLorLanguageLayoutSmartIDs;
      }

      // Stores the language id rather than the combo index, so the value survives a change in list
      // order; the separator entry stores 0.
      theGuiLayoutIndex =
            currentComboBoxGuiLayoutIDs
               [currentComboBoxGuiLayout.SelectedIndex];

      RegIntConv.setNameValue(hKey, PaletteRegistry.nameOPTLAYOUTLANG, (int) theGuiLayoutIndex );
      
      uint tordalorLayoutForGui;
      // The lookup combines the type and the language id into the stored layout value. On load, a
      // layout of 1000 or more is read back as the standard type.
      tordalorLayoutForGui = FenvoVexLayouts.lookup ((int) theGuiLayoutType,
                                                   (int) theGuiLayoutIndex );
      RegIntConv.setNameValue(hKey, PaletteRegistry.nameLAYOUT, (int) tordalorLayoutForGui ); 
      
      // shortcut language :
      uint theGuiShortcutIndex ;
      // Stores the shortcut id, so German at index 4 or at index 12 both store 1.
      theGuiShortcutIndex =
           comboBoxShortcutIDs
               [ComboBoxSHORTCUT_LANGUAGE.SelectedIndex ] ;
      
      RegIntConv.setNameValue(hKey, PaletteRegistry.nameSHORTCUT, 
                                    (int)theGuiShortcutIndex );
      // Handedness, both blue-window settings, the decimal separator and the default choice are
      // stored as raw combo indexes, so reordering their items changes the meaning of values
      // already stored.
      RegIntConv.setNameValue(hKey, PaletteRegistry.nameHAND,
                comboBoxHANDED.SelectedIndex);
      // blue window :
      RegIntConv.setNameValue(hKey, PaletteRegistry.nameBUCHSTABEN,
                comboBoxBLUEWIN_CHARS.SelectedIndex);
               
      RegIntConv.setNameValue(hKey, PaletteRegistry.nameZAHLEN,
                comboBoxBLUEWIN_NUMERIC.SelectedIndex);

      //options
      RegIntConv.setNameValue(hKey, PaletteRegistry.nameDECSEP,
                comboBoxDECSEP.SelectedIndex);
               
      // Index 0 (on) is stored as 1 and index 1 (off) as 0.
      RegIntConv.setNameValue(hKey, PaletteRegistry.nameINTROKEY, 
                             comboBoxINTROKEY.SelectedIndex == 0 ? 1 : 0 );
      
      // Index 0 maps to TORDALOR_LAYOUT_SIZE_NORMAL (1) and any other index to
      // TORDALOR_LAYOUT_SIZE_FINGER (2).
      RegIntConv.setNameValue(hKey, PaletteRegistry.nameLAYOUTSIZE,
                             comboBoxLAYOUT_SIZE.SelectedIndex == 0 ? 1 : 2 );
   
      // Index 0 means start with Windows; writeGuiToRegistryDefaultIM acts on the same index when
      // it sets the startup link.
      RegIntConv.setNameValue(hKey, PaletteRegistry.nameIsDefaultIM, comboBoxTORDALOR_AS_DEFAULT.SelectedIndex ) ;
     
      RegKeyConv.CloseKey(hKey);
   }

   /// <summary>
   /// Reads the GUI language value from the HKLM options key. The constructor and the Load handler
   /// pass it to PaletteString.switchToResourceBundle before any localized text is read.
   /// </summary>
   uint getRegistryLanguageGui()
   {
      uint hKey;
      
      uint hlangGui;
      
      hKey = (uint) RegKeyConv.OpenKey( RegistryConstants.HKLM,
                                            userOptionRegKey );
             
      hlangGui = (uint) RegIntConv.getValue(hKey, PaletteRegistry.nameLANGGUI );
      
      RegKeyConv.CloseKey(hKey);
      
      return hlangGui ;
   }
   
   void Form1_LoadAdaptGuiToRegistryDefaultIM()
   {
      if ( Environment.OSVersion.Platform == PlatformID.WinCE )
      {
                     
      }
   }
   
   /// <summary>
   /// Scans comboBoxShortcutIDs from index 0 and returns the first index that holds
   /// vTordaLorShortCutLang; the default id 1 gives index 4.
   /// </summary>
   int findShortcutLanguageComboIndex ( uint vTordaLorShortCutLang )
   {
      int result = 0 ; 
      int indexcomboBoxShortcutIDs = 0 ;
      
      while ( result == 0 )
      {
         if ( comboBoxShortcutIDs[indexcomboBoxShortcutIDs] == vTordaLorShortCutLang )
         {
            result = indexcomboBoxShortcutIDs ;
            break ;
         }
         indexcomboBoxShortcutIDs++ ;
      }
      return result ; 
   }
   /// <summary>
   /// Loads every option from the registry into the controls, or uses defaults when the options key
   /// cannot be opened, then sets all localized label texts. The layout type is selected first
   /// because its handler changes visibility and the size combo; the language and size entries are
   /// set only after that.
   /// </summary>
   void Form1_LoadAdaptGuiToRegistry()
   {
      uint _langGui;
      uint layoutLanguageIndexFromRegistry;
      uint guiLayoutFromRegistry;
      uint guiShortcutFromRegistry ;
      uint guiHandednessFromRegistry;
      uint guiBlinde_Buchstaben_Aktivieren;
      uint guiBlinde_Zahlen_Aktivieren;
      uint guiIntroKeyFromRegistry ;
      uint guiDecSepFromRegistry ;
      uint guiLayoutSizeFromRegistry;
      uint guiIsDefaultIM ; 
      
      _langGui = getRegistryLanguageGui();
                  
      PaletteString.switchToResourceBundle(_langGui);
      
      uint hKey;
      hKey = (uint) RegKeyConv.OpenKey( RegistryConstants.HKLM,
                                            userOptionRegKey );
      // Defaults: standard type; German (id 1) for both the layout language and the shortcut;
      // right hand; intro on; point separator; normal size; blue window on for letters and off for
      // numbers; and default index 0.
      if ( hKey == 0 )
      {
         guiDecSepFromRegistry = 0;
         guiBlinde_Buchstaben_Aktivieren=0;
         guiBlinde_Zahlen_Aktivieren=1;
         guiHandednessFromRegistry = 1;
         guiLayoutFromRegistry = 1000;
         guiIntroKeyFromRegistry = 1;
         guiShortcutFromRegistry = 1 ; 
         guiLayoutSizeFromRegistry = 1 ; 
         guiIsDefaultIM = 0; 
         // The layout language defaults to the same id as the shortcut language, 1.
         layoutLanguageIndexFromRegistry = guiShortcutFromRegistry;
         smartLayoutAtInit = false ;
         
      }
      else
      {

         guiIntroKeyFromRegistry =  RegIntConv.getValue( hKey, PaletteRegistry.nameINTROKEY );
         guiDecSepFromRegistry = RegIntConv.getValue( hKey, PaletteRegistry.nameDECSEP );
         guiBlinde_Buchstaben_Aktivieren = RegIntConv.getValue( hKey, PaletteRegistry.nameBUCHSTABEN );
         guiBlinde_Zahlen_Aktivieren = RegIntConv.getValue( hKey, PaletteRegistry.nameZAHLEN );
         guiHandednessFromRegistry = RegIntConv.getValue( hKey, PaletteRegistry.nameHAND );
         guiLayoutFromRegistry = RegIntConv.getValue( hKey, PaletteRegistry.nameLAYOUT );
         guiShortcutFromRegistry = RegIntConv.getValue( hKey, PaletteRegistry.nameSHORTCUT );
         guiLayoutSizeFromRegistry = RegIntConv.getValue( hKey, PaletteRegistry.nameLAYOUTSIZE );  
         guiIsDefaultIM = RegIntConv.getValue( hKey , PaletteRegistry.nameIsDefaultIM ) ;
         layoutLanguageIndexFromRegistry = RegIntConv.getValue(
                               hKey , PaletteRegistry.nameOPTLAYOUTLANG ) ;
              
         smartLayoutAtInit = ( guiLayoutFromRegistry < 1000 );
      }

      RegKeyConv.CloseKey(hKey);

      ComboBox currentComboBoxGuiLayout;
      uint[] currentComboBoxGuiLayoutIDs;
      
      uint layoutLanguageFromRegistry;
      
      // This reduces the stored layout to its type id (1000 or 0), so it can be looked up in
      // comboBoxTordaLorLayoutTypeIDs.
      if ( guiLayoutFromRegistry >= 1000 )
      {
         layoutLanguageFromRegistry =  1000;
      }
      else
      {
         layoutLanguageFromRegistry =  0;
      }
         
       
      uint comboBoxLayoutTypeIndex = 0;
      uint comboBoxLayoutLanguageIDsCount;
      
      comboBoxLayoutLanguageIDsCount = (uint) comboBoxTordaLorLayoutTypeIDs.GetLength(0) ; 
         
      // The index stays 0 (standard) if the type id is not found; only 1000 and 0 can reach this
      // point.
      for ( uint i = 0 ; i < comboBoxLayoutLanguageIDsCount; i++ )
      {
         if ( comboBoxTordaLorLayoutTypeIDs[i] == layoutLanguageFromRegistry )
         {
            comboBoxLayoutTypeIndex = i ;
            break ;
         }
      }
      
      // Setting this fires comboBoxTordaLorLayoutType_SelectedIndexChanged. That switches the
      // visible language combo and may reset and disable the size combo before the steps below.
      comboBoxTordaLorLayoutType.SelectedIndex = (int) comboBoxLayoutTypeIndex ;
      
      // The same test as above decides which combo and ID array hold the stored language.
      if ( layoutLanguageFromRegistry == 1000 )
      {
         currentComboBoxGuiLayout = comboBoxTordaLorLanguageLayoutStandard;
         currentComboBoxGuiLayoutIDs = comboBoxTordaLorLanguageLayoutStandardIDs;
      }
      else
      {
         currentComboBoxGuiLayout = comboBoxTordaLorLanguageLayoutSmart;
         currentComboBoxGuiLayoutIDs = comboBoxTordaLorLanguageLayoutSmartIDs;
      }
      
      int theScreenWidth;
      int theScreenHeight;
      
      theScreenWidth = Screen.PrimaryScreen.Bounds.Width ; 
      theScreenHeight = Screen.PrimaryScreen.Bounds.Height ;
      
      bool noLandscapeModeAvailable = ( theScreenWidth == theScreenHeight ) ; 
      
      // For the standard type, or on a square screen, the size is reset to normal and the combo is
      // disabled; otherwise the combo is enabled.
      if ( ( layoutLanguageFromRegistry == 1000 ) ||
           noLandscapeModeAvailable ) 
      {
         comboBoxLAYOUT_SIZE.SelectedIndex = (int) TORDALOR_COMBOBOX_LAYOUT_SIZE_NORMAL_INDEX;
      }
      comboBoxLAYOUT_SIZE.Enabled = ! ( layoutLanguageFromRegistry == 1000 ) && 
                                ! noLandscapeModeAvailable ;
      
      uint comboBoxLayoutIndex = 0;
      uint comboBoxLayoutIDsCount;
      
      comboBoxLayoutIDsCount = (uint) currentComboBoxGuiLayoutIDs.GetLength(0) ; 
         
      // Maps the stored language id to its first index in the chosen list; an id not in the list
      // leaves index 0. Example: id 1 selects index 4 in the standard list and index 3 in the
      // smart list.
      for ( uint i = 0 ; i < comboBoxLayoutIDsCount; i++ )
      {
         if ( currentComboBoxGuiLayoutIDs[i] == layoutLanguageIndexFromRegistry )
         {
            comboBoxLayoutIndex = i ;
            break ;
         }
      }
      
      currentComboBoxGuiLayout.SelectedIndex = (int) comboBoxLayoutIndex ; 
      
      // set shortcut language combo :
      
      int localIndexLayoutComboBoxShortcut ; 

      // Maps the shortcut id to its index through the linear scan; for example, id 2 gives index
      // 0.
      localIndexLayoutComboBoxShortcut = findShortcutLanguageComboIndex (guiShortcutFromRegistry ) ; 
      
      ComboBoxSHORTCUT_LANGUAGE.SelectedIndex = localIndexLayoutComboBoxShortcut; 
      
      // Options

      comboBoxHANDED.SelectedIndex = ((int)guiHandednessFromRegistry);
      
      // Blue Window :
      comboBoxBLUEWIN_CHARS.SelectedIndex = ((int)guiBlinde_Buchstaben_Aktivieren);
      // Stored indexes select items directly: 0 is on and 1 is off for both blue-window combos.
      comboBoxBLUEWIN_NUMERIC.SelectedIndex = ((int)guiBlinde_Zahlen_Aktivieren);

      // Options :
      int comboBoxIndexINTROKEY;
      // Any nonzero stored value means on (index 0); only 0 means off.
      if ( guiIntroKeyFromRegistry != 0 )
      {
         comboBoxIndexINTROKEY = 0 ;
      }
      else
      {
         comboBoxIndexINTROKEY = 1 ;
      }
      comboBoxINTROKEY.SelectedIndex = ( comboBoxIndexINTROKEY );
      
      // The stored size sets the final index here, after the screen check: 2 selects finger and
      // any other value selects normal. Changing the index runs
      // comboBoxLAYOUT_SIZE_SelectedIndexChanged, which disables the combo for the standard type,
      // and a stored layout of exactly 1000 disables it again below.
      comboBoxLAYOUT_SIZE.SelectedIndex = TORDALOR_COMBOBOX_LAYOUT_SIZE_NORMAL_INDEX ;
      if ( guiLayoutSizeFromRegistry == TORDALOR_LAYOUT_SIZE_FINGER )
      {
         comboBoxLAYOUT_SIZE.SelectedIndex = TORDALOR_COMBOBOX_LAYOUT_SIZE_FINGER_INDEX ;
      }
            
      if ( guiLayoutFromRegistry == 1000 )
      {
         comboBoxLAYOUT_SIZE.Enabled = false ;
      }
   

      // All Labels :
      labelOptions.Text = PaletteString.txtLabelOptions;
      // Labels are set after the bundle switch at the top of this method, so they use the stored
      // GUI language.
      Text = PaletteString.txtTitle;
      labelLayout.Text = PaletteString.txtLabelLayout;
      labelShortCutlang.Text = PaletteString.txtLabelShortcuts ;
      labelBlueWin.Text = PaletteString.txtLabelBlueWindow;
      labelDecSep.Text = PaletteString.txtLabelDecSep;
      labelTordaLorAsDefault.Text = PaletteString.txtLabelDefaultIM;
      
      comboBoxDECSEP.SelectedIndex = ( (int) guiDecSepFromRegistry );
      
      // manage default IM :
      comboBoxTORDALOR_AS_DEFAULT.SelectedIndex = ( (int) guiIsDefaultIM ) ;
      
       
   }

   /// <summary>
   /// Applies the stored options once the form loads; the constructor must already have filled the
   /// control lists.
   /// </summary>
   protected void Form1_Load(Object theEvent, EventArgs theEventArgs)
   {
      
      Form1_LoadAdaptGuiToRegistry();
      Form1_LoadAdaptGuiToRegistryDefaultIM();
      
   }

   /// <summary>
   /// Closing handler: lets the close proceed and runs the OK path, which saves unless Cancel was
   /// chosen. It ignores any exception from that path and ends the thread in finally whatever
   /// happened.
   /// </summary>
   void CloseBox_Close(object sender, CancelEventArgs e)
   {
      e.Cancel = false;
      
      try
      {
         buttonOK_Click(sender, e );
      }
      catch ( Exception )
      {
      }
      finally
      {
        API.ExitThread(0) ;
      }
   }

   protected override void Dispose(bool disposing)
   {
      base.Dispose(disposing);
   }
   
   /// <summary>
   /// The Cancel menu goes through buttonCancel_Click, so the form still exits, but without saving.
   /// </summary>
   void menuItem2_Click(object sender, EventArgs e)
   {
      buttonCancel_Click(sender, e );
   }
   /// <summary>
   /// The Help menu runs the intro path, which saves the options before leaving.
   /// </summary>
   void menuItem1_Click(object sender, EventArgs e)
   {
      buttonIntro_Click(sender, e );
   }
   /// <summary>
   /// Creates the controls and puts all option controls into panel1, so moving the panel scrolls
   /// them together. It attaches the form, menu, button, scroll-bar and size handlers; the
   /// constructor attaches the layout-type handler later. The Initialize methods and
   /// InitializeLayoutPosAndSize later replace the placeholder items and positions set here. The
   /// layout-type items stay as given, and its SelectedIndex is 0 before its handler exists.
   /// </summary>
   void InitializeComponent()
   {
      System.ComponentModel.ComponentResourceManager resources =
             new System.ComponentModel.ComponentResourceManager(typeof(FormTordaLorOpt));
      this.mainMenu1 = new MainMenu();
      this.menuItem1 = new MenuItem();
      this.menuItem2 = new MenuItem();
      
      this.mainMenu1.MenuItems.Add(this.menuItem1);
      this.mainMenu1.MenuItems.Add(this.menuItem2);
      
      this.menuItem1.Text = PaletteString.txtHelp;
      
      this.menuItem2.Text = PaletteString.txtCancel;

      this.comboBoxTordaLorLayoutType = new ComboBox();
      this.comboBoxTordaLorLanguageLayoutSmart = new ComboBox();
      this.comboBoxTordaLorLanguageLayoutStandard = new ComboBox();
      this.labelLayout = new Label();
      this.comboBoxHANDED = new ComboBox();
      this.comboBoxINTROKEY = new ComboBox();
      this.labelBlueWin = new Label();
      this.comboBoxDECSEP = new ComboBox();
      this.labelDecSep = new Label();
      this.ComboBoxSHORTCUT_LANGUAGE = new ComboBox();
      this.labelShortCutlang = new Label();
      this.panel1 = new Panel();
      this.comboBoxBLUEWIN_NUMERIC = new ComboBox();
      this.comboBoxTORDALOR_AS_DEFAULT = new ComboBox();
      this.btnStartLCE = new Button();
      this.comboBoxBLUEWIN_CHARS = new ComboBox();
      this.labelTordaLorAsDefault = new Label();
      this.labelOptions = new Label();
      this.comboBoxLAYOUT_SIZE = new ComboBox();
      this.vScrollBar1 = new VScrollBar();

      this.btnStartLCE.Text = "Licence" ; 
      // 
      // comboBoxTordaLorLayoutType
      // 
      this.comboBoxTordaLorLayoutType.Items.Add(@"standard: qwerty/qwertz/azerty/...");
      this.comboBoxTordaLorLayoutType.Items.Add(@"smart");
      this.comboBoxTordaLorLayoutType.Size = new Size(215, 22);
      this.comboBoxTordaLorLayoutType.SelectedIndex = 0;
      // 
      // labelLayout
      // 
      this.labelLayout.Location = new System.Drawing.Point(8, 22);
      this.labelLayout.Size = new System.Drawing.Size(53, 22);
      this.labelLayout.Text = "Layout:";
      // 
      // comboBoxHANDED
      // 
      this.comboBoxHANDED.Items.Add(@"txtComboHandedness_Left");
      this.comboBoxHANDED.Items.Add(@"txtComboHandedness_Right");
      this.comboBoxHANDED.Location = new System.Drawing.Point(8, 75);
      this.comboBoxHANDED.Size = new System.Drawing.Size(212, 22);

      // 
      // comboBoxINTROKEY
      // 
      this.comboBoxINTROKEY.Items.Add(@"Ein");
      this.comboBoxINTROKEY.Items.Add(@"Aus");
      this.comboBoxINTROKEY.Location = new System.Drawing.Point(8, 136);
      this.comboBoxINTROKEY.Size = new System.Drawing.Size(209, 22);

      // 
      // labelBlueWin
      // 
      this.labelBlueWin.Location = new System.Drawing.Point(8, 222);
      this.labelBlueWin.Size = new System.Drawing.Size(109, 18);
      this.labelBlueWin.Text = "Blaues Fenster für:";
      // 
      // comboBoxDECSEP
      // 
      this.comboBoxDECSEP.Items.Add(@"txtComboDECSEP_Point");
      this.comboBoxDECSEP.Items.Add(@"txtComboDECSEP_Komma");
      this.comboBoxDECSEP.Location = new System.Drawing.Point(8, 314);
      this.comboBoxDECSEP.Size = new System.Drawing.Size(207, 22);

      // 
      // labelDecSep
      // 
      this.labelDecSep.Location = new System.Drawing.Point(8, 295);
      this.labelDecSep.Size = new System.Drawing.Size(209, 18);
      this.labelDecSep.Text = "Zahlen mit:";
      // 
      // ComboBoxSHORTCUT_LANGUAGE
      // 
      this.ComboBoxSHORTCUT_LANGUAGE.Items.Add(@"txtShortCutGER");
      this.ComboBoxSHORTCUT_LANGUAGE.Items.Add(@"txtShortCutENG");
      this.ComboBoxSHORTCUT_LANGUAGE.Items.Add(@"txtShortCutNLD");
      this.ComboBoxSHORTCUT_LANGUAGE.Location = new System.Drawing.Point(5, 186);
      this.ComboBoxSHORTCUT_LANGUAGE.Size = new System.Drawing.Size(212, 22);
      // 
      // labelShortCutlang
      // 
      this.labelShortCutlang.Location = new System.Drawing.Point(8, 161);
      this.labelShortCutlang.Size = new System.Drawing.Size(64, 22);
      this.labelShortCutlang.Text = "Shortcuts:";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.comboBoxBLUEWIN_NUMERIC);
      this.panel1.Controls.Add(this.comboBoxTORDALOR_AS_DEFAULT);
      this.panel1.Controls.Add(this.btnStartLCE);
      this.panel1.Controls.Add(this.comboBoxBLUEWIN_CHARS);
      this.panel1.Controls.Add(this.labelTordaLorAsDefault);
      this.panel1.Controls.Add(this.labelOptions);
      this.panel1.Controls.Add(this.comboBoxLAYOUT_SIZE);
      this.panel1.Controls.Add(this.ComboBoxSHORTCUT_LANGUAGE);
      this.panel1.Controls.Add(this.labelDecSep);
      this.panel1.Controls.Add(this.comboBoxDECSEP);
      this.panel1.Controls.Add(this.labelBlueWin);
      this.panel1.Controls.Add(this.comboBoxINTROKEY);
      this.panel1.Controls.Add(this.comboBoxHANDED);
      this.panel1.Controls.Add(this.labelLayout);
      this.panel1.Controls.Add(this.labelShortCutlang);
      this.panel1.Controls.Add(this.comboBoxTordaLorLayoutType);
      this.panel1.Controls.Add(this.comboBoxTordaLorLanguageLayoutStandard);
      this.panel1.Controls.Add(this.comboBoxTordaLorLanguageLayoutSmart);

      labelInfo_1.Text = "FenvoVex 2.0 \n\nInternational patents granted \nand pending \n© 2008 FenvoVex AG, Switzerland \n\nwww.fenvovex.example ";      
      this.panel1.Controls.Add(this.labelInfo_1);
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Size = new System.Drawing.Size(223, 449);
      // 
      // comboBoxBLUEWIN_NUMERIC
      // 
      this.comboBoxBLUEWIN_NUMERIC.Location = new System.Drawing.Point(8, 271);
      this.comboBoxBLUEWIN_NUMERIC.Size = new System.Drawing.Size(209, 22);
      // 
      // comboBoxTORDALOR_AS_DEFAULT
      // 
      this.comboBoxTORDALOR_AS_DEFAULT.Location = new System.Drawing.Point(8, 365);
      this.comboBoxTORDALOR_AS_DEFAULT.Size = new System.Drawing.Size(215, 22);
      // 
      // comboBoxBLUEWIN_CHARS
      // 
      this.comboBoxBLUEWIN_CHARS.Location = new System.Drawing.Point(8, 243);
      this.comboBoxBLUEWIN_CHARS.Size = new System.Drawing.Size(209, 22);
      // 
      // labelTordaLorAsDefault
      // 
      this.labelTordaLorAsDefault.Location = new System.Drawing.Point(8, 346);
      this.labelTordaLorAsDefault.Size = new System.Drawing.Size(100, 20);
      this.labelTordaLorAsDefault.Text = "FenvoVex is standard method:";
      // 
      // labelOptions
      // 
      this.labelOptions.Font = new System.Drawing.Font("Tahoma", 9F,
                                          System.Drawing.FontStyle.Bold);
      this.labelOptions.Location = new System.Drawing.Point(8, 2);
      this.labelOptions.Size = new System.Drawing.Size(100, 20);
      this.labelOptions.Text = "Options";
      // 
      // comboBoxLAYOUT_SIZE
      // 
      this.comboBoxLAYOUT_SIZE.Location = new System.Drawing.Point(8, 108);
      this.comboBoxLAYOUT_SIZE.Size = new System.Drawing.Size(215, 22);
      this.comboBoxLAYOUT_SIZE.SelectedIndexChanged +=
                  new EventHandler(this.comboBoxLAYOUT_SIZE_SelectedIndexChanged);

      // 
      // vScrollBar1
      // 
      this.vScrollBar1.Location = new System.Drawing.Point(228, 0);
      this.vScrollBar1.Size = new System.Drawing.Size(12, 256);
      this.vScrollBar1.ValueChanged +=
                              new EventHandler(this.vScrollBar1_ValueChanged);
      // 
      // Form1
      // 
      this.ClientSize = new Size(240, 294);
      this.ControlBox = true;
      this.Controls.Add(this.vScrollBar1);
      this.Controls.Add(this.panel1 );
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      Text = "FenvoVex";
      this.Paint += new PaintEventHandler(this.Form_repaint);            
      this.Closing += new System.ComponentModel.CancelEventHandler(
                                                           this.CloseBox_Close);
      this.Activated +=
                     new EventHandler(this.FormTordaLorOpt_Activated);

      this.Deactivate +=
                     new EventHandler(this.FormTordaLorOpt_Deactivate);

      this.Load += new EventHandler(this.Form1_Load);
      this.Resize += new EventHandler(this.Form_resize);
                     
      this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
      this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
      
      this.Menu = mainMenu1; 
      this.btnStartLCE.Click += new System.EventHandler(this.btnStartLCE_Click);
   }
   /// <summary>
   /// Starts a fixed executable path with CreateProcess, passing a pinned, null-terminated
   /// wide-char buffer and zeros for every other argument. On success both returned handles are
   /// closed at once, because the form neither waits for nor controls the new process; closing them
   /// does not end it. A failed start shows nothing.
   /// </summary>
   unsafe void btnStartLCE_Click ( object sender, EventArgs e ) 
   {
      API._PROCESS_INFORMATION pInfo = new API._PROCESS_INFORMATION() ; 
      char[] lceAsWCHARZ = "\\Windows\\FenvoVex\\LCE.EXE\0".ToCharArray()  ; 
      
      // fixed pins the array so the pointer stays valid for the duration of the native call.
      fixed (char* p = &lceAsWCHARZ[0]) 
         {
            bool processCreated ; 
            processCreated = API.CreateProcess ( p, 0, 0,0,0,0,0,0,0, ref pInfo ) ;

            if ( processCreated )
            {
               API.CloseHandle ( pInfo.hThread ) ; 
               API.CloseHandle ( pInfo.hProcess ) ; 
            }
         }
   }
   /// <summary>
   /// Keeps the size combo disabled whenever the current type is standard (id 1000); for smart it
   /// leaves Enabled unchanged.
   /// </summary>
   void comboBoxLAYOUT_SIZE_SelectedIndexChanged(object sender, EventArgs e)
   {
      uint comboBoxTordaLorLayoutTypeIndex = 
                  comboBoxTordaLorLayoutTypeIDs[comboBoxTordaLorLayoutType.SelectedIndex];
      if ( comboBoxTordaLorLayoutTypeIndex == 1000 )
      {
         comboBoxLAYOUT_SIZE.Enabled = false ;
      }
   }

   void FormTordaLorOpt_Activated(object sender, EventArgs e)
   {
   }

   void FormTordaLorOpt_Deactivate(object sender, EventArgs e)
   {
      if ( Environment.OSVersion.Platform == PlatformID.WinCE )
      {
      }
   }

   /// <summary>
   /// Set in Main before the form exists, so it holds the window that was in the foreground at
   /// launch; the constructor passes it to API.SHSipPreference on Windows CE.
   /// </summary>
   static uint hWnd = 0; 
   
   /// <summary>
   /// Entry point; the foreground window must be captured before the form is created and shown.
   /// </summary>
   static void Main() 
   {
      hWnd = API.GetForegroundWindow() ; 
      Form _form = new FormTordaLorOpt();
      
      Application.Run(_form);
   }


   /// <summary>
   /// Writes the registry first and the startup link second; the link step reads
   /// comboBoxTORDALOR_AS_DEFAULT, whose index is also stored in the registry.
   /// </summary>
   void SaveOptions()
   {
      writeGuiToRegistry();
      writeGuiToRegistryDefaultIM();
   }
   /// <summary>
   /// Common exit path. It saves unless wasCancelled is set. Then, on Windows CE, it parses SpSGUID
   /// into clsidCurrentIM, sets that input method, disposes the form and ends the thread. On other
   /// platforms only the save happens here.
   /// </summary>
   void buttonOK_Click(object sender, EventArgs e)
   {
      if ( ! wasCancelled )
      {
         SaveOptions();
      }
      
      if ( Environment.OSVersion.Platform == PlatformID.WinCE )
      {
         API.CLSIDFromString(SpSGUID, clsidCurrentIM );
         API.SipSetCurrentIM (clsidCurrentIM);
         Dispose();
         API.ExitThread(0) ;
      }
   }
   
   /// <summary>
   /// Fills the standard language combo with seven frequent languages, a separator entry and then
   /// the full list, and builds the parallel ID array. The array is sized from the item count, so
   /// items and ids must be added in the same order and number. An extra id throws
   /// IndexOutOfRangeException, and a missing one leaves a 0, which is the separator id.
   /// </summary>
   void InitializeComboBoxTordaLorLanguageLayoutStandard()
   {
      // These ids are shared with the registry and with the smart and shortcut lists; 0 marks the
      // separator.
      const uint idLayoutSeparator      = 0;
      const uint idLayoutGerman         = 1;
      const uint idLayoutEnglish        = 2;
      const uint idLayoutSpanish        = 3;
      const uint idLayoutFrench         = 4;
      const uint idLayoutItalian        = 5;
      const uint idLayoutNederlands     = 6;
      const uint idLayoutPortugese      = 7;
      const uint idLayoutCzech          = 8;
      const uint idLayoutPolish         = 9;
      const uint idLayoutRomanian       =10;
      const uint idLayoutTurkce         =11;
      const uint idLayoutMagyar         =12;
      const uint idLayoutSuomi          =13;
      const uint idLayoutDanish         =14;
      const uint idLayoutNorwegian      =15;
      const uint idLayoutSwedish        =16;
      const uint idLayoutEstonian       =17;
      const uint idLayoutLatin          =18;
      const uint idLayoutLithuanian     =19;
      const uint idLayoutSerbian        =20;
      const uint idLayoutCroatian       =21;
      const uint idLayoutCatalan        =22;
      const uint idLayoutSlovene        =23;
      const uint idLayoutShqipe         =24;
      const uint idLayoutAzerinam       =25;
      const uint idLayoutFarsi          =26;
      const uint idLayoutKurdish        =27;
      const uint idLayoutSlovenian      =28;
      const uint idLayoutWalliser       =29;
      const uint idLayoutRussian        =30;
      const uint idLayoutHebrew         =31;
      const uint idLayoutUkrainian      =32;

      ComboBox comboBox = comboBoxTordaLorLanguageLayoutStandard;
      
      comboBox.Items.Clear();
      
      comboBox.Items.Add(PaletteString.txtShortCutENG);
      comboBox.Items.Add(PaletteString.txtShortCutESP);
      comboBox.Items.Add(PaletteString.txtShortCutRUS);
      comboBox.Items.Add(PaletteString.txtShortCutPOR);
      comboBox.Items.Add(PaletteString.txtShortCutGER);
      comboBox.Items.Add(PaletteString.txtShortCutFRA);
      comboBox.Items.Add(PaletteString.txtShortCutITA);
      comboBox.Items.Add(PaletteString.txtComboBoxEntrySeparator);
      comboBox.Items.Add(PaletteString.txtShortCutAZE);
      comboBox.Items.Add(PaletteString.txtShortCutCAT);
      comboBox.Items.Add(PaletteString.txtShortCutCZE);
      comboBox.Items.Add(PaletteString.txtShortCutDAN);
      comboBox.Items.Add(PaletteString.txtShortCutGER);
      comboBox.Items.Add(PaletteString.txtShortCutEST);
      comboBox.Items.Add(PaletteString.txtShortCutENG);
      comboBox.Items.Add(PaletteString.txtShortCutESP);
      comboBox.Items.Add(PaletteString.txtShortCutFAR);
      comboBox.Items.Add(PaletteString.txtShortCutFRA);
      comboBox.Items.Add(PaletteString.txtShortCutCRO);
      comboBox.Items.Add(PaletteString.txtShortCutITA);
      comboBox.Items.Add(PaletteString.txtShortCutHEB);
      comboBox.Items.Add(PaletteString.txtShortCutKUR);
      comboBox.Items.Add(PaletteString.txtShortCutLAT);
      comboBox.Items.Add(PaletteString.txtShortCutLIT);
      comboBox.Items.Add(PaletteString.txtShortCutUNG);
      comboBox.Items.Add(PaletteString.txtShortCutNLD);
      comboBox.Items.Add(PaletteString.txtShortCutNOR);
      comboBox.Items.Add(PaletteString.txtShortCutPOL);
      comboBox.Items.Add(PaletteString.txtShortCutPOR);
      comboBox.Items.Add(PaletteString.txtShortCutROM);
      comboBox.Items.Add(PaletteString.txtShortCutRUS);
      comboBox.Items.Add(PaletteString.txtShortCutALB);
      comboBox.Items.Add(PaletteString.txtShortCutSLV);
      comboBox.Items.Add(PaletteString.txtShortCutSLN);
      comboBox.Items.Add(PaletteString.txtShortCutSER);
      comboBox.Items.Add(PaletteString.txtShortCutFIN);
      comboBox.Items.Add(PaletteString.txtShortCutSWE);
      comboBox.Items.Add(PaletteString.txtShortCutTUR);
      comboBox.Items.Add(PaletteString.txtShortCutUKR);
      comboBox.Items.Add(PaletteString.txtShortCutWAL);
      
      int guiLayoutCount = comboBox.Items.Count;
      comboBoxTordaLorLanguageLayoutStandardIDs = new uint[guiLayoutCount];
      // Pre-increment from -1 writes indexes 0, 1, 2 and so on, in item order.
      int i = -1;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutEnglish;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutSpanish;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutRussian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutPortugese;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutGerman;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutFrench;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutItalian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutSeparator;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutAzerinam;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutCatalan;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutCzech;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutDanish;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutGerman;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutEstonian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutEnglish;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutSpanish;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutFarsi;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutFrench;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutCroatian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutItalian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutHebrew;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutKurdish;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutLatin;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutLithuanian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutMagyar;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutNederlands;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutNorwegian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutPolish;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutPortugese;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutRomanian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutRussian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutShqipe;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutSlovene;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutSlovenian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutSerbian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutSuomi;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutSwedish;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutTurkce;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutUkrainian;
      comboBoxTordaLorLanguageLayoutStandardIDs[++i] = idLayoutWalliser;
   }
   /// <summary>
   /// Uses the same scheme for the smart list: six frequent languages, a separator and the seven
   /// smart languages, 14 entries in all. Its ids are a subset of the standard ids, which the
   /// layout-type handler relies on when switching back to standard. English (id 2) must stay at
   /// index 0 for that handler's fallback.
   /// </summary>
   void InitializeComboBoxTordaLorLanguageLayoutSmart()
   {
      const uint idLayoutSeparator  = 0;
      const uint idLayoutGerman     = 1;
      const uint idLayoutEnglish    = 2;
      const uint idLayoutSpanish    = 3;
      const uint idLayoutFrench     = 4;
      const uint idLayoutItalian    = 5;
      const uint idLayoutNederlands = 6;
      const uint idLayoutPortugese  = 7;
      
      ComboBox comboBoxTordaLorLanguageLayout = comboBoxTordaLorLanguageLayoutSmart;

      comboBoxTordaLorLanguageLayout.Items.Clear();
      
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutENG);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutESP);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutPOR);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutGER);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutFRA);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutITA);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtComboBoxEntrySeparator);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutGER);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutENG);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutESP);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutFRA);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutITA);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutNLD);
      comboBoxTordaLorLanguageLayout.Items.Add(PaletteString.txtShortCutPOR);
      
      int guiLayoutCount = comboBoxTordaLorLanguageLayout.Items.Count;
      comboBoxTordaLorLanguageLayoutSmartIDs = new uint[guiLayoutCount];
      int i = -1;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutEnglish;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutSpanish;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutPortugese;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutGerman;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutFrench;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutItalian;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutSeparator;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutGerman;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutEnglish;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutSpanish;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutFrench;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutItalian;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutNederlands;
      comboBoxTordaLorLanguageLayoutSmartIDs[++i] = idLayoutPortugese;
   }
   /// <summary>
   /// Builds the shortcut list with the same items and the same id order as the standard language
   /// list; findShortcutLanguageComboIndex and writeGuiToRegistry read its id array.
   /// </summary>
   void InitializeComboBoxShortcuts ( )
   {
       
      const uint idShortcutSeparator = 0;
      const uint idShortcutGerman = 1;
      const uint idShortcutEnglish = 2;
      const uint idShortcutSpanish = 3;
      const uint idShortcutFrench = 4;
      const uint idShortcutItalian = 5;
      const uint idShortcutNederlands = 6;
      const uint idShortcutPortugese = 7;
      const uint idShortcutCzech = 8;
      const uint idShortcutPolish = 9;
      const uint idShortcutRomanian = 10;
      const uint idShortcutTurkce = 11;
      const uint idShortcutMagyar = 12;
      const uint idShortcutSuomi = 13;
      const uint idShortcutDanish = 14;
      const uint idShortcutNorwegian = 15;
      const uint idShortcutSwedish = 16;
      const uint idShortcutEstonian = 17;
      const uint idShortcutLatin = 18;
      const uint idShortcutLithuanian = 19;
      const uint idShortcutSerbian = 20;
      const uint idShortcutCroatian = 21;
      const uint idShortcutCatalan = 22;
      const uint idShortcutSlovene = 23;
      const uint idShortcutShqipe = 24;
      const uint idShortcutAzerinam = 25;
      const uint idShortcutFarsi = 26;
      const uint idShortcutKurdish = 27;
      const uint idShortcutSlovenian = 28;
      const uint idShortcutWalliser = 29;
      const uint idShortcutRussian = 30;
      const uint idShortcutHebrew = 31;
      const uint idShortcutUkrainian = 32;

      // Clearing removes the placeholder entries added in InitializeComponent.
      ComboBoxSHORTCUT_LANGUAGE.Items.Clear();
      
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutENG);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutESP);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutRUS);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutPOR);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutGER);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutFRA);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutITA);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtComboBoxEntrySeparator);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutAZE);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutCAT);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutCZE);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutDAN);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutGER);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutEST);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutENG);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutESP);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutFAR);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutFRA);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutCRO);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutITA);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutHEB);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutKUR);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutLAT);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutLIT);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutUNG);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutNLD);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutNOR);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutPOL);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutPOR);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutROM);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutRUS);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutALB);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutSLV);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutSLN);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutSER);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutFIN);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutSWE);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutTUR);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutUKR);
      ComboBoxSHORTCUT_LANGUAGE.Items.Add(PaletteString.txtShortCutWAL);


      int guiShortcutCount = ComboBoxSHORTCUT_LANGUAGE.Items.Count;

      comboBoxShortcutIDs = new uint[guiShortcutCount];
      int i = -1;
      comboBoxShortcutIDs[++i] = idShortcutEnglish;
      comboBoxShortcutIDs[++i] = idShortcutSpanish;
      comboBoxShortcutIDs[++i] = idShortcutRussian;
      comboBoxShortcutIDs[++i] = idShortcutPortugese;
      comboBoxShortcutIDs[++i] = idShortcutGerman;
      comboBoxShortcutIDs[++i] = idShortcutFrench;
      comboBoxShortcutIDs[++i] = idShortcutItalian;
      comboBoxShortcutIDs[++i] = idShortcutSeparator;
      comboBoxShortcutIDs[++i] = idShortcutAzerinam;
      comboBoxShortcutIDs[++i] = idShortcutCatalan;
      comboBoxShortcutIDs[++i] = idShortcutCzech;
      comboBoxShortcutIDs[++i] = idShortcutDanish;
      comboBoxShortcutIDs[++i] = idShortcutGerman;
      comboBoxShortcutIDs[++i] = idShortcutEstonian;
      comboBoxShortcutIDs[++i] = idShortcutEnglish;
      comboBoxShortcutIDs[++i] = idShortcutSpanish;
      comboBoxShortcutIDs[++i] = idShortcutFarsi;
      comboBoxShortcutIDs[++i] = idShortcutFrench;
      comboBoxShortcutIDs[++i] = idShortcutCroatian;
      comboBoxShortcutIDs[++i] = idShortcutItalian;
      comboBoxShortcutIDs[++i] = idShortcutHebrew;
      comboBoxShortcutIDs[++i] = idShortcutKurdish;
      comboBoxShortcutIDs[++i] = idShortcutLatin;
      comboBoxShortcutIDs[++i] = idShortcutLithuanian;
      comboBoxShortcutIDs[++i] = idShortcutMagyar;
      comboBoxShortcutIDs[++i] = idShortcutNederlands;
      comboBoxShortcutIDs[++i] = idShortcutNorwegian;
      comboBoxShortcutIDs[++i] = idShortcutPolish;
      comboBoxShortcutIDs[++i] = idShortcutPortugese;
      comboBoxShortcutIDs[++i] = idShortcutRomanian;
      comboBoxShortcutIDs[++i] = idShortcutRussian;
      comboBoxShortcutIDs[++i] = idShortcutShqipe;
      comboBoxShortcutIDs[++i] = idShortcutSlovene;
      comboBoxShortcutIDs[++i] = idShortcutSlovenian;
      comboBoxShortcutIDs[++i] = idShortcutSerbian;
      comboBoxShortcutIDs[++i] = idShortcutSuomi;
      comboBoxShortcutIDs[++i] = idShortcutSwedish;
      comboBoxShortcutIDs[++i] = idShortcutTurkce;
      comboBoxShortcutIDs[++i] = idShortcutUkrainian;
      comboBoxShortcutIDs[++i] = idShortcutWalliser;

   }
   /// <summary>
   /// Clears the placeholder texts from InitializeComponent and adds the localized ones in index
   /// order.
   /// </summary>
   void InitializeComboBoxHand()
   {
      comboBoxHANDED.Items.Clear();
      
      comboBoxHANDED.Items.Add(PaletteString.txtComboHandedness_Left);
      comboBoxHANDED.Items.Add(PaletteString.txtComboHandedness_Right);
   }

   /// <summary>
   /// The order is fixed by the registry encoding: the on text must stay at index 0, which is
   /// stored as 1.
   /// </summary>
   void InitializeComboBoxINTROKEY()
   {
      comboBoxINTROKEY.Items.Clear();
      comboBoxINTROKEY.Items.Add(PaletteString.txtHelpIntroKey_On);
      comboBoxINTROKEY.Items.Add(PaletteString.txtHelpIntroKey_Off);
   }
   
   /// <summary>
   /// Index 0 is point and index 1 is comma, matching TORDALOR_NUMERIC_POINT and
   /// TORDALOR_NUMERIC_COMMA. The index is stored directly.
   /// </summary>
   void InitializeComboBoxDECSEP()
   {
      comboBoxDECSEP.Items.Clear();
      
      comboBoxDECSEP.Items.Add(PaletteString.txtComboDECSEP_Point);
      comboBoxDECSEP.Items.Add(PaletteString.txtComboDECSEP_Komma);
   }

   /// <summary>
   /// Index order must match TORDALOR_COMBOBOX_LAYOUT_SIZE_NORMAL_INDEX (0) and
   /// TORDALOR_COMBOBOX_LAYOUT_SIZE_FINGER_INDEX (1).
   /// </summary>
   void InitializeComboxBoxLAYOUTSIZE()
   {
      comboBoxLAYOUT_SIZE.Items.Add(PaletteString.txtComboLAYOUTSIZE_Normal);
      comboBoxLAYOUT_SIZE.Items.Add(PaletteString.txtComboLAYOUTSIZE_Finger);
   }
   
   /// <summary>
   /// Index 0 is on and 1 is off; the index is stored raw, so 0 in the registry means on.
   /// </summary>
   void InitializeComboBoxBLUEWIN_CHARS()
   {
      comboBoxBLUEWIN_CHARS.Items.Add(PaletteString.txtComboBLUEWIN_CHARS_On);
      comboBoxBLUEWIN_CHARS.Items.Add(PaletteString.txtComboBLUEWIN_CHARS_Off);
   }
   /// <summary>
   /// Uses the same encoding as the letters combo; without a registry key its default is 1, off.
   /// </summary>
   void InitializeComboBoxBLUEWIN_NUMERIC()
   {
      comboBoxBLUEWIN_NUMERIC.Items.Add(PaletteString.txtComboBLUEWIN_NUMERIC_On);
      comboBoxBLUEWIN_NUMERIC.Items.Add(PaletteString.txtComboBLUEWIN_NUMERIC_Off);
   }
   /// <summary>
   /// Offers three choices, but only index 0 adds the startup link; the dynamic and no choices both
   /// remove it.
   /// </summary>
   void InitializeComboBoxTORDALOR_AS_DEFAULT()
   {
      comboBoxTORDALOR_AS_DEFAULT.Items.Add(PaletteString.txtComboTORDALOR_AS_DEFAULT_Yes);
      comboBoxTORDALOR_AS_DEFAULT.Items.Add(PaletteString.txtComboTORDALOR_AS_DEFAULT_Dynamic);
      comboBoxTORDALOR_AS_DEFAULT.Items.Add(PaletteString.txtComboTORDALOR_AS_DEFAULT_No);
   }
  
   
   /// <summary>
   /// The 0 to 100 range lets vScrollBar1_ValueChanged treat the value as a percentage of
   /// panel1.Height.
   /// </summary>
   void InitializeVScrollVar()
   {
      vScrollBar1.Maximum = 100 ;
      vScrollBar1.Minimum = 0 ;
      vScrollBar1.SmallChange = 10 ;
      vScrollBar1.LargeChange = 25 ;
   }
   /// <summary>
   /// Moves panel1 up by the same share of its height as the value's share of the range. Example:
   /// with a panel height of 617 and a value of 50, the ratio is 0.5 and the panel top becomes -308
   /// after truncation.
   /// </summary>
   void vScrollBar1_ValueChanged ( object sender, EventArgs e ) 
   {
      int currentVScrollBarValue = vScrollBar1.Value;
      int currentVScrollBarMin   = vScrollBar1.Minimum;
      int currentVScrollBarMax   = vScrollBar1.Maximum;
      
      // Divides by the range; Minimum and Maximum are set to 0 and 100, so the divisor here is
      // 100.
      double ratio   = (double) currentVScrollBarValue /
                       ( currentVScrollBarMax - currentVScrollBarMin);
      
      int newYTopTordalorPanel1 = (int) ( panel1.Height * ratio ); 
      
      int currentPosX   = panel1.Location.X ; 
      int currentPosY   = - newYTopTordalorPanel1;
      
      panel1.Location = new Point (currentPosX, currentPosY ) ; 
   }
   
   /// <summary>
   /// Hides the scroll bar on screens wider than 240 pixels or on square ones. Otherwise it shows
   /// the bar, sized to the form, when the form is not taller than the panel plus a margin.
   /// </summary>
   void updateScrollBarVisibility ()
   {
      int theScreenWidth;
      int theScreenHeight;
      
      theScreenWidth = Screen.PrimaryScreen.Bounds.Width ; 
      theScreenHeight = Screen.PrimaryScreen.Bounds.Height ;
      
      if (  theScreenWidth > 240 ||
            theScreenWidth == theScreenHeight  ) 
      {
         vScrollBar1.Hide();
         return ;
      }
      
      // Example: a panel height of 617 gives 631, or 663 on Win32NT, where 32 more pixels are
      // allowed; a form up to that height shows the bar.
      int panelHeightPlusMargin = panel1.Height + 14;
      
      if ( Environment.OSVersion.Platform == PlatformID.Win32NT )
      {
         panelHeightPlusMargin = panelHeightPlusMargin + 32; 
      }

      
      bool scrollBarIsNeeded = 
            ( Height <= panelHeightPlusMargin ) ; 
      
      
      if ( scrollBarIsNeeded ) 
      {
         // On Win32NT the bar is 32 pixels shorter than the form, matching the extra margin above.
         vScrollBar1.Height = Height ; 
         
         if ( Environment.OSVersion.Platform == PlatformID.Win32NT )
         {
            vScrollBar1.Height = vScrollBar1.Height - 32 ; 
         }

         vScrollBar1.Show() ; 
      }
      else
      {
         vScrollBar1.Hide() ; 
      }
   }
   
   /// <summary>
   /// Stacks the controls from top to bottom, starting at y = 5, using fixed heights and gaps, then
   /// sets panel1.Height from the final y. Both language combos share one slot, and only one of
   /// them is visible.
   /// </summary>
   void InitializeLayoutPosAndSize()
   {
      const int MARGINLEFT       = 8 ;
      const int MARGINLEFT_LABEL = 7 ;
      
      const int HEIGHT_LABEL     = 14 ; 
      const int HEIGHT_COMBOBOX  = 22 ; 
      const int HEIGHT_BUTTON    = 20 ;
      const int HEIGHT_INFO      = 115 ;
      
      const int WIDTH_LABEL      = 212 ;
      const int WIDTH_COMBOBOX   = 212 ; 
      
      const int SPACE_LABEL_TO_COMBOBOX    = 6 ;
      const int SPACE_COMBOBOX_TO_LABEL    = 11 ; 
      const int SPACE_COMBOBOX_TO_COMBOBOX = 6 ;
                                                   
      int POS_Y;
      
      POS_Y = 5 ;
      labelOptions.Top  = (int) POS_Y ;
      labelOptions.Left = MARGINLEFT_LABEL ; 
      labelOptions.Height = HEIGHT_LABEL ;
      labelOptions.Width  = WIDTH_LABEL ;
      
      // Each step adds the height of the control just placed plus the gap to the next kind: 5 + 14
      // + 11 = 30 for labelLayout, then 30 + 14 + 6 = 50 for the language combos.
      POS_Y = POS_Y + HEIGHT_LABEL + SPACE_COMBOBOX_TO_LABEL ;
      
      labelLayout.Top  = (int) POS_Y ;
      labelLayout.Left = MARGINLEFT_LABEL ; 
      labelLayout.Height = HEIGHT_LABEL ;
      labelLayout.Width  = WIDTH_LABEL ;

      POS_Y = POS_Y + HEIGHT_LABEL + SPACE_LABEL_TO_COMBOBOX ;
      
      comboBoxTordaLorLanguageLayoutStandard.Top  = (int) POS_Y ;
      comboBoxTordaLorLanguageLayoutStandard.Left = MARGINLEFT ; 
      comboBoxTordaLorLanguageLayoutStandard.Height = HEIGHT_COMBOBOX ;
      comboBoxTordaLorLanguageLayoutStandard.Width  = WIDTH_COMBOBOX ;
      // The standard combo is visible at start, matching the type combo's initial index 0.
      comboBoxTordaLorLanguageLayoutStandard.Visible = true ;  
      comboBoxTordaLorLanguageLayoutSmart.Visible = false ;         
      comboBoxTordaLorLanguageLayoutSmart.Top  = (int) POS_Y ;
      comboBoxTordaLorLanguageLayoutSmart.Left = MARGINLEFT ; 
      comboBoxTordaLorLanguageLayoutSmart.Height = HEIGHT_COMBOBOX ;
      comboBoxTordaLorLanguageLayoutSmart.Width  = WIDTH_COMBOBOX ;
      
      // The type combo goes below the language combo, at 50 + 22 + 6 = 78.
      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_COMBOBOX ;
      
      comboBoxTordaLorLayoutType.Top  = (int) POS_Y ;
      comboBoxTordaLorLayoutType.Left = MARGINLEFT ; 
      comboBoxTordaLorLayoutType.Height = HEIGHT_COMBOBOX ;
      comboBoxTordaLorLayoutType.Width  = WIDTH_COMBOBOX ;

      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_COMBOBOX ;
      
      comboBoxHANDED.Top  = (int) POS_Y ;
      comboBoxHANDED.Left = MARGINLEFT ; 
      comboBoxHANDED.Height = HEIGHT_COMBOBOX ;
      comboBoxHANDED.Width  = WIDTH_COMBOBOX ;

      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_COMBOBOX ;

      comboBoxLAYOUT_SIZE.Top  = (int) POS_Y ;
      comboBoxLAYOUT_SIZE.Left = MARGINLEFT ; 
      comboBoxLAYOUT_SIZE.Height = HEIGHT_COMBOBOX ;
      comboBoxLAYOUT_SIZE.Width  = WIDTH_COMBOBOX ;

      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_COMBOBOX ;
      
      comboBoxINTROKEY.Top  = (int) POS_Y ;
      comboBoxINTROKEY.Left = MARGINLEFT ; 
      comboBoxINTROKEY.Height = HEIGHT_COMBOBOX ;
      comboBoxINTROKEY.Width  = WIDTH_COMBOBOX ;

      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_LABEL ;

      labelShortCutlang.Top  = (int) POS_Y ;
      labelShortCutlang.Left = MARGINLEFT_LABEL ; 
      labelShortCutlang.Height = HEIGHT_LABEL ;
      labelShortCutlang.Width  = WIDTH_LABEL ;

      POS_Y = POS_Y + HEIGHT_LABEL + SPACE_LABEL_TO_COMBOBOX;

      ComboBoxSHORTCUT_LANGUAGE.Top  = (int) POS_Y ;
      ComboBoxSHORTCUT_LANGUAGE.Left = MARGINLEFT ; 
      ComboBoxSHORTCUT_LANGUAGE.Height = HEIGHT_COMBOBOX ;
      ComboBoxSHORTCUT_LANGUAGE.Width  = WIDTH_COMBOBOX ;

      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_LABEL ;

      labelBlueWin.Top  = (int) POS_Y ;
      labelBlueWin.Left = MARGINLEFT_LABEL ; 
      labelBlueWin.Height = HEIGHT_LABEL ;
      labelBlueWin.Width  = WIDTH_LABEL ;
      
      POS_Y = POS_Y + HEIGHT_LABEL + SPACE_LABEL_TO_COMBOBOX ;

      comboBoxBLUEWIN_CHARS.Top  =  (int) POS_Y ;
      comboBoxBLUEWIN_CHARS.Left =  MARGINLEFT ; 
      comboBoxBLUEWIN_CHARS.Height = HEIGHT_COMBOBOX ;
      comboBoxBLUEWIN_CHARS.Width  = WIDTH_COMBOBOX ;

      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_COMBOBOX ;

      comboBoxBLUEWIN_NUMERIC.Top  =  (int) POS_Y ;
      comboBoxBLUEWIN_NUMERIC.Left =  MARGINLEFT ; 
      comboBoxBLUEWIN_NUMERIC.Height = HEIGHT_COMBOBOX ;
      comboBoxBLUEWIN_NUMERIC.Width  = WIDTH_COMBOBOX ;
      
      // A tighter gap of 3 before the decimal separator label puts it at 296 + 22 + 3 = 321.
      POS_Y = POS_Y + HEIGHT_COMBOBOX + 3 ;
      
      labelDecSep.Top  =  (int) POS_Y ;
      labelDecSep.Left =  MARGINLEFT_LABEL ; 
      labelDecSep.Height = HEIGHT_LABEL ;
      labelDecSep.Width  = WIDTH_LABEL ;

      POS_Y = POS_Y + HEIGHT_LABEL + SPACE_LABEL_TO_COMBOBOX ;

      comboBoxDECSEP.Top  = (int) POS_Y ;
      comboBoxDECSEP.Left = MARGINLEFT ; 
      comboBoxDECSEP.Height = HEIGHT_COMBOBOX ;
      comboBoxDECSEP.Width  = WIDTH_COMBOBOX ;
      
      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_LABEL ;

      labelTordaLorAsDefault.Top  =  (int) POS_Y ;
      labelTordaLorAsDefault.Left =  MARGINLEFT_LABEL ; 
      labelTordaLorAsDefault.Height = HEIGHT_LABEL ;
      labelTordaLorAsDefault.Width  = WIDTH_LABEL ;

      POS_Y = POS_Y + HEIGHT_LABEL + SPACE_LABEL_TO_COMBOBOX ;

      comboBoxTORDALOR_AS_DEFAULT.Top = (int) POS_Y ;
      comboBoxTORDALOR_AS_DEFAULT.Left = MARGINLEFT ; 
      comboBoxTORDALOR_AS_DEFAULT.Height = HEIGHT_COMBOBOX ;
      comboBoxTORDALOR_AS_DEFAULT.Width  = WIDTH_COMBOBOX  ;
      
      // button licence     
       
      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_LABEL + 12 ;

      // The button lands at 394 + 22 + 11 + 12 = 439.
      this.btnStartLCE.Top = (int) POS_Y ;
      this.btnStartLCE.Left = MARGINLEFT ; 
      this.btnStartLCE.Height = HEIGHT_BUTTON ;
      this.btnStartLCE.Width  = WIDTH_COMBOBOX  ;

      // The info text starts at 439 + 22 + 11 + 14 = 486.
      POS_Y = POS_Y + HEIGHT_COMBOBOX + SPACE_COMBOBOX_TO_LABEL + HEIGHT_LABEL;
            
      // 486 + 115 + 16 gives a panel height of 617. It must be set before
      // updateScrollBarVisibility, which compares the form height against it.
      panel1.Height = (int) POS_Y + HEIGHT_INFO + 16;
      
      updateScrollBarVisibility();
      
      
      labelInfo_1.Top  = (int) POS_Y ;
      labelInfo_1.Width  = WIDTH_COMBOBOX ;
      labelInfo_1.Left = MARGINLEFT_LABEL ; 
      labelInfo_1.Height = HEIGHT_INFO ;
      
   }
   /// <summary>
   /// Re-evaluates the scroll bar on every paint of the form.
   /// </summary>
   void Form_repaint(object sender, PaintEventArgs e)
   {
      updateScrollBarVisibility();
   }
   /// <summary>
   /// Re-evaluates the scroll bar whenever the form is resized.
   /// </summary>
   void Form_resize(object sender, EventArgs e)
   {
      updateScrollBarVisibility();
   }
   /// <summary>
   /// Help path on Windows CE: sets the force-intro value in the statistics key if that key opens,
   /// and saves the options even after an earlier Cancel. It then sets the input method from
   /// SpSGUID and ends the thread in the same way as buttonOK_Click.
   /// </summary>
   void buttonIntro_Click(object sender, EventArgs e)
   {
      
      if ( Environment.OSVersion.Platform == PlatformID.WinCE )
      {
         uint hKey;
         hKey = RegKeyConv.OpenKeyForUpdate( RegistryConstants.HKLM, userStatisticsRegKey );
         if ( hKey != 0 )
         {
            RegIntConv.setNameValue(hKey, PaletteRegistry.nameOPTIONSFORCEINTRO,1);
            RegKeyConv.CloseKey(hKey);
         }
         
         SaveOptions();
         
         API.CLSIDFromString(SpSGUID, clsidCurrentIM );
         API.SipSetCurrentIM (clsidCurrentIM);

         Dispose();
         API.ExitThread(0) ;
      }
      if ( Environment.OSVersion.Platform == PlatformID.Win32NT )
      {
   
         MessageBox.Show ( "Starting Help/INTRO not yet implemented for Windows XP" ) ; 
      }
   }
   
   /// <summary>
   /// Marks the dialog as cancelled before reusing the OK path, so the input method is still set
   /// and the thread ended, but nothing is saved.
   /// </summary>
   void buttonCancel_Click(object sender, EventArgs e)
   {
      wasCancelled = true ;
      buttonOK_Click ( sender, e ) ;
   }
};
}
