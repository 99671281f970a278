/*
 * Defines the numeric ids for languages and keyboard layouts, plus one flat table that pairs each
 * layout id with its language; two linear searches walk that table, one from language to layout
 * and one from layout to language. Layout ids below 1000 are the smart layouts and ids of 1000 or
 * more are the standard key arrangements. Both searches use that split to choose their starting
 * pair, so the table must keep the eight smart pairs first. The form writes one of these layout
 * ids as a registry value.
 */
using TORDALOR.OPT;
using TelsaVio;

namespace TORDALOR.OPT
{
	/// <summary>
	/// Language ids fill the odd slots of mapLayoutIdToLanguageId, and lookup matches its
	/// idLanguage argument against them. Languages such as CZE or POL have no pair in the table, so
	/// lookup returns TORDALOR_LAYOUT_NONE for them.
	/// </summary>
	public class FenvoVexLanguages
	{
		private FenvoVexLanguages()
		{			// no constructor for static class
		}

		public const int TORDALOR_LANG_UNDEFINED =  0;
		public const int TORDALOR_LANG_GER       =  1;
		public const int TORDALOR_LANG_ENG       =  2;
		public const int TORDALOR_LANG_ESP       =  3;
		public const int TORDALOR_LANG_FRA       =  4;
		public const int TORDALOR_LANG_ITA       =  5;
		public const int TORDALOR_LANG_NLD       =  6;
		public const int TORDALOR_LANG_POR       =  7;
		public const int TORDALOR_LANG_CZE       =  8;
		public const int TORDALOR_LANG_POL       =  9;
		public const int TORDALOR_LANG_ROM       = 10;
		public const int TORDALOR_LANG_TUR       = 11;
		public const int TORDALOR_LANG_UNG       = 12;
		public const int TORDALOR_LANG_FIN       = 13;
		public const int TORDALOR_LANG_DAN       = 14;
		public const int TORDALOR_LANG_NOR       = 15;
		public const int TORDALOR_LANG_SWE       = 16;
		public const int TORDALOR_LANG_EST       = 17;
		public const int TORDALOR_LANG_LAT       = 18;
		public const int TORDALOR_LANG_LIT       = 19;
		public const int TORDALOR_LANG_SER       = 20;
		public const int TORDALOR_LANG_CRO       = 21;
		public const int TORDALOR_LANG_CAT       = 22;
		public const int TORDALOR_LANG_SLV       = 23;
		public const int TORDALOR_LANG_ALB       = 24;
		public const int TORDALOR_LANG_AZE       = 25;
		public const int TORDALOR_LANG_FAR       = 26;
		public const int TORDALOR_LANG_KUR       = 27;
		public const int TORDALOR_LANG_SLN       = 28;
		public const int TORDALOR_LANG_WAL       = 29;
		public const int TORDALOR_LANG_RUS       = 30;
		public const int TORDALOR_LANG_HEB       = 31;
		public const int TORDALOR_LANG_UKR       = 32;
	}

    public class FenvoVexLayouts
	{
		/// <summary>
		/// Sentinel that lookup returns when no pair matches. Because it is at least 1000,
		/// lookupLanguage starts at pair 8 for it, finds no match and returns
		/// TORDALOR_LANG_UNDEFINED.
		/// </summary>
		public const uint TORDALOR_LAYOUT_NONE      = 0xFFFFFFFF;
		public const uint TORDALOR_LAYOUT_TYPE_STANDARD    = 0x000003E8;
		public const uint TORDALOR_LAYOUT_QWERTY    = 0x000003E8;
		public const uint TORDALOR_LAYOUT_QWERTZ    = 0x000003E9;
		public const uint TORDALOR_LAYOUT_AZERTY    = 0x000003EA;
		public const uint TORDALOR_LAYOUT_QZERTY    = 0x000003EB;
		public const uint TORDALOR_LAYOUT_QWERTY_TUR= 0x000003EC;
		public const uint TORDALOR_LAYOUT_QWERTY_RUS= 0x000003ED;
		public const uint TORDALOR_LAYOUT_QWERTY_HEB= 0x000003EE;
		public const uint TORDALOR_LAYOUT_QWERTY_UKR= 0x000003EF;
		public const uint TORDALOR_LAYOUT_TYPE_SMART       = 0x00000000;
		public const uint TORDALOR_LAYOUT_GER              = 0x00000001 ;
		public const uint TORDALOR_LAYOUT_ENG              = 0x00000002 ;
		public const uint TORDALOR_LAYOUT_ESP              = 0x00000003 ;
		public const uint TORDALOR_LAYOUT_FRA              = 0x00000004 ;
		public const uint TORDALOR_LAYOUT_ITA              = 0x00000005 ;
		public const uint TORDALOR_LAYOUT_NLD              = 0x00000006 ;
		public const uint TORDALOR_LAYOUT_POR              = 0x00000007 ;
		public const uint TORDALOR_LAYOUT_GER_CLASSIC      = 0x00000008 ;

