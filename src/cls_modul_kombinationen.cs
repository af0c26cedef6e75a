/*
 * Maps combination keys to short codes. p_f_lizenzcodes_initialisieren builds a fresh
 * Dictionary<string, string> in cls_statics.p_eigenschaften.p_dic_code_modul from literal
 * key-value pairs. The two lookup functions read that shared dictionary, one from key to code and
 * one from code back to key, so the initializer has to run before either of them. The static
 * properties and private fields repeat the same pairs, but the lookups depend only on the
 * dictionary, so changing a property or field alone does not change what they return.
 */
using System.Collections.Generic;

namespace ns_gartaria
{
    /// <summary>
    /// Instances carry only the private fields below. The three functions are static and work on
    /// the shared dictionary, so calling them needs no instance.
    /// </summary>
    internal class cls_modul_kombinationen
    {

        #region Konstante

        /// <summary>
        /// Each property is expression-bodied and returns a string literal equal to its own name.
        /// With no setter it cannot be reassigned, and the same text reappears as a dictionary
        /// value in p_f_lizenzcodes_initialisieren.
        /// </summary>
        internal static string KKUS => "KKUS";
        internal static string AGBI => "AGBI";
        internal static string SOHG => "SOHG";
        internal static string LOGG => "LOGG";
        internal static string UXIS => "UXIS";
        internal static string HBST => "HBST";
        internal static string OJKN => "OJKN";
        internal static string AVRR => "AVRR";
        internal static string GNKR => "GNKR";
        internal static string ABDE => "ABDE";
        internal static string OURT => "OURT";
        internal static string INGR => "INGR";
        internal static string LINB => "LINB";
        internal static string VAGT => "VAGT";
        internal static string NAGR => "NAGR";
        internal static string VVGT => "VVGT";
        internal static string PMNZ => "PMNZ";
        internal static string PLMJ => "PLMJ";
        internal static string HNSF => "HNSF";
        internal static string OBRS => "OBRS";
        internal static string FARB => "FARB";
        internal static string WCVC => "WCVC";
        internal static string ONSZ => "ONSZ";
        internal static string UJNI => "UJNI";
        internal static string VXYZ => "VXYZ";
        internal static string SGKI => "SGKI";
        internal static string ANID => "ANID";
        internal static string UNBS => "UNBS";
        internal static string TENO => "TENO";
        internal static string WWNN => "WWNN";
        internal static string NZVR => "NZVR";
        internal static string OAMZ => "OAMZ";
        internal static string NBDS => "NBDS";
        internal static string PSNO => "PSNO";
        internal static string NORV => "NORV";
        internal static string ISMS => "ISMS";
        internal static string VNMT => "VNMT";
        internal static string DGJL => "DGJL";
        internal static string SGLK => "SGLK";
        internal static string EZIP => "EZIP";
        internal static string XBMI => "XBMI";
        internal static string WSDO => "WSDO";
        internal static string OSNT => "OSNT";
        internal static string ISNZ => "ISNZ";
        internal static string TSBN => "TSBN";
        internal static string OMSK => "OMSK";
        internal static string XNCH => "XNCH";
        internal static string DJGK => "DJGK";
        internal static string EOZO => "EOZO";
        internal static string PIZT => "PIZT";
        internal static string POWM => "POWM";
        internal static string SDBI => "SDBI";
        internal static string FVVN => "FVVN";
        internal static string SLHG => "SLHG";
        internal static string EORO => "EORO";
        internal static string RGND => "RGND";
        internal static string ISFZ => "ISFZ";
        internal static string NVRT => "NVRT";
        internal static string IUJG => "IUJG";
        internal static string UHNB => "UHNB";
        internal static string ONVD => "ONVD";
        internal static string DHRE => "DHRE";
        internal static string IZHG => "IZHG";
        internal static string DRGB => "DRGB";
        internal static string TJFD => "TJFD";
        internal static string DGRE => "DGRE";
        internal static string GNFE => "GNFE";
        internal static string OJKH => "OJKH";
        internal static string TGFV => "TGFV";
        internal static string GHGH => "GHGH";
        internal static string INFR => "INFR";
        internal static string ESDF => "ESDF";
        internal static string CFRS => "CFRS";
        internal static string OJGR => "OJGR";
        internal static string OJRV => "OJRV";
        internal static string JSIN => "JSIN";
        internal static string BFER => "BFER";
        internal static string JKDH => "JKDH";
        internal static string OSNE => "OSNE";
        internal static string ISMN => "ISMN";
        internal static string BFGU => "BFGU";
        internal static string DFJH => "DFJH";
        internal static string USBZ => "USBZ";
        internal static string KSAI => "KSAI";
        internal static string IDHZ => "IDHZ";
        internal static string WGSD => "WGSD";
        internal static string KLHD => "KLHD";
        internal static string UIJK => "UIJK";
        internal static string TZGH => "TZGH";
        internal static string RTVB => "RTVB";
        internal static string WEXC => "WEXC";
        internal static string OIKJ => "OIKJ";
        internal static string TGNJ => "TGNJ";
        internal static string INSR => "INSR";
        internal static string EDGD => "EDGD";
        internal static string TGBJ => "TGBJ";
        internal static string RFGD => "RFGD";
        internal static string SIKM => "SIKM";
        internal static string OKNG => "OKNG";
        internal static string KJHH => "KJHH";
        internal static string OSNU => "OSNU";
        internal static string AHSZ => "AHSZ";
        internal static string LAUI => "LAUI";
        internal static string OIUG => "OIUG";
        internal static string ONFR => "ONFR";
        internal static string ZUJG => "ZUJG";
        internal static string OKMH => "OKMH";
        internal static string INSZ => "INSZ";
        internal static string UINM => "UINM";
        internal static string ZUHJ => "ZUHJ";
        internal static string TZBN => "TZBN";
        internal static string RTFG => "RTFG";
        internal static string WESD => "WESD";
        internal static string RFVG => "RFVG";
        internal static string NMSH => "NMSH";
        internal static string ATDH => "ATDH";
        internal static string ZUNM => "ZUNM";
        internal static string ERCV => "ERCV";
        internal static string ERDF => "ERDF";
        internal static string QWYX => "QWYX";
        internal static string QWAS => "QWAS";
        /// <summary>
        /// The only five-letter value in the set; every other value is four letters long.
        /// </summary>
        internal static string KTGRV => "KTGRV";

        #endregion

        #region Variablen

        #region Konstante

        /// <summary>
        /// Each field is set from the matching static property when an instance is constructed.
        /// Each field name equals the dictionary key that is paired with the same value, in the
        /// same order as the Add calls below. For example, XA holds AGBI, and the dictionary maps
        /// "XA" to "AGBI".
        /// </summary>
        private string X = KKUS;
        private string XA = AGBI;
        private string XB = SOHG;
        private string XC = LOGG;
        private string XD = UXIS;
        private string XE = HBST;
        private string XF = OJKN;
        private string XG = AVRR;
        private string XAB = GNKR;
        private string XBC = ABDE;
        private string XCD = OURT;
        private string XDE = INGR;
        private string XEF = LINB;
        private string XFG = VAGT;
        private string XAC = NAGR;
        private string XBD = VVGT;
        private string XCE = PMNZ;
        private string XDF = PLMJ;
        private string XEG = HNSF;
        private string XAD = OBRS;
        private string XBE = FARB;
        private string XCF = WCVC;
        private string XDG = ONSZ;
        private string XAE = UJNI;
        private string XBF = VXYZ;
        private string XCG = SGKI;
        private string XAF = ANID;
        private string XBG = UNBS;
        private string XAG = TENO;
        private string XABC = WWNN;
        private string XBCD = NZVR;
        private string XCDE = OAMZ;
        private string XDEF = NBDS;
        private string XEFG = PSNO;
        private string XACD = NORV;
        private string XADE = ISMS;
        private string XAEF = VNMT;
        private string XAFG = DGJL;
        private string XABD = SGLK;
        private string XABE = EZIP;
        private string XABF = XBMI;
        private string XABG = WSDO;
        private string XBDE = OSNT;
        private string XBEF = ISNZ;
        private string XBFG = TSBN;
        private string XCEF = OMSK;
        private string XCFG = XNCH;
        private string XDFG = DJGK;
        private string XACE = EOZO;
        private string XADF = PIZT;
        private string XAEG = POWM;
        private string XBCE = SDBI;
        private string XBCF = FVVN;
        private string XBCG = SLHG;
        private string XCDF = EORO;
        private string XCDG = RGND;
        private string XDEG = ISFZ;
        private string XACF = NVRT;
        private string XACG = IUJG;
        private string XADG = UHNB;
        private string XABCD = ONVD;
        private string XBCDE = DHRE;
        private string XCDEF = IZHG;
        private string XDEFG = DRGB;
        private string XACDE = TJFD;
        private string XADEF = DGRE;
        private string XAEFG = GNFE;
        private string XABDE = OJKH;
        private string XABEF = TGFV;
        private string XABFG = GHGH;
        private string XABCE = INFR;
        private string XABCF = ESDF;
        private string XABCG = CFRS;
        private string XBDEF = OJGR;
        private string XBEFG = OJRV;
        private string XCEFG = JSIN;
        private string XBCEF = BFER;
        private string XBCFG = JKDH;
        private string XCDFG = OSNE;
        private string XBCDF = ISMN;
        private string XBCDG = BFGU;
        private string XCDEG = DFJH;
        private string XACEF = USBZ;
        private string XACFG = KSAI;
        private string XADFG = IDHZ;
        private string XACDF = WGSD;
        private string XACDG = KLHD;
        private string XADEG = UIJK;
        private string XABDF = TZGH;
        private string XABDG = RTVB;
        private string XABEG = WEXC;
        private string XACEG = OIKJ;
        private string XABCDE = TGNJ;
        private string XBCDEF = INSR;
        private string XCDEFG = EDGD;
        private string XACDEF = TGBJ;
        private string XADEFG = RFGD;
        private string XABDEF = SIKM;
        private string XABEFG = OKNG;
        private string XABCEF = KJHH;
        private string XABCFG = OSNU;
        private string XABCDF = AHSZ;
        private string XABCDG = LAUI;
        private string XBDEFG = OIUG;
        private string XBCEFG = ONFR;
        private string XBCDFG = ZUJG;
        private string XBCDEG = OKMH;
        private string XACEFG = INSZ;
        private string XACDFG = UINM;
        private string XACDEG = ZUHJ;
        private string XABDFG = TZBN;
        private string XABDEG = RTFG;
        private string XABCEG = WESD;
        private string XABCDEF = RFVG;
        private string XBCDEFG = NMSH;
        private string XACDEFG = ATDH;
        private string XABDEFG = ZUNM;
        private string XABCEFG = ERCV;
        private string XABCDFG = ERDF;
        private string XABCDEG = QWYX;
        private string XABCDEFG = QWAS;
        /// <summary>
        /// Unlike the earlier names, the letters after the leading X are not in alphabetical order
        /// here, and B and F each appear twice. The dictionary uses this exact spelling as its key.
        /// </summary>
        private string XGEABFFB = KTGRV;
        #endregion