		private FenvoVexLayouts() {
			// block constructor of this static class
		}

		/// <summary>
		/// Returns the first layout of the requested type for a language, e.g. type 1000 with
		/// TORDALOR_LANG_GER (1) starts at pair 8 and finds QWERTZ (1001); type 0 with language 1 finds
		/// TORDALOR_LAYOUT_GER, never GER_CLASSIC, since it comes later. No match gives TORDALOR_LAYOUT_NONE.
		/// </summary>
		public static uint lookup(int idLayoutType, int idLanguage)
		{
			// A standard type (1000 or more) starts at pair 8 to skip the smart pairs. A smart
			// type starts at pair 0 but is not stopped at pair 8, so a language with no smart
			// layout runs on into the standard pairs: TORDALOR_LANG_TUR (11) reaches pair 12 and
			// returns QWERTY_TUR (1004).
			int i = ((idLayoutType < 1000) ? 0 : 8), mapLength = mapLayoutIdToLanguageId.Length;
			bool endIteration = false;
			
			// The table has 32 entries, so the test 2 * i + 1 < 32 lets i run from 0 to 15; the
			// language slot of the last pair is read and no index goes past the end.
			while ( (endIteration == false)  &&  (2 * i + 1 < mapLength) ) {
				endIteration = (mapLayoutIdToLanguageId[2 * i + 1] == idLanguage);
				if (endIteration == true) return mapLayoutIdToLanguageId[2 * i];
				i++;
			}

			return TORDALOR_LAYOUT_NONE;
		}
		
		/// <summary>
		/// Returns the language for a layout id, e.g. GER_CLASSIC (8) gives 1 and QWERTY_RUS (1005)
		/// gives 30; unknown ids give TORDALOR_LANG_UNDEFINED (0).
		/// </summary>
		public static uint lookupLanguage(uint idLayout)
		{
			// Uses the same start rule as lookup, so a standard id is never compared against the
			// smart pairs.
			int i = ((idLayout < 1000) ? 0 : 8), mapLength = mapLayoutIdToLanguageId.Length;
			bool endIteration = false;
			
			while ( (endIteration == false)  &&  (2 * i + 1 < mapLength) ) {
				endIteration = (mapLayoutIdToLanguageId[2 * i] == idLayout);
				if (endIteration == true) return mapLayoutIdToLanguageId[2 * i + 1];
				i++;
			}
			return FenvoVexLanguages.TORDALOR_LANG_UNDEFINED;
		}

		/// <summary>
		/// Even indexes hold a layout id and the next odd index holds its language. Both searches
		/// hard-code pair 8 as the first standard pair, so inserting a new smart layout here moves
		/// that boundary. German appears three times (GER, GER_CLASSIC, QWERTZ), and lookup returns
		/// the earliest match in its range.
		/// </summary>
		public static uint[] mapLayoutIdToLanguageId = new uint[]
		{
		TORDALOR_LAYOUT_GER,	FenvoVexLanguages.TORDALOR_LANG_GER,
		TORDALOR_LAYOUT_ENG,	FenvoVexLanguages.TORDALOR_LANG_ENG,
		TORDALOR_LAYOUT_ESP,	FenvoVexLanguages.TORDALOR_LANG_ESP,
		TORDALOR_LAYOUT_FRA,	FenvoVexLanguages.TORDALOR_LANG_FRA,
		TORDALOR_LAYOUT_ITA,	FenvoVexLanguages.TORDALOR_LANG_ITA,
		TORDALOR_LAYOUT_NLD,	FenvoVexLanguages.TORDALOR_LANG_NLD,
		TORDALOR_LAYOUT_POR,	FenvoVexLanguages.TORDALOR_LANG_POR,
		TORDALOR_LAYOUT_GER_CLASSIC,	FenvoVexLanguages.TORDALOR_LANG_GER,

		TORDALOR_LAYOUT_QWERTY,	FenvoVexLanguages.TORDALOR_LANG_ENG,
		TORDALOR_LAYOUT_QWERTZ,	FenvoVexLanguages.TORDALOR_LANG_GER,
		TORDALOR_LAYOUT_AZERTY,	FenvoVexLanguages.TORDALOR_LANG_FRA,
		TORDALOR_LAYOUT_QZERTY,	FenvoVexLanguages.TORDALOR_LANG_ITA,
		TORDALOR_LAYOUT_QWERTY_TUR,	FenvoVexLanguages.TORDALOR_LANG_TUR,
		TORDALOR_LAYOUT_QWERTY_RUS,	FenvoVexLanguages.TORDALOR_LANG_RUS,
		TORDALOR_LAYOUT_QWERTY_HEB,	FenvoVexLanguages.TORDALOR_LANG_HEB,
		TORDALOR_LAYOUT_QWERTY_UKR,	FenvoVexLanguages.TORDALOR_LANG_UKR
		};
	}
}