        #endregion

        #region Konstruktoren - Destruktoren

        /// <summary>
        /// The body is empty because the field initializers above have already run by the time it
        /// executes.
        /// </summary>
        public cls_modul_kombinationen() { }

        #endregion

        #region nicht über die Klasse aufrufbare Methoden

        #region Funktionen

        /// <summary>
        /// Fills the shared code table. A new dictionary is assigned on every call, so calling it
        /// again replaces the earlier table instead of failing on duplicate keys. Lookups made
        /// before the first call read whatever p_dic_code_modul held at that point.
        /// </summary>
        internal static bool p_f_lizenzcodes_initialisieren()
        {
            cls_startwerte.p_v_default();

            bool l_erg = default;

            // The dictionary uses the default string comparer, so keys match only with exact case.
            // Assigning a new instance also means p_dic_code_modul no longer holds entries that
            // other code added to the previous one.
            cls_statics.p_eigenschaften.p_dic_code_modul = new Dictionary<string, string>();

            // Dictionary.Add throws ArgumentException for a key that is already present, so every
            // new entry needs a key distinct from all the others. Keys and values are written here
            // as literals rather than read from the properties above, so an edit must be made here
            // for the lookups to see it.
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "X", value: "KKUS");
            // From here on, keys are grouped by length: two characters, then three, four, five,
            // six and seven, then the two eight-character keys. Within each key, the letters after
            // X run in alphabetical order, except in the final key.
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XA", value: "AGBI");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XB", value: "SOHG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XC", value: "LOGG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XD", value: "UXIS");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XE", value: "HBST");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XF", value: "OJKN");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XG", value: "AVRR");
            // Three-character keys: each is X plus two distinct letters from A to G, and every
            // such pair appears exactly once.
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAB", value: "GNKR");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBC", value: "ABDE");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCD", value: "OURT");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XDE", value: "INGR");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XEF", value: "LINB");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XFG", value: "VAGT");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAC", value: "NAGR");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBD", value: "VVGT");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCE", value: "PMNZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XDF", value: "PLMJ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XEG", value: "HNSF");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAD", value: "OBRS");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBE", value: "FARB");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCF", value: "WCVC");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XDG", value: "ONSZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAE", value: "UJNI");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBF", value: "VXYZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCG", value: "SGKI");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAF", value: "ANID");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBG", value: "UNBS");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAG", value: "TENO");
            // Four-character keys, X plus three letters. Unlike the previous group, not every
            // three-letter choice from A to G is present, so a lookup for a missing one returns an
            // empty string.
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABC", value: "WWNN");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCD", value: "NZVR");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCDE", value: "OAMZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XDEF", value: "NBDS");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XEFG", value: "PSNO");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACD", value: "NORV");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XADE", value: "ISMS");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAEF", value: "VNMT");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAFG", value: "DGJL");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABD", value: "SGLK");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABE", value: "EZIP");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABF", value: "XBMI");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABG", value: "WSDO");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBDE", value: "OSNT");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBEF", value: "ISNZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBFG", value: "TSBN");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCEF", value: "OMSK");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCFG", value: "XNCH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XDFG", value: "DJGK");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACE", value: "EOZO");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XADF", value: "PIZT");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAEG", value: "POWM");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCE", value: "SDBI");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCF", value: "FVVN");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCG", value: "SLHG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCDF", value: "EORO");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCDG", value: "RGND");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XDEG", value: "ISFZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACF", value: "NVRT");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACG", value: "IUJG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XADG", value: "UHNB");
            // Five-character keys, X plus four letters. As in the four-character group, not every
            // possible choice of letters is present.
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCD", value: "ONVD");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCDE", value: "DHRE");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCDEF", value: "IZHG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XDEFG", value: "DRGB");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACDE", value: "TJFD");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XADEF", value: "DGRE");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XAEFG", value: "GNFE");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABDE", value: "OJKH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABEF", value: "TGFV");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABFG", value: "GHGH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCE", value: "INFR");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCF", value: "ESDF");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCG", value: "CFRS");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBDEF", value: "OJGR");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBEFG", value: "OJRV");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCEFG", value: "JSIN");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCEF", value: "BFER");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCFG", value: "JKDH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCDFG", value: "OSNE");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCDF", value: "ISMN");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCDG", value: "BFGU");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCDEG", value: "DFJH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACEF", value: "USBZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACFG", value: "KSAI");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XADFG", value: "IDHZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACDF", value: "WGSD");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACDG", value: "KLHD");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XADEG", value: "UIJK");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABDF", value: "TZGH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABDG", value: "RTVB");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABEG", value: "WEXC");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACEG", value: "OIKJ");
            // Six-character keys, X plus five letters. A longer key never falls back to a shorter
            // one; each key is looked up only exactly as written.
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCDE", value: "TGNJ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCDEF", value: "INSR");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XCDEFG", value: "EDGD");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACDEF", value: "TGBJ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XADEFG", value: "RFGD");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABDEF", value: "SIKM");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABEFG", value: "OKNG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCEF", value: "KJHH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCFG", value: "OSNU");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCDF", value: "AHSZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCDG", value: "LAUI");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBDEFG", value: "OIUG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCEFG", value: "ONFR");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCDFG", value: "ZUJG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCDEG", value: "OKMH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACEFG", value: "INSZ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACDFG", value: "UINM");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACDEG", value: "ZUHJ");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABDFG", value: "TZBN");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABDEG", value: "RTFG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCEG", value: "WESD");
            // Seven-character keys: each of these seven leaves out a different one of the letters
            // A to G.
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCDEF", value: "RFVG");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XBCDEFG", value: "NMSH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XACDEFG", value: "ATDH");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABDEFG", value: "ZUNM");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCEFG", value: "ERCV");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCDFG", value: "ERDF");
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCDEG", value: "QWYX");
            // The key containing all seven letters A to G.
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XABCDEFG", value: "QWAS");
            // The last entry, which has the only five-letter value. Its key is eight characters
            // like the one above, but because letters repeat, no key built from A-to-G letters in
            // order can equal it.
            cls_statics.p_eigenschaften.p_dic_code_modul.Add(key: "XGEABFFB", value: "KTGRV");

            return l_erg;
        }
        #endregion
        #endregion

        #region über die Klasse aufrufbare Methoden

        #region Funktionen

        /// <summary>
        /// Returns the value stored for the given key, or an empty string when the lookup fails.
        /// The indexer throws KeyNotFoundException for an absent key and ArgumentNullException for
        /// a null one, and reading a null dictionary throws NullReferenceException; the empty catch
        /// swallows all of them. With the table filled, "XA" gives "AGBI", while "xa" gives ""
        /// because the comparer is case-sensitive.
        /// </summary>
        internal static string p_f_finde_code_zu_modulkombination(string l_modulkombination)
        {
            cls_startwerte.p_v_default();
            string l_code = default;

            // Set before the try, so that this empty string is returned when the indexer throws
            // and the assignment below never happens. No value in the table is empty, so callers
            // can read an empty result as not found.
            l_code = string.Empty;

            try
            {
                l_code = cls_statics.p_eigenschaften.p_dic_code_modul[l_modulkombination];
            }
            catch { }

            // Either the stored code or the empty string set above. Among the values added in
            // p_f_lizenzcodes_initialisieren, none is null.
            return l_code;
        }
        /// <summary>
        /// The argument is compared with the values, and the key of the matching entry is returned.
        /// The scan over the dictionary is linear, so each call takes time in proportion to the
        /// number of entries. For example, "AGBI" returns "XA", and an unknown code returns "".
        /// There is no try here, so a null dictionary throws NullReferenceException to the caller.
        /// </summary>
        internal static string p_f_finde_modulkombination_zu_code(string l_modulkombination)
        {
            cls_startwerte.p_v_default();
            string l_code = default;

            l_code = string.Empty;

            // Dictionary enumeration order is not specified, so if two keys ever shared a value,
            // which key comes back would not be fixed.
            foreach (KeyValuePair<string, string> l_eintrag in cls_statics.p_eigenschaften.p_dic_code_modul)
            {
                // Plain string inequality, ordinal and case-sensitive. A null argument matches
                // none of the non-null values, so the loop runs to the end and an empty string is
                // returned.
                if (l_eintrag.Value != l_modulkombination) continue;

                l_code = l_eintrag.Key;

                break;
            }

            // The matching key, or the empty string when no value equal to the argument was found.
            return l_code;
        }
        #endregion
        #endregion
    }
}
