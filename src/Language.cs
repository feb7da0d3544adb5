/*
 * Loads the user-interface texts from XML files in a lan folder next to the program and exposes
 * them as bindable string properties for the main window. The Language constructor creates a
 * LanguageSet preset with German texts. It then scans the folder to build the language combo box
 * and three parallel lists (file path, display label, code), and finally makes the set the
 * window's DataContext. When a language is chosen, Read_Language_File loads the file at the same
 * index, copies each element's text into the matching property, rewrites tooltip markers as HTML,
 * and calls the window's UpdateLanguageDynamics. The combo box index and the three lists must stay
 * aligned, because Read_Language_File indexes them all with one value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Controls;
using System.IO;
using System.ComponentModel;
using System.Threading;

namespace KWL_45_BEU
{
    /// <summary>
    /// Keeps the language file list and the LanguageSet bound to the window. It calls back into the
    /// window to fill the combo box, write debug output, read the parameter ID and trigger the
    /// final refresh.
    /// </summary>
    class Language
    {
        /// <summary>
        /// Window that receives every callback. The constructor dereferences it, directly and
        /// through Language_Init, so it must not be null.
        /// </summary>
        MainWindow HWND;
        /// <summary>
        /// One text store for the window's whole life. Read_Language_File overwrites its properties
        /// in place rather than creating a new set, so bindings made against it once keep working
        /// after each language switch.
        /// </summary>
        internal LanguageSet _LanguageSet;

        /// <summary>
        /// Full path of the language folder, built in Language_Init. It stays empty if that method
        /// fails before the assignment.
        /// </summary>
        string Sprachdatei_Verzeichnis = string.Empty;
        /// <summary>
        /// Paths of the language files, in the order EnumerateFiles returned them. Entry i is the
        /// file loaded when combo box entry i is chosen. The list is filled in full before the
        /// per-file loop in Language_Init runs.
        /// </summary>
        List<string> Sprache_Dateien = new List<string>();
        /// <summary>
        /// Display label per file, e.g. "DE Deutsch". It is used only in the log line written after
        /// a language loads.
        /// </summary>
        List<string> Sprache_Bezeichnung = new List<string>();
        /// <summary>
        /// The part of each file name before the first hyphen, e.g. "de" from "de-DE German.xml".
        /// It is used only in the same log line.
        /// </summary>
        List<string> Sprache_Code = new List<string>();

        /// <summary>
        /// The order is required. The LanguageSet must exist before Language_Init, which writes its
        /// Zulufteinstellungen properties, and DataContext is set last, so the window binds to a
        /// set that already holds the chosen V2 or V3 defaults. No language file is read here; the
        /// window shows the built-in German texts until Read_Language_File is called.
        /// </summary>
        public Language(MainWindow hwnd)
        {
            HWND = hwnd;

            _LanguageSet = new LanguageSet();

            Language_Init();

            // From this point every binding on the window reads from this LanguageSet.
            // Notifications raised earlier inside Language_Init happened before the window was
            // bound to the set.
            HWND.DataContext = _LanguageSet;
        }

        /// <summary>
        /// Runs once, from the constructor. It scans the folder, builds one combo box item per XML
        /// file, fills the label and code lists in step, and then picks the V2 or V3 supply-air
        /// texts. An exception ends the scan early and the combo box is then not filled at all.
        /// Examples are a missing lan folder (DirectoryNotFoundException from EnumerateFiles) or a
        /// file name without a hyphen.
        /// </summary>
        void Language_Init()
        {
            try
            {
                // "lan" is appended directly with no separator inserted, so the result is a usable
                // folder path only when BaseDirectory already ends with one.
                Sprachdatei_Verzeichnis = System.AppDomain.CurrentDomain.BaseDirectory + "lan";

                //Sprachdateien einlesen
                Sprache_Dateien = Directory.EnumerateFiles(Sprachdatei_Verzeichnis).Where(Datei => Datei.EndsWith("xml")).ToList();

                // EnumerateFiles with one argument looks only at the top folder, so subfolders of
                // lan are ignored. The filter accepts any name ending in "xml", with no dot
                // required. If nothing matches, the else branch only logs: the combo box is left
                // untouched, the label and code lists stay empty, and Read_Language_File then
                // fails for every index.
                if (Sprache_Dateien!=null && Sprache_Dateien.Count > 0)
                {
                    // Separators for the three splits: the backslash to isolate the file name from
                    // the path, the hyphen between code and label, and the space inside the label.
                    char[] PfadZeichen = { '\\' };
                    char[] DateiZeichen = { '-' };
                    char[] LeerZeichen = { ' ' };

                    // Items are collected here and passed to the window in one call after the
                    // loop. An exception in the loop therefore leaves the combo box as it was,
                    // instead of half filled.
                    List<ComboBoxItem> boxItem = new List<ComboBoxItem>();

                    // Read_Language_File later indexes Sprache_Dateien with the combo box index.
                    // The two line up because Sprache_Dateien holds only the files that pass the
                    // xml test below. Files are taken in the order EnumerateFiles returns them.
                    foreach (string Datei in Sprache_Dateien)
                    {
                        if (Datei.EndsWith("xml"))
                        {
                            // Example: "C:\App\lan\de-DE German.xml" gives the last path piece
                            // "de-DE German.xml", then "de-DE German", then ["de", "DE German"].
                            // Replace removes every ".xml" in the name, not only the ending. A
                            // name with more hyphens yields more pieces, of which only the first
                            // two are used. A name with no hyphen yields one piece, so
                            // InhaltDatei[1] throws IndexOutOfRangeException and the whole scan
                            // stops.
                            string[] InhaltDatei = Datei.Split(PfadZeichen).Last().Replace(".xml", "").Split(DateiZeichen);
                            // One item is created per accepted file, so the item's position in the
                            // combo box equals that file's position in Sprache_Dateien.
                            ComboBoxItem CB = new ComboBoxItem();

                            // The label after the hyphen must match a case exactly, including case
                            // and the single space. A known English label maps to the native name
                            // both for the log label and for the combo box text, e.g. "DE German"
                            // gives "DE Deutsch" and "Deutsch", and "RU Russian" gives "RU
                            // Русский" and "Русский".
                            switch (InhaltDatei[1])
                            {
                                case "DE German": Sprache_Bezeichnung.Add("DE Deutsch"); CB.Content = "Deutsch"; break;
                                case "FR French": Sprache_Bezeichnung.Add("FR Française"); CB.Content = "Française"; break;
                                case "HR Croatian": Sprache_Bezeichnung.Add("HR Hrvatski"); CB.Content = "Hrvatski"; break;
                                case "HU Hungarian": Sprache_Bezeichnung.Add("HU Magyar"); CB.Content = "Magyar"; break;
                                case "IT Italian": Sprache_Bezeichnung.Add("IT Italiano"); CB.Content = "Italiano"; break;
                                case "PL Polish": Sprache_Bezeichnung.Add("PL Polski"); CB.Content = "Polski"; break;
                                case "RU Russian": Sprache_Bezeichnung.Add("RU Русский"); CB.Content = "Русский"; break;
                                case "SK Slovak": Sprache_Bezeichnung.Add("SK Slovenský"); CB.Content = "Slovenský"; break;
                                case "SL Slovenian": Sprache_Bezeichnung.Add("SL Slovenščina"); CB.Content = "Slovenščina"; break;
                                case "CZ Czech": Sprache_Bezeichnung.Add("CZ Čeština"); CB.Content = "Čeština"; break;
                                // An unknown label is kept as written for the log. For the combo
                                // box, a label of exactly two space-separated words shows only the
                                // second word, e.g. "NL Dutch" shows "Dutch". One word, or three
                                // or more, shows the whole label, e.g. "Dutch" or "NL Dutch
                                // Flemish".
                                default:
                                    Sprache_Bezeichnung.Add(InhaltDatei[1]);
                                    if (InhaltDatei[1].Split(LeerZeichen).Length == 2)
                                        CB.Content = InhaltDatei[1].Split(LeerZeichen)[1];
                                    else
                                        CB.Content = InhaltDatei[1];
                                    break;
                            }
                            // Sprache_Code, Sprache_Bezeichnung and boxItem each grow by one per
                            // file in the same pass, so index i names the same language in all
                            // three.
                            Sprache_Code.Add(InhaltDatei[0]);
                            boxItem.Add(CB);
                        }
                    }
                    // Hands the finished items to the window in one call. Once the combo box holds
                    // them, its selected index is meant to be passed straight to
                    // Read_Language_File.
                    HWND.Sprachauswahl_Box_Update(boxItem);

                    // No file has been read yet, so the V2 and V3 properties still hold their
                    // built-in defaults; this only chooses which default set is displayed. Here an
                    // ID of 3 selects V3 and every other value selects V2. Read_Language_File
                    // tests for 2 instead, so an ID that is neither 2 nor 3 shows the V2 texts at
                    // start and the V3 texts once a language is loaded.
                    if (HWND.get_ParamID() == 3)
                    {
                        _LanguageSet.Zulufteinstellungen_Text = _LanguageSet.Zulufteinstellungen_Text_V3;
                        _LanguageSet.Zulufteinstellungen_Zuluft_Text = _LanguageSet.Zulufteinstellungen_Zuluft_Text_V3;
                        _LanguageSet.Zulufteinstellungen_Alle_Text = _LanguageSet.Zulufteinstellungen_Alle_Text_V3;
                    }
                    else
                    {
                        _LanguageSet.Zulufteinstellungen_Text = _LanguageSet.Zulufteinstellungen_Text_V2;
                        _LanguageSet.Zulufteinstellungen_Zuluft_Text = _LanguageSet.Zulufteinstellungen_Zuluft_Text_V2;
                        _LanguageSet.Zulufteinstellungen_Alle_Text = _LanguageSet.Zulufteinstellungen_Alle_Text_V2;
                    }
                }
                else
                    HWND.DebugOutput("Fehler beim Einlesen der Sprachdateien");
            }
            catch (Exception ex)
            {
                // Logs a fixed German message and the top-level exception message, then follows
                // InnerException so each nested cause gets its own line, outermost first. Nothing
                // is rethrown, so the constructor still finishes and sets DataContext.
                HWND.DebugOutput("Fehler beim Einlesen der Sprachdateien");
                HWND.DebugOutput(ex.Message);
                // ex is reassigned on each pass. After the loop it refers to the innermost
                // exception, and every message along the chain has been logged once.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                    HWND.DebugOutput(ex.Message);
                }
            }
        }

        /// <summary>
        /// Loads the file at index, which must be the combo box position matching Sprache_Dateien,
        /// and copies its texts into _LanguageSet one property at a time. The root element must be
        /// named Language and every child read below must exist. A missing child makes the indexer
        /// return null and .InnerText throw NullReferenceException. The catch then logs it:
        /// properties already assigned keep the new language, the rest keep their old texts, and
        /// UpdateLanguageDynamics is not called.
        /// </summary>
        public void Read_Language_File(int index)
        {
            try
            {
                // A negative index, or one at or past the list end, throws
                // ArgumentOutOfRangeException here. The catch below logs it, and no property
                // changes.
                string XMLDatei = Sprache_Dateien[index];

                XmlDocument XMLDokument = new XmlDocument();
                // With no resolver, Load does not fetch external resources the file refers to,
                // such as a DTD; only the file itself is read.
                XMLDokument.XmlResolver = null;
                // A missing file or malformed XML throws here, before any property is touched, so
                // the displayed language stays as it was.
                XMLDokument.Load(XMLDatei);

                // XPath "Language" evaluated on the document selects the root element only when it
                // has exactly that name. Otherwise the list is empty, Item(0) returns null, and
                // the first Element[...] access below throws.
                XmlNode Element = XMLDokument.SelectNodes("Language").Item(0);

                // Element["name"] returns the first direct child with that exact, case-sensitive
                // name. InnerText joins all text beneath it, so any markup nested inside an entry
                // is flattened to plain text.
                _LanguageSet.WindowTitle_Text = Element["WindowTitle"].InnerText;

                // Every setter from here to ParameterIDFalsch raises PropertyChanged with a null
                // name, which WPF treats as a change of all properties. Each assignment therefore
                // makes the window reread every binding on this set.
                _LanguageSet.Bt_Beenden_Text = Element["Bt_Beenden"].InnerText;
                _LanguageSet.Bt_Werkseinstellung_Text = Element["Bt_Werkseinstellung"].InnerText;
                // Only this entry in the first block converts a backslash followed by n into
                // Environment.NewLine. For example, the file text Zeile 1\nZeile 2 shows as two
                // lines. The other entries up to the tooltips keep such pairs as literal
                // characters.
                _LanguageSet.TooltipBox_Text = Element["TooltipBox"].InnerText.Replace("\\n", Environment.NewLine);

                // Filter-change interval labels. The file's element names drop the _Text ending
                // the property names carry, e.g. element Filterwechsel_3 fills
                // Filterwechsel_3_Text.
                _LanguageSet.Filterwechsel_Text = Element["Filterwechsel"].InnerText;
                _LanguageSet.Filterwechsel_3_Text = Element["Filterwechsel_3"].InnerText;
                _LanguageSet.Filterwechsel_6_Text = Element["Filterwechsel_6"].InnerText;
                _LanguageSet.Filterwechsel_9_Text = Element["Filterwechsel_9"].InnerText;
                _LanguageSet.Filterwechsel_12_Text = Element["Filterwechsel_12"].InnerText;

                // Labels for the supply-to-exhaust device ratios. The digit suffix names the
                // ratio, e.g. _23 is 2:3 and _35 is 3:5, matching the defaults in LanguageSet.
                _LanguageSet.Aufteilungsverhaeltnis_Text = Element["Aufteilungsverhaeltnis"].InnerText;
                _LanguageSet.Aufteilungsverhaeltnis_11_Text = Element["Aufteilungsverhaeltnis_11"].InnerText;
                _LanguageSet.Aufteilungsverhaeltnis_12_Text = Element["Aufteilungsverhaeltnis_12"].InnerText;
                _LanguageSet.Aufteilungsverhaeltnis_23_Text = Element["Aufteilungsverhaeltnis_23"].InnerText;
                _LanguageSet.Aufteilungsverhaeltnis_34_Text = Element["Aufteilungsverhaeltnis_34"].InnerText;
                _LanguageSet.Aufteilungsverhaeltnis_35_Text = Element["Aufteilungsverhaeltnis_35"].InnerText;

                // Minimum fan stage labels. LS0_aktiv and LS0_nicht_aktiv come from separate
                // elements, so a file must provide both.
                _LanguageSet.Mindestluefterstufe_Text = Element["Mindestluefterstufe"].InnerText;
                _LanguageSet.Mindestluefterstufe_LS0_aktiv_Text = Element["Mindestluefterstufe_LS0_aktiv"].InnerText;
                _LanguageSet.Mindestluefterstufe_LS0_nicht_aktiv_Text = Element["Mindestluefterstufe_LS0_nicht_aktiv"].InnerText;

                // The file's unsuffixed Zulufteinstellungen elements fill the _V3 properties, and
                // the elements ending in _V2 fill the _V2 properties. The displayed
                // Zulufteinstellungen properties are never read from the file directly; they are
                // copied from one of these sets just below.
                _LanguageSet.Zulufteinstellungen_Text_V3 = Element["Zulufteinstellungen"].InnerText;
                _LanguageSet.Zulufteinstellungen_Zuluft_Text_V3 = Element["Zulufteinstellungen_Zuluft"].InnerText;
                _LanguageSet.Zulufteinstellungen_Alle_Text_V3 = Element["Zulufteinstellungen_Alle"].InnerText;

                _LanguageSet.Zulufteinstellungen_Text_V2 = Element["Zulufteinstellungen_V2"].InnerText;
                _LanguageSet.Zulufteinstellungen_Zuluft_Text_V2 = Element["Zulufteinstellungen_Zuluft_V2"].InnerText;
                _LanguageSet.Zulufteinstellungen_Alle_Text_V2 = Element["Zulufteinstellungen_Alle_V2"].InnerText;

                // An ID of 2 shows the V2 texts, and any other value, not only 3, shows V3. The
                // copy must stay after both sets are read. Placed earlier, it would copy the
                // previous language's texts into the display.
                if (HWND.get_ParamID() == 2)
                {
                    _LanguageSet.Zulufteinstellungen_Text = _LanguageSet.Zulufteinstellungen_Text_V2;
                    _LanguageSet.Zulufteinstellungen_Zuluft_Text = _LanguageSet.Zulufteinstellungen_Zuluft_Text_V2;
                    _LanguageSet.Zulufteinstellungen_Alle_Text = _LanguageSet.Zulufteinstellungen_Alle_Text_V2;
                }
                else
                {
                    _LanguageSet.Zulufteinstellungen_Text = _LanguageSet.Zulufteinstellungen_Text_V3;
                    _LanguageSet.Zulufteinstellungen_Zuluft_Text = _LanguageSet.Zulufteinstellungen_Zuluft_Text_V3;
                    _LanguageSet.Zulufteinstellungen_Alle_Text = _LanguageSet.Zulufteinstellungen_Alle_Text_V3;
                }

                // Labels for the external contact functions and their fan stage choices. The
                // Querluft property is read from the element named
                // Funktion_Externer_Kontakt_Querluf, so a language file must use exactly that name
                // or the load stops here.
                _LanguageSet.Funktion_Externer_Kontakt_Text = Element["Funktion_Externer_Kontakt"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_Querluft_Text = Element["Funktion_Externer_Kontakt_Querluf"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_Zuluft_Text = Element["Funktion_Externer_Kontakt_Zuluft"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_Abluft_Text = Element["Funktion_Externer_Kontakt_Abluft"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_LS_Text = Element["Funktion_Externer_Kontakt_LS"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_LS_ben_Text = Element["Funktion_Externer_Kontakt_LS_ben"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_LS_1_Text = Element["Funktion_Externer_Kontakt_LS_1"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_LS_2_Text = Element["Funktion_Externer_Kontakt_LS_2"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_LS_3_Text = Element["Funktion_Externer_Kontakt_LS_3"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_LS_4_Text = Element["Funktion_Externer_Kontakt_LS_4"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_LS_5_Text = Element["Funktion_Externer_Kontakt_LS_5"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_LS0_Text = Element["Funktion_Externer_Kontakt_LS0"].InnerText;
                _LanguageSet.Funktion_Externer_Kontakt_LS5_Text = Element["Funktion_Externer_Kontakt_LS5"].InnerText;

                // Operating mode labels and the sleep and party timer labels. The two Einheit
                // entries hold unit labels, "Min." in the defaults.
                _LanguageSet.Funktion_Bedienteil_Text = Element["Funktion_Bedienteil"].InnerText;
                _LanguageSet.Funktion_Bedienteil_Aktiv_Text = Element["Funktion_Bedienteil_Aktiv"].InnerText;
                _LanguageSet.Funktion_Bedienteil_WRG_Text = Element["Funktion_Bedienteil_WRG"].InnerText;
                _LanguageSet.Funktion_Bedienteil_Querluft_Text = Element["Funktion_Bedienteil_Querluft"].InnerText;
                _LanguageSet.Funktion_Bedienteil_Zuluft_Text = Element["Funktion_Bedienteil_Zuluft"].InnerText;
                _LanguageSet.Funktion_Bedienteil_Abluft_Text = Element["Funktion_Bedienteil_Abluft"].InnerText;
                _LanguageSet.Funktion_SchlummerParty_Text = Element["Funktion_SchlummerParty"].InnerText;
                _LanguageSet.Funktion_Schlummer_Text = Element["Funktion_Schlummer"].InnerText;
                _LanguageSet.Funktion_Partymodus_Text = Element["Funktion_Partymodus"].InnerText;
                _LanguageSet.Dauer_Schlummerfunktion_Text = Element["Dauer_Schlummerfunktion"].InnerText;
                _LanguageSet.Dauer_Partymodus_Text = Element["Dauer_Partymodus"].InnerText;
                _LanguageSet.Schlummerfunktion_Einheit_Text = Element["Schlummerfunktion_Einheit"].InnerText;
                _LanguageSet.Partymodus_Einheit_Text = Element["Partymodus_Einheit"].InnerText;

                // Operating hours button and total label, taken as plain text.
                _LanguageSet.Bt_Betriebsstunden_Text = Element["Bt_Betriebsstunden"].InnerText;
                _LanguageSet.Gesamt_Betriebsstunden_Text = Element["Gesamt_Betriebsstunden"].InnerText;

                // LED brightness steps 1 to 5 are read as text like every other label, so a file
                // decides what each step shows. LED_Dauerleuchten fills LED_Dauerleuchten_Text.
                _LanguageSet.LED_Anzeige_Text = Element["LED_Anzeige"].InnerText;
                _LanguageSet.LED_Leuchtstaerke_Text = Element["LED_Leuchtstaerke"].InnerText;
                _LanguageSet.LED_Leuchtstaerke_1_Text = Element["LED_Leuchtstaerke_1"].InnerText;
                _LanguageSet.LED_Leuchtstaerke_2_Text = Element["LED_Leuchtstaerke_2"].InnerText;
                _LanguageSet.LED_Leuchtstaerke_3_Text = Element["LED_Leuchtstaerke_3"].InnerText;
                _LanguageSet.LED_Leuchtstaerke_4_Text = Element["LED_Leuchtstaerke_4"].InnerText;
                _LanguageSet.LED_Leuchtstaerke_5_Text = Element["LED_Leuchtstaerke_5"].InnerText;
                _LanguageSet.LED_Leuchtdauer_Text = Element["LED_Leuchtdauer"].InnerText;
                _LanguageSet.LED_Leuchtdauer_Einheit_Text = Element["LED_Leuchtdauer_Einheit"].InnerText;
                _LanguageSet.LED_Dauerleuchten_Text = Element["LED_Dauerleuchten"].InnerText;

                _LanguageSet.Notice_Label_Text = Element["Notice_Label"].InnerText;

                // Start-up and device-conflict dialog texts. They get no newline conversion, so a
                // backslash-n in these entries shows as the two characters.
                _LanguageSet.AppStartDialog1_Message_Text = Element["AppStartDialog1_Message"].InnerText;
                _LanguageSet.AppStartDialog2_Message_Text = Element["AppStartDialog2_Message"].InnerText;
                _LanguageSet.AppStartDialog_Caption_Confirm_Text = Element["AppStartDialog_Caption_Confirm"].InnerText;
                _LanguageSet.DeviceConflict_Dialog_Message = Element["DeviceConflict_Dialog_Message"].InnerText;
                _LanguageSet.DeviceConflict_Dialog_Title = Element["DeviceConflict_Dialog_Title"].InnerText;

                // Service login dialog texts, also taken as plain InnerText with no newline
                // conversion.
                _LanguageSet.Service_Login_Dialog_1 = Element["Service_Login_Dialog_1"].InnerText;
                _LanguageSet.Service_Login_Dialog_2 = Element["Service_Login_Dialog_2"].InnerText;
                _LanguageSet.Service_Login_Benutzername = Element["Service_Login_Benutzername"].InnerText;
                _LanguageSet.Service_Login_Passwort = Element["Service_Login_Passwort"].InnerText;
                _LanguageSet.Service_Login_OK = Element["Service_Login_OK"].InnerText;
                _LanguageSet.Service_Login_Abbrechen = Element["Service_Login_Abbrechen"].InnerText;
                _LanguageSet.Service_Login_Notice = Element["Service_Login_Notice"].InnerText;

                // Service screen labels for each fan stage and each ratio. The _11 to _35 suffixes
                // follow the same ratio naming as the Aufteilungsverhaeltnis labels.
                _LanguageSet.Service_GUI_Luefterstufen = Element["Service_GUI_Luefterstufen"].InnerText;
                _LanguageSet.Service_GUI_Luefterstufe_1 = Element["Service_GUI_Luefterstufe_1"].InnerText;
                _LanguageSet.Service_GUI_Luefterstufe_2 = Element["Service_GUI_Luefterstufe_2"].InnerText;
                _LanguageSet.Service_GUI_Luefterstufe_3 = Element["Service_GUI_Luefterstufe_3"].InnerText;
                _LanguageSet.Service_GUI_Luefterstufe_4 = Element["Service_GUI_Luefterstufe_4"].InnerText;
                _LanguageSet.Service_GUI_Luefterstufe_5 = Element["Service_GUI_Luefterstufe_5"].InnerText;
                _LanguageSet.Service_GUI_Zuluftgeraete = Element["Service_GUI_Zuluftgeraete"].InnerText;
                _LanguageSet.Service_GUI_Zuluftphase = Element["Service_GUI_Zuluftphase"].InnerText;
                _LanguageSet.Service_GUI_Abluftphase = Element["Service_GUI_Abluftphase"].InnerText;
                _LanguageSet.Service_GUI_Abluftgeraete = Element["Service_GUI_Abluftgeraete"].InnerText;
                _LanguageSet.Service_GUI_Zuluftphase_11 = Element["Service_GUI_Zuluftphase_11"].InnerText;
                _LanguageSet.Service_GUI_Abluftphase_11 = Element["Service_GUI_Abluftphase_11"].InnerText;
                _LanguageSet.Service_GUI_Zuluftphase_12 = Element["Service_GUI_Zuluftphase_12"].InnerText;
                _LanguageSet.Service_GUI_Abluftphase_12 = Element["Service_GUI_Abluftphase_12"].InnerText;
                _LanguageSet.Service_GUI_Zuluftphase_23 = Element["Service_GUI_Zuluftphase_23"].InnerText;
                _LanguageSet.Service_GUI_Abluftphase_23 = Element["Service_GUI_Abluftphase_23"].InnerText;
                _LanguageSet.Service_GUI_Zuluftphase_34 = Element["Service_GUI_Zuluftphase_34"].InnerText;
                _LanguageSet.Service_GUI_Abluftphase_34 = Element["Service_GUI_Abluftphase_34"].InnerText;
                _LanguageSet.Service_GUI_Zuluftphase_35 = Element["Service_GUI_Zuluftphase_35"].InnerText;
                _LanguageSet.Service_GUI_Abluftphase_35 = Element["Service_GUI_Abluftphase_35"].InnerText;
                _LanguageSet.Service_GUI_Zykluszeit = Element["Service_GUI_Zykluszeit"].InnerText;
                _LanguageSet.Service_GUI_Alle_Luefterstufen = Element["Service_GUI_Alle_Luefterstufen"].InnerText;
                _LanguageSet.Service_GUI_Umschaltverzoegerung = Element["Service_GUI_Umschaltverzoegerung"].InnerText;
                _LanguageSet.Service_GUI_Technische_Parameter = Element["Service_GUI_Technische_Parameter"].InnerText;
                _LanguageSet.Service_GUI_Entprellzeit_Taster = Element["Service_GUI_Entprellzeit_Taster"].InnerText;
                _LanguageSet.Service_GUI_Entprellzeit_Extern = Element["Service_GUI_Entprellzeit_Extern"].InnerText;
                _LanguageSet.Service_GUI_Umschaltzeit_Luefterstufe = Element["Service_GUI_Umschaltzeit_Luefterstufe"].InnerText;
                _LanguageSet.Service_GUI_Umschaltzeit_Betriebsart = Element["Service_GUI_Umschaltzeit_Betriebsart"].InnerText;
                _LanguageSet.Service_GUI_Speichern = Element["Service_GUI_Speichern"].InnerText;
                _LanguageSet.Service_GUI_Abbrechen = Element["Service_GUI_Abbrechen"].InnerText;

                #region Tooltips
                // Each tooltip becomes a complete HTML page: a head declaring UTF-8, a body
                // carrying Segoe UI at 12pt, and the entry's text with its markers replaced.
                // Backslash-n becomes <br/>, backslash-b1 opens bold, backslash-b0 closes it, and
                // a doubled quote becomes a single one. For example, \b1Dauer\b0\n15 Min becomes
                // <b>Dauer</b><br/>15 Min. Text is inserted unescaped, so tags already present in
                // the file pass through.
                _LanguageSet.Tooltip_Filterwechsel = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltip_Filterwechsel"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // The built-in defaults of these tooltip properties are plain text with
                // Environment.NewLine breaks. After a successful load the same properties hold
                // HTML pages, so anything displaying them sees one form before a file is read and
                // the other after.
                _LanguageSet.Tooltip_Aufteilungsverhaeltnis = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltip_Aufteilungsverhaeltnis"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // The same wrapping and marker replacement, applied to the minimum fan stage
                // tooltip.
                _LanguageSet.Tooltip_Mindestluefterstufe = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltip_Mindestluefterstufe"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // Both the plain and _V2 supply-air tooltips are read on every load. Unlike the
                // Zulufteinstellungen labels, no parameter ID check chooses between them here, so
                // each property keeps its own text.
                _LanguageSet.Tooltipp_ZuluftEinstellung = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_ZuluftEinstellung"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                _LanguageSet.Tooltipp_ZuluftEinstellung_V2 = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_ZuluftEinstellung_V2"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // The external-contact tooltip and its _V2 variant come from separate elements,
                // and each is wrapped independently.
                _LanguageSet.Tooltipp_FunktionenExternerKontakt = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_FunktionenExternerKontakt"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                _LanguageSet.Tooltipp_FunktionenExternerKontakt_V2 = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_FunktionenExternerKontakt_V2"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // Tooltip for the operating-mode setting, wrapped in the same HTML frame.
                _LanguageSet.Tooltipp_FunktionBedienteil = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_FunktionBedienteil"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // The element Tooltipp_FunktionBedienteil_ID3 fills the property
                // Tooltipp_FunktionBedienteil_ID3_Text. The property name has an extra _Text
                // ending that the element name lacks.
                _LanguageSet.Tooltipp_FunktionBedienteil_ID3_Text = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_FunktionBedienteil_ID3"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // LED display tooltip, same conversion.
                _LanguageSet.Tooltipp_LEDAnzeige = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_LEDAnzeige"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // Technical parameter tooltip, same conversion.
                _LanguageSet.Tooltipp_TechnischeParameter = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_TechnischeParameter"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // Fan stage configuration tooltip, same conversion.
                _LanguageSet.Tooltipp_Luefterstufen = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_Luefterstufen"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";

                // The element Tooltipp_SchlummerParty fills Tooltipp_SchlummerParty_Text. This is
                // again a property name with an extra _Text ending. It is the last tooltip built
                // as HTML.
                _LanguageSet.Tooltipp_SchlummerParty_Text = "" +
                    "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\">" +
                    Element["Tooltipp_SchlummerParty"].InnerText.Replace("\\n", "<br/>").
                        Replace("\\b1", "<b>").Replace("\\b0", "</b>").
                        Replace("\"\"", "\"") +
                    "</body></html>";
                #endregion Tooltips

                // From here on the entries are plain text. Only backslash-n is converted, to
                // Environment.NewLine; for example, Datei fehlt.\nErneut versuchen. becomes two
                // lines. Entries with no backslash-n, such as titles, pass through unchanged.
                _LanguageSet.Betriebsstunden = Element["Betriebsstunden"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.LadenInkompatibel = Element["LadenInkompatibel"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.UebertragungFehlgeschlagen = Element["UebertragungFehlgeschlagen"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.FehlgeschlagenTitel = Element["FehlgeschlagenTitel"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.SpeichernFehlgeschlagen = Element["SpeichernFehlgeschlagen"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.LadenFehlgeschlagen = Element["LadenFehlgeschlagen"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.UploadTooltip = Element["UploadTooltip"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.DownloadTooltip = Element["DownloadTooltip"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.SaveTooltip = Element["SaveTooltip"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.LoadTooltip = Element["LoadTooltip"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.ParameterIDFalsch = Element["ParameterIDFalsch"].InnerText.Replace("\\n", Environment.NewLine);
                // From BetriebsstundenTage through Service_GUI_Header_Technik, the setters store
                // the value without raising PropertyChanged. A binding to one of them sees the new
                // text only through a later null-name notification.
                _LanguageSet.BetriebsstundenTage = Element["BetriebsstundenTage"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BetriebsstundenStunden = Element["BetriebsstundenStunden"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BetriebsstundenMinuten = Element["BetriebsstundenMinuten"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.ZehntelSekunden = Element["ZehntelSekunden"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Bt_Beenden_Tooltip = Element["Bt_Beenden_Tooltip"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Bt_Werkseinstellung_Tooltip = Element["Bt_Werkseinstellung_Tooltip"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Parameter_Geladen = Element["Parameter_Geladen"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Parameter_Datei = Element["Parameter_Datei"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Parameter_Bedienteil = Element["Parameter_Bedienteil"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Parameter_Werkseinstellung = Element["Parameter_Werkseinstellung"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Vgl_Stufe_Zwei = Element["Vgl_Stufe_Zwei"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Vgl_Zuluftgeraete = Element["Vgl_Zuluftgeraete"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Service_GUI_Header_PWM = Element["Service_GUI_Header_PWM"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Service_GUI_Header_Variablen = Element["Service_GUI_Header_Variablen"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Service_GUI_Header_Technik = Element["Service_GUI_Header_Technik"].InnerText.Replace("\\n", Environment.NewLine);
                // BEU_Sperren_Title_Text raises the null-name notification again, which also
                // refreshes bindings to the properties set silently just above. If those silent
                // assignments were moved after the last notifying one, their bindings would keep
                // the old text unless something else refreshed them.
                _LanguageSet.BEU_Sperren_Title_Text = Element["BEU_Sperren_Title"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Pin_Text = Element["BEU_Sperren_Pin"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Confirm_Text = Element["BEU_Sperren_Confirm"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Sperren_Text = Element["BEU_Sperren_Sperren"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Abbrechen_Text = Element["BEU_Sperren_Abbrechen"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Entsperren_Text = Element["BEU_Sperren_Entsperren"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Dialog_1_Text = Element["BEU_Sperren_Dialog_1"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Dialog_2_Text = Element["BEU_Sperren_Dialog_2"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Dialog_3_Text = Element["BEU_Sperren_Dialog_3"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Notice_1_Text = Element["BEU_Sperren_Notice_1"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Notice_2_Text = Element["BEU_Sperren_Notice_2"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.PIN_gesperrt = Element["PIN_gesperrt"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.SperrenTooltip = Element["SperrenTooltip"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Notice_3_Text = Element["BEU_Sperren_Notice_3"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BEU_Sperren_Notice_4_Text = Element["BEU_Sperren_Notice_4"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.BetriebsstundenTooltipp_Text = Element["BetriebsstundenTooltipp"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Service_PIN_Clear_Text = Element["Service_PIN_Clear"].InnerText.Replace("\\n", Environment.NewLine);
                _LanguageSet.Betriebsart_Dialog_Text = Element["Betriebsart_Dialog"].InnerText.Replace("\\n", Environment.NewLine);

                // Blocks the calling thread for 50 ms before and again after the log line, 100 ms
                // per language switch in total.
                Thread.Sleep(50);
                // Indexes Sprache_Bezeichnung and Sprache_Code with the same index used for the
                // file. Sprache_Dateien is filled in full before the loop in Language_Init, while
                // these two lists grow per file. If that loop stopped early, an index past their
                // end throws here after every text is already set, and UpdateLanguageDynamics is
                // skipped.
                HWND.DebugOutput("Sprache ausgewählt: " + Sprache_Bezeichnung[index] + " (" + Sprache_Code[index] + ")");
                Thread.Sleep(50);

                // Called last, so the window rebuilds the texts it assembles itself from a fully
                // updated set. Any failure above skips this call.
                HWND.UpdateLanguageDynamics();
            }
            catch (Exception ex)
            {
                // The same message-chain logging as in Language_Init. The exception is swallowed,
                // so the caller learns of a failed switch only from the debug output.
                HWND.DebugOutput("Das Ändern der Sprache ist fehlgeschlagen");
                HWND.DebugOutput(ex.Message);
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                    HWND.DebugOutput(ex.Message);
                }
            }
        }



        /// <summary>
        /// Holds every user-interface text as a property over a backing field preset to German, so
        /// the window shows usable text even if no file is ever loaded. Each setter stores the
        /// value. All but the fifteen setters from Bt_Werkseinstellung_Tooltip through
        /// BetriebsstundenMinuten then raise PropertyChanged with a null property name.
        /// </summary>
        internal class LanguageSet : INotifyPropertyChanged
        {
            #region Eigenschaften

            /// <summary>
            /// Built-in window title, replaced by the WindowTitle element on load.
            /// </summary>
            string _WindowTitle_Text = "RENNEREN EcoVent Verso";

            string _Bt_Beenden_Text = "Beenden";
            string _Bt_Werkseinstellung_Text = "Werkseinstellung";
            /// <summary>
            /// Starts empty; the window shows no tooltip box text until a file provides TooltipBox.
            /// </summary>
            string _TooltipBox_Text = String.Empty;

            /// <summary>
            /// Filter interval labels. A trailing asterisk marks the factory setting, as
            /// _Notice_Label_Text explains. Here that is 6 months, and further down it is 1:1,
            /// stage 1, supply-only devices, standby and any operating mode.
            /// </summary>
            string _Filterwechsel_Text = "Filterwechsel";
            string _Filterwechsel_3_Text = "3 Monate";
            string _Filterwechsel_6_Text = "6 Monate *";
            string _Filterwechsel_9_Text = "9 Monate";
            string _Filterwechsel_12_Text = "12 Monate";

            /// <summary>
            /// Ratio labels, read as number of supply devices to number of exhaust devices. The
            /// suffix digits in the field names match the text, e.g. _34 is "3:4".
            /// </summary>
            string _Aufteilungsverhaeltnis_Text = "Aufteilungsverhältnis (Anzahl Zuluftgeräte:Abluftgeräte)";
            string _Aufteilungsverhaeltnis_11_Text = "1:1 *";
            string _Aufteilungsverhaeltnis_12_Text = "1:2";
            string _Aufteilungsverhaeltnis_23_Text = "2:3";
            string _Aufteilungsverhaeltnis_34_Text = "3:4";
            string _Aufteilungsverhaeltnis_35_Text = "3:5";

            /// <summary>
            /// Minimum fan stage labels. LS0_aktiv is the factory choice, marked with an asterisk.
            /// </summary>
            string _Mindestluefterstufe_Text = "Mindestlüfterstufe";
            string _Mindestluefterstufe_LS0_aktiv_Text = "Lüfterstufe 1 *";
            string _Mindestluefterstufe_LS0_nicht_aktiv_Text = "Gerät standby";

            /// <summary>
            /// Displayed supply-air labels. Language_Init and Read_Language_File overwrite these
            /// with the _V2 or _V3 copies below according to the parameter ID, so a value set
            /// directly here is replaced at the next load.
            /// </summary>
            string _Zulufteinstellungen_Text = "Gerätezuordnung - Zuluftbetrieb";
            string _Zulufteinstellungen_Zuluft_Text = "Nur Zuluft-Geräte (Klemme 7) *";
            string _Zulufteinstellungen_Alle_Text = "Alle Geräte";

            /// <summary>
            /// The V2 and V3 defaults are identical to the displayed defaults, so before any file
            /// is read the parameter ID choice makes no visible difference.
            /// </summary>
            string _Zulufteinstellungen_Text_V2 = "Gerätezuordnung - Zuluftbetrieb";
            string _Zulufteinstellungen_Zuluft_Text_V2 = "Nur Zuluft-Geräte (Klemme 7) *";
            string _Zulufteinstellungen_Alle_Text_V2 = "Alle Geräte";

            string _Zulufteinstellungen_Text_V3 = "Gerätezuordnung - Zuluftbetrieb";
            string _Zulufteinstellungen_Zuluft_Text_V3 = "Nur Zuluft-Geräte (Klemme 7) *";
            string _Zulufteinstellungen_Alle_Text_V3 = "Alle Geräte";

            /// <summary>
            /// External contact labels. LS0 and LS5 label standby and maximum stage; LS_1 to LS_5
            /// label the individual stages.
            /// </summary>
            string _Funktion_Externer_Kontakt_Text = "Funktion Externer Kontakt";
            string _Funktion_Externer_Kontakt_Querluft_Text = "Querlüftung";
            string _Funktion_Externer_Kontakt_Zuluft_Text = "Zuluftbetrieb";
            string _Funktion_Externer_Kontakt_Abluft_Text = "Abluftbetrieb";
            string _Funktion_Externer_Kontakt_LS_Text = "Lüfterstufe:";
            string _Funktion_Externer_Kontakt_LS_ben_Text = "Benutzervorwahl";
            string _Funktion_Externer_Kontakt_LS_1_Text = "Lüfterstufe 1";
            string _Funktion_Externer_Kontakt_LS_2_Text = "Lüfterstufe 2";
            string _Funktion_Externer_Kontakt_LS_3_Text = "Lüfterstufe 3";
            string _Funktion_Externer_Kontakt_LS_4_Text = "Lüfterstufe 4";
            string _Funktion_Externer_Kontakt_LS_5_Text = "Lüfterstufe 5";
            string _Funktion_Externer_Kontakt_LS0_Text = "Gerät Standby *";
            string _Funktion_Externer_Kontakt_LS5_Text = "Max. Lüfterstufe";

            /// <summary>
            /// Operating-mode labels. Aktiv marks the factory choice "Betriebsart beliebig *".
            /// </summary>
            string _Funktion_Bedienteil_Text = "Funktion Betriebsarteinstellung";
            string _Funktion_Bedienteil_Aktiv_Text = "Betriebsart beliebig *";
            string _Funktion_Bedienteil_WRG_Text = "Wärmerückgewinnung aktiv";
            string _Funktion_Bedienteil_Querluft_Text = "Querlüftung aktiv";
            string _Funktion_Bedienteil_Zuluft_Text = "Zuluft aktiv";
            string _Funktion_Bedienteil_Abluft_Text = "Abluft";

            /// <summary>
            /// Sleep and party timer labels, each with its own duration and unit field, although
            /// the defaults are equal.
            /// </summary>
            string _Funktion_SchlummerParty_Text = "Schlummerfunktion / Partymodus";
            string _Funktion_Schlummer_Text = "Schlummerfunktion aktivierbar";
            string _Funktion_Partymodus_Text = "Partymodus aktivierbar";
            string _Dauer_Schlummerfunktion_Text = "Dauer";
            string _Dauer_Partymodus_Text = "Dauer";
            string _Schlummerfunktion_Einheit_Text = "Min.";
            string _Partymodus_Einheit_Text = "Min.";

            /// <summary>
            /// Operating hours button and total label.
            /// </summary>
            string _Bt_Betriebsstunden_Text = "Betriebsstunden zurücksetzen";
            string _Gesamt_Betriebsstunden_Text = "Gesamtbetriebsstunden";

            /// <summary>
            /// LED labels. Brightness steps default to the digits 1 to 5, and the duration unit
            /// defaults to "Sec.".
            /// </summary>
            string _LED_Anzeige_Text = "LED-Anzeige";
            string _LED_Leuchtstaerke_Text = "Leuchtstärke:";
            string _LED_Leuchtstaerke_1_Text = "1";
            string _LED_Leuchtstaerke_2_Text = "2";
            string _LED_Leuchtstaerke_3_Text = "3";
            string _LED_Leuchtstaerke_4_Text = "4";
            string _LED_Leuchtstaerke_5_Text = "5";
            string _LED_Leuchtdauer_Text = "Leuchtdauer:";
            string _LED_Leuchtdauer_Einheit_Text = "Sec.";
            /// <summary>
            /// Backing field for the LED_Dauerleuchten_Text property. It is the one field in this
            /// group whose name lacks the _Text ending of its property.
            /// </summary>
            string _LED_Dauerleuchten = "Dauerbetrieb";

            /// <summary>
            /// Explains the asterisk used on factory-setting labels.
            /// </summary>
            string _Notice_Label_Text = "* Werkseinstellungen";

            /// <summary>
            /// Service login dialog defaults.
            /// </summary>
            string _Service_Login_Dialog_1 = "Erforderliche Eingaben:";
            string _Service_Login_Dialog_2 = "Geben Sie Ihren Benutzernamen und Ihr Passwort ein";
            string _Service_Login_Benutzername = "Service-Name:";
            string _Service_Login_Passwort = "Passwort:";
            string _Service_Login_OK = "OK";
            string _Service_Login_Abbrechen = "Abbrechen";
            string _Service_Login_Notice = "Benutzername oder Passowrt falsch";

            /// <summary>
            /// Start-up prompt and device-conflict dialog defaults.
            /// </summary>
            string _AppStartDialog1_Message_Text = "Ist das Lüftungsgerät mit dem PC/Notebook verbunden?";
            string _AppStartDialog2_Message_Text = "Verbinden Sie das USB-Kabel mit dem Bedienelement und bestätigen Sie mit OK";
            string _AppStartDialog_Caption_Confirm_Text = "Bestätigen";
            string _DeviceConflict_Dialog_Message = "Es wurden mehrere Bedienelemente erkannt. Bitte trennen Sie alle Reverso-Geräte, bestätigen Sie mit OK und schließen Sie anschließend nur ein Reverso-Gerät an.";
            string _DeviceConflict_Dialog_Title = "Gerätekonflikt";

            /// <summary>
            /// Service screen defaults for fan stages, per-ratio phase setpoints, cycle time and
            /// switching delays.
            /// </summary>
            string _Service_GUI_Luefterstufen = "Konfiguration - Lüfterstufen";
            string _Service_GUI_Luefterstufe_1 = "Lüfterstufe 1";
            string _Service_GUI_Luefterstufe_2 = "Lüfterstufe 2";
            string _Service_GUI_Luefterstufe_3 = "Lüfterstufe 3";
            string _Service_GUI_Luefterstufe_4 = "Lüfterstufe 4";
            string _Service_GUI_Luefterstufe_5 = "Lüfterstufe 5";
            string _Service_GUI_Zuluftgeraete = "Sollwert Zuluftgeräte";
            string _Service_GUI_Zuluftphase = "Zuluftphase";
            string _Service_GUI_Abluftphase = "Abluftphase";
            string _Service_GUI_Abluftgeraete = "Sollwert Abluftgeräte";
            string _Service_GUI_Zuluftphase_11 = "Zuluftphase 1:1";
            string _Service_GUI_Abluftphase_11 = "Abluftphase 1:1";
            string _Service_GUI_Zuluftphase_12 = "Zuluftphase 1:2";
            string _Service_GUI_Abluftphase_12 = "Abluftphase 1:2";
            string _Service_GUI_Zuluftphase_23 = "Zuluftphase 2:3";
            string _Service_GUI_Abluftphase_23 = "Abluftphase 2:3";
            string _Service_GUI_Zuluftphase_34 = "Zuluftphase 3:4";
            string _Service_GUI_Abluftphase_34 = "Abluftphase 3:4";
            string _Service_GUI_Zuluftphase_35 = "Zuluftphase 3:5";
            string _Service_GUI_Abluftphase_35 = "Abluftphase 3:5";
            string _Service_GUI_Zykluszeit = "Zykluszeit";
            string _Service_GUI_Alle_Luefterstufen = "Alle Lüfterstufen";
            string _Service_GUI_Umschaltverzoegerung = "Umschaltverzögerung";
            string _Service_GUI_Technische_Parameter = "Technische Parameter";
            string _Service_GUI_Entprellzeit_Taster = "Entprellzeit Taster";
            string _Service_GUI_Entprellzeit_Extern = "Entprellzeit Externer Kontakt";
            string _Service_GUI_Umschaltzeit_Luefterstufe = "Umschaltzeit Lüfterstufe";
            string _Service_GUI_Umschaltzeit_Betriebsart = "Umschaltzeit Betriebsart";
            string _Service_GUI_Speichern = "Speichern und schließen";
            string _Service_GUI_Abbrechen = "Abbrechen";

            #region Tooltips
            /// <summary>
            /// Tooltip defaults are plain text joined with Environment.NewLine. Read_Language_File
            /// replaces them with HTML pages built from the file, not with text in this form.
            /// </summary>
            string _Tooltip_Filterwechsel = "Filterwechsel" + Environment.NewLine +
                "Einstellung der Intervallzeiten für die Filterwechsel-Anzeige. " +
                    "Es können 4 Intervalle gewählt werden.";

            /// <summary>
            /// A multi-line default built by string concatenation. Each Environment.NewLine ends
            /// one displayed line.
            /// </summary>
            string _Tooltip_Aufteilungsverhaeltnis =
                "Aufteilungsverhältnis:" + Environment.NewLine +
                "Voraussetzung: Die installierten Lüftungsgeräte sind anteilig am Bedienteil an Klemme 7 " +
                    "und Klemme 8 angeschlossen" + Environment.NewLine +
                "a) 1:1" + Environment.NewLine +
                "Die eingestellte Luftmenge wird im ausgeglichenen Verhältnis von den Lüftungsgeräten " +
                    "sichergestellt (z.B. 4 Geräte = 2 Geräte Zuluft-  und 2 Geräte Abluftbetrieb)" + Environment.NewLine +
                "b) 1 : 2" + Environment.NewLine +
                "Die Lüftungsgeräte (ungerade Anzahl) werden zu 2/3 im Abluftbetrieb und 1/3 im Zuluftbetrieb " +
                    "angesteuert um die eingestellte Luftmenge sicher zu stellen." + Environment.NewLine +
                "c) 1 : 3" + Environment.NewLine +
                "Die Lüftungsgeräte (ungerade Anzahl) werden zu 3/4 im Abluftbetrieb und 1/4 im Zuluftbetrieb " +
                    "angesteuert, um die eingestellte Luftmenge sicher zu stellen.";

            string _Tooltip_Mindestluefterstufe = "Mindestlüfterstufe" + Environment.NewLine +
                "Ist die Funktion \"Standby\" gewählt, können die Ventilatoren über den Betriebsschalter " +
                    "ausgeschaltet werden. Bei der Funktion \"Lüfterstufe 1\" ist ein Ausschalten der Ventilatoren " +
                    "nicht möglich.";

            /// <summary>
            /// The plain and _V2 supply-air tooltip defaults share the same text; only a loaded
            /// file can make them differ.
            /// </summary>
            string _Tooltipp_ZuluftEinstellung = "Zulufteinstellungen" + Environment.NewLine +
                "a) Nur an Klemme 7 angeschlossenen Geräte" + Environment.NewLine +
                "Bei der Einstellung \"Zuluftbetrieb\" (über Bedienteil-Funktion oder externen Kontakt) werden nur die  " +
                    "Geräte, die an Klemme 7 angeschlossen sind, in den Zuluftbetrieb geschaltet." + Environment.NewLine +
                "b) Alle an Klemme 7 + 8 angeschlossenen Geräte" + Environment.NewLine +
                "Bei der Einstellung \"Zuluftbetrieb\" (über Bedienteil-Funktion oder externen Kontakt) werden alle " +
                    "Geräte, die an Klemme 7 und an Klemme 8 angeschlossen sind, in den Zuluftbetrieb geschaltet.";

            string _Tooltipp_ZuluftEinstellung_V2 = "Zulufteinstellungen" + Environment.NewLine +
                "a) Nur an Klemme 7 angeschlossenen Geräte" + Environment.NewLine +
                "Bei der Einstellung \"Zuluftbetrieb\" (über Bedienteil-Funktion oder externen Kontakt) werden nur die  " +
                    "Geräte, die an Klemme 7 angeschlossen sind, in den Zuluftbetrieb geschaltet." + Environment.NewLine +
                "b) Alle an Klemme 7 + 8 angeschlossenen Geräte" + Environment.NewLine +
                "Bei der Einstellung \"Zuluftbetrieb\" (über Bedienteil-Funktion oder externen Kontakt) werden alle " +
                    "Geräte, die an Klemme 7 und an Klemme 8 angeschlossen sind, in den Zuluftbetrieb geschaltet.";

            /// <summary>
            /// The external-contact tooltip defaults are likewise identical in their plain and _V2
            /// forms.
            /// </summary>
            string _Tooltipp_FunktionenExternerKontakt = "Funktion externer Kontakt" + Environment.NewLine +
                "Dem externen Kontakt können eine der 4 Funktionen zugewiesen werden:" + Environment.NewLine +
                "Wird der externe Kontakt geschlossen, wird die hier definierte Funktion aktiviert." + Environment.NewLine +
                "a) Querlüftung:" + Environment.NewLine +
                "Die angeschlossenen Lüftungsgeräte werden nach dem eingestellten " +
                    "Aufteilungsverhältnis in eine dauerhafte Querlüftung geschaltet. Der Umschaltbetrieb " +
                    "und damit die Wärmerückgewinnung sind deaktiviert." + Environment.NewLine +
                "b) Zuluftbetrieb:" + Environment.NewLine +
                "Die Lüftungsgeräte werden gemäß der Einstellung \"Zuluft-Einstellung\" im Zuluftbetrieb betrieben." + Environment.NewLine +
                "c) Gerät Standby:" + Environment.NewLine +
                "Die angeschlossenen Lüftungsgeräte werden über den externen Kontakt auf Standby " +
                    "(Ventilator aus) geschaltet." + Environment.NewLine +
                "d) Max. Lüfterstufe:" + Environment.NewLine +
                "Die angeschlossenen Lüftungsgeräte werden über den externen Kontakt in die max. " +
                    "Lüfterstufe geschaltet.";

            string _Tooltipp_FunktionenExternerKontakt_V2 = "Funktion externer Kontakt" + Environment.NewLine +
                "Dem externen Kontakt können eine der 4 Funktionen zugewiesen werden:" + Environment.NewLine +
                "Wird der externe Kontakt geschlossen, wird die hier definierte Funktion aktiviert." + Environment.NewLine +
                "a) Querlüftung:" + Environment.NewLine +
                "Die angeschlossenen Lüftungsgeräte werden nach dem eingestellten " +
                    "Aufteilungsverhältnis in eine dauerhafte Querlüftung geschaltet. Der Umschaltbetrieb " +
                    "und damit die Wärmerückgewinnung sind deaktiviert." + Environment.NewLine +
                "b) Zuluftbetrieb:" + Environment.NewLine +
                "Die Lüftungsgeräte werden gemäß der Einstellung \"Zuluft-Einstellung\" im Zuluftbetrieb betrieben." + Environment.NewLine +
                "c) Gerät Standby:" + Environment.NewLine +
                "Die angeschlossenen Lüftungsgeräte werden über den externen Kontakt auf Standby " +
                    "(Ventilator aus) geschaltet." + Environment.NewLine +
                "d) Max. Lüfterstufe:" + Environment.NewLine +
                "Die angeschlossenen Lüftungsgeräte werden über den externen Kontakt in die max. " +
                    "Lüfterstufe geschaltet.";

            string _Tooltipp_FunktionBedienteil = "Bedienteil:" + Environment.NewLine +
                "a) Betriebsart beliebig" + Environment.NewLine +
                "Am Bedienteil kann jeder der zur Verfügung stehenden Betriebsarten manuell ausgewählt werden" + Environment.NewLine +
                "b) Wärmerückgewinnung aktiv" + Environment.NewLine +
                "Die angeschlossenen Geräte werden immer im Wechselbetrieb mit Wärmerückgewinnung betrieben. " +
                    "Eine Umschaltung der Betriebsart am Taster ist nicht möglich." + Environment.NewLine +
                "c) Querlüftung aktiv:" + Environment.NewLine +
                "Die angeschlossenen Lüftungsgeräte werden nach dem eingestellten Aufteilungsverhältnis betrieben. " +
                    "Eine dauerhafte Querlüftung erfolgt. Die Wärmerückgewinnung ist deaktiviert. " +
                    "Eine Umschaltung der Betriebsart am Taster ist nicht möglich." + Environment.NewLine +
                "d) Zuluftbetrieb aktiv" + Environment.NewLine +
                "Die angeschlossenen Lüftungsgeräte werden gemäß der Einstellung \"Zuluft-Einstellung\" immer auf Zuluftbetrieb " +
                    "betrieben. Eine Umschaltung der Betriebsart am Taster ist nicht möglich.";


            /// <summary>
            /// The default text for the tooltip that Read_Language_File fills from element
            /// Tooltipp_FunktionBedienteil_ID3.
            /// </summary>
            string _Tooltipp_FunktionBedienteil_ID3_Text = "Betriebsarteinstellung" + Environment.NewLine +
                "a) Wärmerückgewinnung" + Environment.NewLine +
                "Alle Geräte arbeiten dauerhaft im Reversierbetrieb. Die Auswahl dieser Betriebsart am Taster ist möglich." + Environment.NewLine +
                "b) Querlüftung" + Environment.NewLine +
                "Die Lüftungsgeräte arbeiten entsprechend ihrer Konfiguration als Zuluftgerät (Klemme 10) bzw. Abluftgerät (Klemme 11) " +
                    "dauerhaft im Zuluft- bzw. Abluftmodus. In dieser Betriebsart erfolgt eine permanente Querlüftung, Wärmerückgewinnung findet nicht statt. " +
                    "Die Auswahl dieser Betriebsart am Taster ist möglich." + Environment.NewLine +
                "c) Zuluft" + Environment.NewLine +
                "Die in der Einstellung Gerätezuordnung Zu-/Abluftbetrieb gewählten Geräte arbeiten dauerhaft im Zuluftmodus. In dieser Betriebsart findet keine Abluftabfuhr " +
                    "durch die Lüftungsgeräte statt. Die Auswahl dieser Betriebsart am Taster ist möglich." + Environment.NewLine +
                "d) Abluft" + Environment.NewLine +
                "Die in der Einstellung Gerätezuordnung Zu-/Abluftbetrieb gewählten Geräte arbeiten dauerhaft im Abluftmodus. In dieser Betriebsart findet keine Zuluftzufuhr " +
                    "durch die Lüftungsgeräte statt. Die Auswahl dieser Betriebsart am Taster ist möglich." + Environment.NewLine +
                "Hinweise: Eine Änderung der Betriebsart am Taster ist nur möglich, wenn mehr als eine Betriebsart aktiviert " +
                    "wurde. Es muss mindestens eine Betriebsart ausgewählt sein.";

            /// <summary>
            /// LED tooltip default. The ranges it states are display text only; nothing here
            /// enforces them.
            /// </summary>
            string _Tooltipp_LEDAnzeige = "LED - Anzeige Leuchtstärke" + Environment.NewLine +
                "Die Helligkeit der LEDs kann in 5 Stufen eingestellt werden." + Environment.NewLine +
                "Leuchtdauer" + Environment.NewLine +
                "Nach erfolgtem Tastendruck bleibt die LED-Anzeige für die eingestellte Zeit " +
                    "(Einstellbereich 5 – 60 s) in Betrieb. Werkseinstellung: 15 s." + Environment.NewLine +
                "Dauerbetrieb" + Environment.NewLine +
                "Bei aktiviertem Dauerbetrieb erlischt die LED-Anzeige nicht.";

            string _Tooltipp_TechnischeParameter = "Technische Parameter Umschaltverzögerung Lüfterstufe:" + Environment.NewLine +
                "Der Parameter definiert die Zeitverzögerung zwischen dem Drücken des Lüfterstufen-Tasters und dem Aktivieren der gewählten " +
                    "Lüfterstufe. Einstellbereich (0 – 4 s)" + Environment.NewLine +
                "Umschaltverzögerung Betriebsart:" + Environment.NewLine +
                "Der Parameter definiert die Zeitverzögerung zwischen dem Drücken des Betriebsarten-Tasters und dem Aktivieren der gewählten Betriebsart. " +
                    "Einstellbereich (0 – 4 s)";

            string _Tooltipp_Luefterstufen = "Konfiguration – Lüfterstufen" + Environment.NewLine +
                "Die folgenden Parameter können für jede Lüfterstufe getrennt eingestellt werden:" + Environment.NewLine +
                "Zuluftphase:" + Environment.NewLine +
                "Dieser Sollwert definiert das Ansteuerungssignal für den Ventilator in den Zuluftgeräten (Geräte an Klemme 7) für die " +
                    "Betriebsphase Zuluft in %. Bei einem Aufteilungsverhältnis 1:1 gilt dieser Sollwert auch für die Zuluftphase der Abluftgeräte (Geräte an Klemme 8)." + Environment.NewLine +
                "Abluftphase:" + Environment.NewLine +
                "Dieser Sollwert definiert das Ansteuerungssignal für den Ventilator in den Zuluftgeräten (Geräte an Klemme 7) für die " +
                    "Betriebsphase Abluft in %. Bei einem Aufteilungsverhältnis 1:1 gilt dieser Sollwert auch für die Abluftphase der Abluftgeräte (Geräte an Klemme 8)." + Environment.NewLine +
                "Zuluftphase 1:2,…:" + Environment.NewLine +
                "Dieser Sollwert definiert das Ansteuerungssignal für den Ventilator in den Abluftgeräten (Geräte an Klemme 8) für die " +
                    "Betriebsphase Zuluft in %. Er bezieht sich immer auf das in der Oberfläche „Kunde“ gewählte Aufteilungsverhältnis " +
                    "(Anzahl Zuluftgeräte : Anzahl Abluftgeräte)." + Environment.NewLine +
                "Abluftphase 1:2,…:" + Environment.NewLine +
                "Dieser Sollwert definiert das Ansteuerungssignal für den Ventilator in den Abluftgeräten (Geräte an Klemme 8) für die " +
                    "Betriebsphase Abluft in %. Er bezieht sich immer auf das in der Oberfläche „Kunde“ gewählte Aufteilungsverhältnis " +
                    "(Anzahl Zuluftgeräte : Anzahl Abluftgeräte)." + Environment.NewLine +
                "Zykluszeit:" + Environment.NewLine +
                "Der Parameter definiert die Zeitdauer, die der Ventilator im Zuluft- bzw. Abluftbetrieb arbeitet. Der " +
                    "eingestellte Wert gilt für Zuluftgeräte und Abluftgeräte." + Environment.NewLine +
                "Der folgende Parameter bezieht sich auf Zuluftgeräte und Abluftgeräte und gilt für alle Lüfterstufen:" + Environment.NewLine +
                "Umschaltverzögerung:" + Environment.NewLine +
                "Der Parameter bezieht sich auf das Ansteuersignal des Ventilators und definiert die " +
                    "Zeitverzögerung beim Umschalten zwischen den Betriebsphasen (Zuluft-Abluft-Zuluft…)" + Environment.NewLine +
                "Einstellbereich (0 – 4 s)";

            string _Tooltipp_SchlummerParty_Text = "Schlummerfunktiuon / Partymodus" + Environment.NewLine +
                "Schlummerfunktion aktivierbar:" + Environment.NewLine +
                "Diese Auswahlmöglichkeit gibt an, ob die Schlummerfunktion an der BEU aktiviert " +
                    "werden kann. Über den Parameter \u00081 Dauer \u00080  \n " +
                    "kann die Aktivierungsdauer im Bereich von 15 bis 180 Minuten angegeben " +
                    "werden." + Environment.NewLine +
                "Partymodus aktivierbar:" + Environment.NewLine +
                "Diese Auswahlmöglichkeit gibt an, ob der Partymodus (Stoßlüftung) an der BEU " +
                    "aktiviert werden kann. Über den Parameter \u00081 Dauer \u00080  \n " +
                    "kann die Aktivierungsdauer im Bereich von 15 bis 180 Minuten angegeben werden.";

            #endregion Tooltips

            /// <summary>
            /// Message and status defaults. Multi-line ones use Environment.NewLine, the same break
            /// that backslash-n conversion produces on load.
            /// </summary>
            string _Betriebsstunden = "Betriebsstunden:";
            string _LadenInkompatibel = "Die ausgewählte Datei besitzt ein inkompatibles/veraltetes Format";
            string _UebertragungFehlgeschlagen = "Die Datenübertragung ist fehlgeschlagen." + Environment.NewLine +
                "Stecken Sie den USB-Stecker aus und wieder ein." + Environment.NewLine +
                "Versuchen Sie es anschließend erneut.";
            string _PIN_gesperrt = "Aktion nicht möglich, PIN-Sperre aktiv." + Environment.NewLine +
                "Entsperren Sie das Gerät." + Environment.NewLine +
                "Versuchen Sie es anschließend erneut.";

            /// <summary>
            /// Title and failure messages for saving and loading parameter files.
            /// </summary>
            string _FehlgeschlagenTitel = "Achtung!";
            string _SpeichernFehlgeschlagen = "Die Datei konnte nicht gespeichert werden." + Environment.NewLine + "Bitte versuchen Sie es erneut.";
            string _LadenFehlgeschlagen = "Die Datei konnte nicht geladen werden." + Environment.NewLine + "Bitte versuchen Sie es erneut.";
            string _UploadTooltip = "In Bedienteil schreiben";
            /// <summary>
            /// Shown text for a parameter structure mismatch, preset as two lines.
            /// </summary>
            string _ParameterIDFalsch = "Die Struktur der Parameter passt nicht zusammen." + Environment.NewLine +
                "Das Bedienteil kann nicht ausgelesen oder beschrieben werden.";
            /// <summary>
            /// Unit labels for days, hours, minutes and tenths of a second, used with operating
            /// hours and timing values.
            /// </summary>
            string _BetriebsstundenTage = "Tage";
            string _ZehntelSekunden = "x 0,1 Sec.";
            /// <summary>
            /// Button tooltips and labels naming where loaded parameters came from. All of them
            /// belong to the group whose setters raise no notification.
            /// </summary>
            string _Bt_Werkseinstellung_Tooltip = "Liest die Werkseinstellungen aus dem Bedienteil aus";
            string _Bt_Beenden_Tooltip = "Beendet das Programm";
            string _Parameter_Geladen = "Geladene Parameter:";
            string _Parameter_Datei = "Datei";
            string _Parameter_Bedienteil = "Bedienteil";
            string _Parameter_Werkseinstellung = "Werkseinstellung";
            string _Vgl_Zuluftgeraete = "Wie Zuluftgeräte";
            string _Vgl_Stufe_Zwei = "Wie Stufe 2";

            /// <summary>
            /// Section headers for the service screen, also without notification.
            /// </summary>
            string _Service_GUI_Header_PWM = "PWM Einstellungen";
            string _Service_GUI_Header_Variablen = "Customer Variablen";
            string _Service_GUI_Header_Technik = "Technische Parameter";

            //EcoVent Verso
            string _BEU_Sperren_Title_Text = "BEU Sperren/Entsperren";
            /// <summary>
            /// Lock and unlock dialog defaults for the PIN feature.
            /// </summary>
            string _BEU_Sperren_Pin_Text = "PIN";
            string _BEU_Sperren_Confirm_Text = "Bestätigung";
            string _BEU_Sperren_Sperren_Text = "BEU Sperren";
            string _BEU_Sperren_Abbrechen_Text = "Abbrechen";
            string _BEU_Sperren_Entsperren_Text = "BEU entsperren";
            string _BEU_Sperren_Dialog_1_Text = "Erforderliche Eingaben:";
            string _BEU_Sperren_Dialog_2_Text = "Legen Sie den PIN für die Sperrung fest";
            string _BEU_Sperren_Dialog_3_Text = "Geben Sie den PIN für die Entsperrung ein";
            string _BEU_Sperren_Notice_1_Text = "Eingegebene PIN-Codes nicht identisch";
            string _BEU_Sperren_Notice_2_Text = "PIN code ungültig";

            /// <summary>
            /// Hour and minute unit labels, kept apart from _BetriebsstundenTage above but filled
            /// in the same load step.
            /// </summary>
            string _BetriebsstundenStunden = "Stunden";
            string _BetriebsstundenMinuten = "Minuten";

            /// <summary>
            /// Tooltips for the read, lock, save and load actions, plus PIN validation messages.
            /// </summary>
            string _DownloadTooltip = "Aus Bedienteil lesen";
            string _SperrenTooltip = "BEU sperren / entsperren";
            string _BEU_Sperren_Notice_3_Text = "PIN-Code darf nur Ziffen von 0 bis 9 enthalten";
            string _BEU_Sperren_Notice_4_Text = "PIN-Code muss 4-stellig eingegeben werden";
            string _BetriebsstundenTooltipp_Text = "Betriebsstunden löschen";
            string _Service_PIN_Clear_Text = "PIN löschen";

            /// <summary>
            /// Message used when no operating mode is selected.
            /// </summary>
            string _Betriebsart_Dialog_Text = "Mindestens eine Betriebsarteneinstellung muss ausgewählt sein";
            string _SaveTooltip = "In Datei speichern";
            string _LoadTooltip = "Aus Datei laden";

            #endregion Eigenschaften


            /// <summary>
            /// Empty body. All state comes from the field initializers above, which run before it.
            /// </summary>
            public LanguageSet()
            {
            }
            #region Eigenschaften und Ereignisse

            /// <summary>
            /// The pattern every notifying property follows: store the value, then raise
            /// PropertyChanged with a null name. There is no equality check, so assigning the same
            /// text still triggers a full refresh.
            /// </summary>
            public string Service_GUI_Abbrechen
            {
                get { return _Service_GUI_Abbrechen; }
                set
                {
                    _Service_GUI_Abbrechen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// This setter and those through BetriebsstundenMinuten only store the value. Bindings
            /// pick up the change only when another property's null-name notification follows.
            /// </summary>
            public string Bt_Werkseinstellung_Tooltip
            {
                get { return _Bt_Werkseinstellung_Tooltip; }
                set
                {
                    _Bt_Werkseinstellung_Tooltip = value;
                }
            }
            public string Bt_Beenden_Tooltip
            {
                get { return _Bt_Beenden_Tooltip; }
                set
                {
                    _Bt_Beenden_Tooltip = value;
                }
            }
            /// <summary>
            /// The parameter-source labels share the silent setter behavior described above.
            /// </summary>
            public string Parameter_Geladen
            {
                get { return _Parameter_Geladen; }
                set
                {
                    _Parameter_Geladen = value;
                }
            }
            public string Parameter_Datei
            {
                get { return _Parameter_Datei; }
                set
                {
                    _Parameter_Datei = value;
                }
            }
            public string Parameter_Bedienteil
            {
                get { return _Parameter_Bedienteil; }
                set
                {
                    _Parameter_Bedienteil = value;
                }
            }
            public string Parameter_Werkseinstellung
            {
                get { return _Parameter_Werkseinstellung; }
                set
                {
                    _Parameter_Werkseinstellung = value;
                }
            }

            /// <summary>
            /// Comparison labels, also stored without notification.
            /// </summary>
            public string Vgl_Zuluftgeraete
            {
                get { return _Vgl_Zuluftgeraete; }
                set
                {
                    _Vgl_Zuluftgeraete = value;
                }
            }
            public string Vgl_Stufe_Zwei
            {
                get { return _Vgl_Stufe_Zwei; }
                set
                {
                    _Vgl_Stufe_Zwei = value;
                }
            }

            /// <summary>
            /// Service section headers, stored without notification.
            /// </summary>
            public string Service_GUI_Header_PWM
            {
                get { return _Service_GUI_Header_PWM; }
                set
                {
                    _Service_GUI_Header_PWM = value;
                }
            }
            public string Service_GUI_Header_Variablen
            {
                get { return _Service_GUI_Header_Variablen; }
                set
                {
                    _Service_GUI_Header_Variablen = value;
                }
            }
            public string Service_GUI_Header_Technik
            {
                get { return _Service_GUI_Header_Technik; }
                set
                {
                    _Service_GUI_Header_Technik = value;
                }
            }

            /// <summary>
            /// Unit label for tenth-of-a-second values, stored without notification.
            /// </summary>
            public string ZehntelSekunden
            {
                get { return _ZehntelSekunden; }
                set
                {
                    _ZehntelSekunden = value;
                }
            }

            /// <summary>
            /// Day, hour and minute labels for operating hours. These are the last three silent
            /// setters.
            /// </summary>
            public string BetriebsstundenTage
            {
                get { return _BetriebsstundenTage; }
                set
                {
                    _BetriebsstundenTage = value;
                }
            }
            public string BetriebsstundenStunden
            {
                get { return _BetriebsstundenStunden; }
                set
                {
                    _BetriebsstundenStunden = value;
                }
            }
            public string BetriebsstundenMinuten
            {
                get { return _BetriebsstundenMinuten; }
                set
                {
                    _BetriebsstundenMinuten = value;
                }
            }

            /// <summary>
            /// From here on every setter raises the null-name notification again.
            /// </summary>
            public string ParameterIDFalsch
            {
                get { return _ParameterIDFalsch; }
                set
                {
                    _ParameterIDFalsch = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// Action tooltips. Read_Language_File fills them with backslash-n converted to
            /// Environment.NewLine.
            /// </summary>
            public string UploadTooltip
            {
                get { return _UploadTooltip; }
                set
                {
                    _UploadTooltip = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            public string DownloadTooltip
            {
                get { return _DownloadTooltip; }
                set
                {
                    _DownloadTooltip = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string SperrenTooltip
            {
                get { return _SperrenTooltip; }
                set
                {
                    _SperrenTooltip = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// PIN format messages for digit-only and four-digit input.
            /// </summary>
            public string BEU_Sperren_Notice_3_Text
            {
                get { return _BEU_Sperren_Notice_3_Text; }
                set
                {
                    _BEU_Sperren_Notice_3_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BEU_Sperren_Notice_4_Text
            {
                get { return _BEU_Sperren_Notice_4_Text; }
                set
                {
                    _BEU_Sperren_Notice_4_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BetriebsstundenTooltipp_Text
            {
                get { return _BetriebsstundenTooltipp_Text; }
                set
                {
                    _BetriebsstundenTooltipp_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_PIN_Clear_Text
            {
                get { return _Service_PIN_Clear_Text; }
                set
                {
                    _Service_PIN_Clear_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Betriebsart_Dialog_Text
            {
                get { return _Betriebsart_Dialog_Text; }
                set
                {
                    _Betriebsart_Dialog_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }




            /// <summary>
            /// Save and load tooltips, filled in the plain-text step of Read_Language_File.
            /// </summary>
            public string SaveTooltip
            {
                get { return _SaveTooltip; }
                set
                {
                    _SaveTooltip = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LoadTooltip
            {
                get { return _LoadTooltip; }
                set
                {
                    _LoadTooltip = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// Failure texts for file loading, file saving and device transfer, sharing the title
            /// FehlgeschlagenTitel.
            /// </summary>
            public string LadenFehlgeschlagen
            {
                get { return _LadenFehlgeschlagen; }
                set
                {
                    _LadenFehlgeschlagen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string SpeichernFehlgeschlagen
            {
                get { return _SpeichernFehlgeschlagen; }
                set
                {
                    _SpeichernFehlgeschlagen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string FehlgeschlagenTitel
            {
                get { return _FehlgeschlagenTitel; }
                set
                {
                    _FehlgeschlagenTitel = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string UebertragungFehlgeschlagen
            {
                get { return _UebertragungFehlgeschlagen; }
                set
                {
                    _UebertragungFehlgeschlagen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// Message for actions refused while the PIN lock is active.
            /// </summary>
            public string PIN_gesperrt
            {
                get { return _PIN_gesperrt; }
                set
                {
                    _PIN_gesperrt = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LadenInkompatibel
            {
                get { return _LadenInkompatibel; }
                set
                {
                    _LadenInkompatibel = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Betriebsstunden
            {
                get { return _Betriebsstunden; }
                set
                {
                    _Betriebsstunden = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }



            /// <summary>
            /// Window title. It is bound through the DataContext the Language constructor sets.
            /// </summary>
            public string WindowTitle_Text
            {
                get { return _WindowTitle_Text; }
                set
                {
                    _WindowTitle_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Button captions, filled without newline conversion.
            /// </summary>
            public string Bt_Beenden_Text
            {
                get { return _Bt_Beenden_Text; }
                set
                {
                    _Bt_Beenden_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Bt_Werkseinstellung_Text
            {
                get { return _Bt_Werkseinstellung_Text; }
                set
                {
                    _Bt_Werkseinstellung_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// Holds text whose backslash-n pairs were turned into line breaks during load.
            /// </summary>
            public string TooltipBox_Text
            {
                get { return _TooltipBox_Text; }
                set
                {
                    _TooltipBox_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Filter interval labels, filled from the elements Filterwechsel, Filterwechsel_3, _6,
            /// _9 and _12.
            /// </summary>
            public string Filterwechsel_Text
            {
                get { return _Filterwechsel_Text; }
                set
                {
                    _Filterwechsel_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Filterwechsel_3_Text
            {
                get { return _Filterwechsel_3_Text; }
                set
                {
                    _Filterwechsel_3_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Filterwechsel_6_Text
            {
                get { return _Filterwechsel_6_Text; }
                set
                {
                    _Filterwechsel_6_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Filterwechsel_9_Text
            {
                get { return _Filterwechsel_9_Text; }
                set
                {
                    _Filterwechsel_9_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Filterwechsel_12_Text
            {
                get { return _Filterwechsel_12_Text; }
                set
                {
                    _Filterwechsel_12_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Ratio labels, filled from the Aufteilungsverhaeltnis elements with the same
            /// suffixes.
            /// </summary>
            public string Aufteilungsverhaeltnis_Text
            {
                get { return _Aufteilungsverhaeltnis_Text; }
                set
                {
                    _Aufteilungsverhaeltnis_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Aufteilungsverhaeltnis_11_Text
            {
                get { return _Aufteilungsverhaeltnis_11_Text; }
                set
                {
                    _Aufteilungsverhaeltnis_11_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Aufteilungsverhaeltnis_12_Text
            {
                get { return _Aufteilungsverhaeltnis_12_Text; }
                set
                {
                    _Aufteilungsverhaeltnis_12_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Aufteilungsverhaeltnis_23_Text
            {
                get { return _Aufteilungsverhaeltnis_23_Text; }
                set
                {
                    _Aufteilungsverhaeltnis_23_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Aufteilungsverhaeltnis_34_Text
            {
                get { return _Aufteilungsverhaeltnis_34_Text; }
                set
                {
                    _Aufteilungsverhaeltnis_34_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Aufteilungsverhaeltnis_35_Text
            {
                get { return _Aufteilungsverhaeltnis_35_Text; }
                set
                {
                    _Aufteilungsverhaeltnis_35_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Minimum fan stage labels.
            /// </summary>
            public string Mindestluefterstufe_Text
            {
                get { return _Mindestluefterstufe_Text; }
                set
                {
                    _Mindestluefterstufe_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Mindestluefterstufe_LS0_aktiv_Text
            {
                get { return _Mindestluefterstufe_LS0_aktiv_Text; }
                set
                {
                    _Mindestluefterstufe_LS0_aktiv_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Mindestluefterstufe_LS0_nicht_aktiv_Text
            {
                get { return _Mindestluefterstufe_LS0_nicht_aktiv_Text; }
                set
                {
                    _Mindestluefterstufe_LS0_nicht_aktiv_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// The displayed supply-air texts. These three are the properties Language_Init and
            /// Read_Language_File overwrite from the _V2 or _V3 set.
            /// </summary>
            public string Zulufteinstellungen_Text
            {
                get { return _Zulufteinstellungen_Text; }
                set
                {
                    _Zulufteinstellungen_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Zulufteinstellungen_Zuluft_Text
            {
                get { return _Zulufteinstellungen_Zuluft_Text; }
                set
                {
                    _Zulufteinstellungen_Zuluft_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Zulufteinstellungen_Alle_Text
            {
                get { return _Zulufteinstellungen_Alle_Text; }
                set
                {
                    _Zulufteinstellungen_Alle_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Holds texts read from the _V2 elements. They reach the display only when the
            /// parameter ID selects V2.
            /// </summary>
            public string Zulufteinstellungen_Text_V2
            {
                get { return _Zulufteinstellungen_Text_V2; }
                set
                {
                    _Zulufteinstellungen_Text_V2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Zulufteinstellungen_Zuluft_Text_V2
            {
                get { return _Zulufteinstellungen_Zuluft_Text_V2; }
                set
                {
                    _Zulufteinstellungen_Zuluft_Text_V2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Zulufteinstellungen_Alle_Text_V2
            {
                get { return _Zulufteinstellungen_Alle_Text_V2; }
                set
                {
                    _Zulufteinstellungen_Alle_Text_V2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Holds texts read from the unsuffixed Zulufteinstellungen elements. They reach the
            /// display only when the parameter ID selects V3.
            /// </summary>
            public string Zulufteinstellungen_Text_V3
            {
                get { return _Zulufteinstellungen_Text_V3; }
                set
                {
                    _Zulufteinstellungen_Text_V3 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Zulufteinstellungen_Zuluft_Text_V3
            {
                get { return _Zulufteinstellungen_Zuluft_Text_V3; }
                set
                {
                    _Zulufteinstellungen_Zuluft_Text_V3 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Zulufteinstellungen_Alle_Text_V3
            {
                get { return _Zulufteinstellungen_Alle_Text_V3; }
                set
                {
                    _Zulufteinstellungen_Alle_Text_V3 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// External contact labels. The Querluft text comes from the element named
            /// Funktion_Externer_Kontakt_Querluf.
            /// </summary>
            public string Funktion_Externer_Kontakt_Text
            {
                get { return _Funktion_Externer_Kontakt_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_Querluft_Text
            {
                get { return _Funktion_Externer_Kontakt_Querluft_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_Querluft_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_Zuluft_Text
            {
                get { return _Funktion_Externer_Kontakt_Zuluft_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_Zuluft_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_Abluft_Text
            {
                get { return _Funktion_Externer_Kontakt_Abluft_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_Abluft_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_LS_Text
            {
                get { return _Funktion_Externer_Kontakt_LS_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_LS_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_LS_ben_Text
            {
                get { return _Funktion_Externer_Kontakt_LS_ben_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_LS_ben_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_LS_1_Text
            {
                get { return _Funktion_Externer_Kontakt_LS_1_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_LS_1_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_LS_2_Text
            {
                get { return _Funktion_Externer_Kontakt_LS_2_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_LS_2_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_LS_3_Text
            {
                get { return _Funktion_Externer_Kontakt_LS_3_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_LS_3_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_LS_4_Text
            {
                get { return _Funktion_Externer_Kontakt_LS_4_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_LS_4_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_LS_5_Text
            {
                get { return _Funktion_Externer_Kontakt_LS_5_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_LS_5_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_LS0_Text
            {
                get { return _Funktion_Externer_Kontakt_LS0_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_LS0_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Externer_Kontakt_LS5_Text
            {
                get { return _Funktion_Externer_Kontakt_LS5_Text; }
                set
                {
                    _Funktion_Externer_Kontakt_LS5_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Operating mode labels.
            /// </summary>
            public string Funktion_Bedienteil_Text
            {
                get { return _Funktion_Bedienteil_Text; }
                set
                {
                    _Funktion_Bedienteil_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Bedienteil_Aktiv_Text
            {
                get { return _Funktion_Bedienteil_Aktiv_Text; }
                set
                {
                    _Funktion_Bedienteil_Aktiv_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Bedienteil_WRG_Text
            {
                get { return _Funktion_Bedienteil_WRG_Text; }
                set
                {
                    _Funktion_Bedienteil_WRG_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Bedienteil_Querluft_Text
            {
                get { return _Funktion_Bedienteil_Querluft_Text; }
                set
                {
                    _Funktion_Bedienteil_Querluft_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Bedienteil_Zuluft_Text
            {
                get { return _Funktion_Bedienteil_Zuluft_Text; }
                set
                {
                    _Funktion_Bedienteil_Zuluft_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Bedienteil_Abluft_Text
            {
                get { return _Funktion_Bedienteil_Abluft_Text; }
                set
                {
                    _Funktion_Bedienteil_Abluft_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Sleep and party timer labels and units.
            /// </summary>
            public string Funktion_SchlummerParty_Text
            {
                get { return _Funktion_SchlummerParty_Text; }
                set
                {
                    _Funktion_SchlummerParty_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Schlummer_Text
            {
                get { return _Funktion_Schlummer_Text; }
                set
                {
                    _Funktion_Schlummer_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Funktion_Partymodus_Text
            {
                get { return _Funktion_Partymodus_Text; }
                set
                {
                    _Funktion_Partymodus_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Dauer_Schlummerfunktion_Text
            {
                get { return _Dauer_Schlummerfunktion_Text; }
                set
                {
                    _Dauer_Schlummerfunktion_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Dauer_Partymodus_Text
            {
                get { return _Dauer_Partymodus_Text; }
                set
                {
                    _Dauer_Partymodus_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Schlummerfunktion_Einheit_Text
            {
                get { return _Schlummerfunktion_Einheit_Text; }
                set
                {
                    _Schlummerfunktion_Einheit_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Partymodus_Einheit_Text
            {
                get { return _Partymodus_Einheit_Text; }
                set
                {
                    _Partymodus_Einheit_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Operating hours labels.
            /// </summary>
            public string Bt_Betriebsstunden_Text
            {
                get { return _Bt_Betriebsstunden_Text; }
                set
                {
                    _Bt_Betriebsstunden_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Gesamt_Betriebsstunden_Text
            {
                get { return _Gesamt_Betriebsstunden_Text; }
                set
                {
                    _Gesamt_Betriebsstunden_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// LED labels.
            /// </summary>
            public string LED_Anzeige_Text
            {
                get { return _LED_Anzeige_Text; }
                set
                {
                    _LED_Anzeige_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LED_Leuchtstaerke_Text
            {
                get { return _LED_Leuchtstaerke_Text; }
                set
                {
                    _LED_Leuchtstaerke_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LED_Leuchtstaerke_1_Text
            {
                get { return _LED_Leuchtstaerke_1_Text; }
                set
                {
                    _LED_Leuchtstaerke_1_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LED_Leuchtstaerke_2_Text
            {
                get { return _LED_Leuchtstaerke_2_Text; }
                set
                {
                    _LED_Leuchtstaerke_2_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LED_Leuchtstaerke_3_Text
            {
                get { return _LED_Leuchtstaerke_3_Text; }
                set
                {
                    _LED_Leuchtstaerke_3_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LED_Leuchtstaerke_4_Text
            {
                get { return _LED_Leuchtstaerke_4_Text; }
                set
                {
                    _LED_Leuchtstaerke_4_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LED_Leuchtstaerke_5_Text
            {
                get { return _LED_Leuchtstaerke_5_Text; }
                set
                {
                    _LED_Leuchtstaerke_5_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LED_Leuchtdauer_Text
            {
                get { return _LED_Leuchtdauer_Text; }
                set
                {
                    _LED_Leuchtdauer_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string LED_Leuchtdauer_Einheit_Text
            {
                get { return _LED_Leuchtdauer_Einheit_Text; }
                set
                {
                    _LED_Leuchtdauer_Einheit_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Exposed as LED_Dauerleuchten_Text but backed by _LED_Dauerleuchten.
            /// Read_Language_File fills it from the element LED_Dauerleuchten.
            /// </summary>
            public string LED_Dauerleuchten_Text
            {
                get { return _LED_Dauerleuchten; }
                set
                {
                    _LED_Dauerleuchten = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Label explaining the asterisk on factory-setting choices.
            /// </summary>
            public string Notice_Label_Text
            {
                get { return _Notice_Label_Text; }
                set
                {
                    _Notice_Label_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            //Service-Login
            public string Service_Login_Dialog_1
            {
                // Service login dialog texts, taken from the file without newline conversion.
                get { return _Service_Login_Dialog_1; }
                set
                {
                    _Service_Login_Dialog_1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_Login_Dialog_2
            {
                get { return _Service_Login_Dialog_2; }
                set
                {
                    _Service_Login_Dialog_2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_Login_Benutzername
            {
                get { return _Service_Login_Benutzername; }
                set
                {
                    _Service_Login_Benutzername = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_Login_Passwort
            {
                get { return _Service_Login_Passwort; }
                set
                {
                    _Service_Login_Passwort = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_Login_OK
            {
                get { return _Service_Login_OK; }
                set
                {
                    _Service_Login_OK = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_Login_Abbrechen
            {
                get { return _Service_Login_Abbrechen; }
                set
                {
                    _Service_Login_Abbrechen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_Login_Notice
            {
                get { return _Service_Login_Notice; }
                set
                {
                    _Service_Login_Notice = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }


            /// <summary>
            /// Start-up dialog texts, also without newline conversion.
            /// </summary>
            public string AppStartDialog1_Message_Text
            {
                get { return _AppStartDialog1_Message_Text; }
                set
                {
                    _AppStartDialog1_Message_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string AppStartDialog2_Message_Text
            {
                get { return _AppStartDialog2_Message_Text; }
                set
                {
                    _AppStartDialog2_Message_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string AppStartDialog_Caption_Confirm_Text
            {
                get { return _AppStartDialog_Caption_Confirm_Text; }
                set
                {
                    _AppStartDialog_Caption_Confirm_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// Device-conflict dialog message and title.
            /// </summary>
            public string DeviceConflict_Dialog_Message
            {
                get { return _DeviceConflict_Dialog_Message; }
                set
                {
                    _DeviceConflict_Dialog_Message = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string DeviceConflict_Dialog_Title
            {
                get { return _DeviceConflict_Dialog_Title; }
                set
                {
                    _DeviceConflict_Dialog_Title = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Service screen fan stage labels.
            /// </summary>
            public string Service_GUI_Luefterstufen
            {
                get { return _Service_GUI_Luefterstufen; }
                set
                {
                    _Service_GUI_Luefterstufen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Luefterstufe_1
            {
                get { return _Service_GUI_Luefterstufe_1; }
                set
                {
                    _Service_GUI_Luefterstufe_1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Luefterstufe_2
            {
                get { return _Service_GUI_Luefterstufe_2; }
                set
                {
                    _Service_GUI_Luefterstufe_2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Luefterstufe_3
            {
                get { return _Service_GUI_Luefterstufe_3; }
                set
                {
                    _Service_GUI_Luefterstufe_3 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Luefterstufe_4
            {
                get { return _Service_GUI_Luefterstufe_4; }
                set
                {
                    _Service_GUI_Luefterstufe_4 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Luefterstufe_5
            {
                get { return _Service_GUI_Luefterstufe_5; }
                set
                {
                    _Service_GUI_Luefterstufe_5 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Zuluftgeraete
            {
                get { return _Service_GUI_Zuluftgeraete; }
                set
                {
                    _Service_GUI_Zuluftgeraete = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Phase setpoint labels. The suffixed ones follow the ratio naming, e.g. _12 for 1:2.
            /// </summary>
            public string Service_GUI_Zuluftphase
            {
                get { return _Service_GUI_Zuluftphase; }
                set
                {
                    _Service_GUI_Zuluftphase = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Abluftphase
            {
                get { return _Service_GUI_Abluftphase; }
                set
                {
                    _Service_GUI_Abluftphase = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Abluftgeraete
            {
                get { return _Service_GUI_Abluftgeraete; }
                set
                {
                    _Service_GUI_Abluftgeraete = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Zuluftphase_11
            {
                get { return _Service_GUI_Zuluftphase_11; }
                set
                {
                    _Service_GUI_Zuluftphase_11 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Abluftphase_11
            {
                get { return _Service_GUI_Abluftphase_11; }
                set
                {
                    _Service_GUI_Abluftphase_11 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Zuluftphase_12
            {
                get { return _Service_GUI_Zuluftphase_12; }
                set
                {
                    _Service_GUI_Zuluftphase_12 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Abluftphase_12
            {
                get { return _Service_GUI_Abluftphase_12; }
                set
                {
                    _Service_GUI_Abluftphase_12 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Zuluftphase_23
            {
                get { return _Service_GUI_Zuluftphase_23; }
                set
                {
                    _Service_GUI_Zuluftphase_23 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Abluftphase_23
            {
                get { return _Service_GUI_Abluftphase_23; }
                set
                {
                    _Service_GUI_Abluftphase_23 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Zuluftphase_34
            {
                get { return _Service_GUI_Zuluftphase_34; }
                set
                {
                    _Service_GUI_Zuluftphase_34 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Abluftphase_34
            {
                get { return _Service_GUI_Abluftphase_34; }
                set
                {
                    _Service_GUI_Abluftphase_34 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Zuluftphase_35
            {
                get { return _Service_GUI_Zuluftphase_35; }
                set
                {
                    _Service_GUI_Zuluftphase_35 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Abluftphase_35
            {
                get { return _Service_GUI_Abluftphase_35; }
                set
                {
                    _Service_GUI_Abluftphase_35 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// Cycle time, switching delay and technical parameter labels.
            /// </summary>
            public string Service_GUI_Zykluszeit
            {
                get { return _Service_GUI_Zykluszeit; }
                set
                {
                    _Service_GUI_Zykluszeit = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Alle_Luefterstufen
            {
                get { return _Service_GUI_Alle_Luefterstufen; }
                set
                {
                    _Service_GUI_Alle_Luefterstufen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Umschaltverzoegerung
            {
                get { return _Service_GUI_Umschaltverzoegerung; }
                set
                {
                    _Service_GUI_Umschaltverzoegerung = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Technische_Parameter
            {
                get { return _Service_GUI_Technische_Parameter; }
                set
                {
                    _Service_GUI_Technische_Parameter = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Entprellzeit_Taster
            {
                get { return _Service_GUI_Entprellzeit_Taster; }
                set
                {
                    _Service_GUI_Entprellzeit_Taster = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Entprellzeit_Extern
            {
                get { return _Service_GUI_Entprellzeit_Extern; }
                set
                {
                    _Service_GUI_Entprellzeit_Extern = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Umschaltzeit_Luefterstufe
            {
                get { return _Service_GUI_Umschaltzeit_Luefterstufe; }
                set
                {
                    _Service_GUI_Umschaltzeit_Luefterstufe = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Service_GUI_Umschaltzeit_Betriebsart
            {
                get { return _Service_GUI_Umschaltzeit_Betriebsart; }
                set
                {
                    _Service_GUI_Umschaltzeit_Betriebsart = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Save-and-close caption of the service screen.
            /// </summary>
            public string Service_GUI_Speichern
            {
                get { return _Service_GUI_Speichern; }
                set
                {
                    _Service_GUI_Speichern = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }



            /// <summary>
            /// Tooltip properties. They hold plain-text defaults until Read_Language_File stores
            /// the HTML versions it builds.
            /// </summary>
            public string Tooltip_Filterwechsel
            {
                get { return _Tooltip_Filterwechsel; }
                set
                {
                    _Tooltip_Filterwechsel = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Tooltip_Aufteilungsverhaeltnis
            {
                get { return _Tooltip_Aufteilungsverhaeltnis; }
                set
                {
                    _Tooltip_Aufteilungsverhaeltnis = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Tooltip_Mindestluefterstufe
            {
                get { return _Tooltip_Mindestluefterstufe; }
                set
                {
                    _Tooltip_Mindestluefterstufe = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            public string Tooltipp_ZuluftEinstellung
            {
                get { return _Tooltipp_ZuluftEinstellung; }
                set
                {
                    _Tooltipp_ZuluftEinstellung = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// Variant tooltip, read from its own element and not selected by parameter ID in this
            /// code.
            /// </summary>
            public string Tooltipp_ZuluftEinstellung_V2
            {
                get { return _Tooltipp_ZuluftEinstellung_V2; }
                set
                {
                    _Tooltipp_ZuluftEinstellung_V2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Tooltipp_FunktionenExternerKontakt
            {
                get { return _Tooltipp_FunktionenExternerKontakt; }
                set
                {
                    _Tooltipp_FunktionenExternerKontakt = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Tooltipp_FunktionenExternerKontakt_V2
            {
                get { return _Tooltipp_FunktionenExternerKontakt_V2; }
                set
                {
                    _Tooltipp_FunktionenExternerKontakt_V2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Tooltipp_FunktionBedienteil
            {
                get { return _Tooltipp_FunktionBedienteil; }
                set
                {
                    _Tooltipp_FunktionBedienteil = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// Filled from element Tooltipp_FunktionBedienteil_ID3.
            /// </summary>
            public string Tooltipp_FunktionBedienteil_ID3_Text
            {
                get { return _Tooltipp_FunktionBedienteil_ID3_Text; }
                set
                {
                    _Tooltipp_FunktionBedienteil_ID3_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Tooltipp_LEDAnzeige
            {
                get { return _Tooltipp_LEDAnzeige; }
                set
                {
                    _Tooltipp_LEDAnzeige = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Tooltipp_TechnischeParameter
            {
                get { return _Tooltipp_TechnischeParameter; }
                set
                {
                    _Tooltipp_TechnischeParameter = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string Tooltipp_Luefterstufen
            {
                get { return _Tooltipp_Luefterstufen; }
                set
                {
                    _Tooltipp_Luefterstufen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// Filled from element Tooltipp_SchlummerParty.
            /// </summary>
            public string Tooltipp_SchlummerParty_Text
            {
                get { return _Tooltipp_SchlummerParty_Text; }
                set
                {
                    _Tooltipp_SchlummerParty_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            //EcoVent Verso
            public string BEU_Sperren_Title_Text
            {
                // Lock and unlock dialog texts, filled in the plain-text step with backslash-n
                // converted.
                get { return _BEU_Sperren_Title_Text; }
                set
                {
                    _BEU_Sperren_Title_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BEU_Sperren_Pin_Text
            {
                get { return _BEU_Sperren_Pin_Text; }
                set
                {
                    _BEU_Sperren_Pin_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BEU_Sperren_Confirm_Text
            {
                get { return _BEU_Sperren_Confirm_Text; }
                set
                {
                    _BEU_Sperren_Confirm_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BEU_Sperren_Sperren_Text
            {
                get { return _BEU_Sperren_Sperren_Text; }
                set
                {
                    _BEU_Sperren_Sperren_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BEU_Sperren_Abbrechen_Text
            {
                get { return _BEU_Sperren_Abbrechen_Text; }
                set
                {
                    _BEU_Sperren_Abbrechen_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BEU_Sperren_Entsperren_Text
            {
                get { return _BEU_Sperren_Entsperren_Text; }
                set
                {
                    _BEU_Sperren_Entsperren_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            /// <summary>
            /// Dialog prompts for setting a PIN and for entering it to unlock.
            /// </summary>
            public string BEU_Sperren_Dialog_1_Text
            {
                get { return _BEU_Sperren_Dialog_1_Text; }
                set
                {
                    _BEU_Sperren_Dialog_1_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BEU_Sperren_Dialog_2_Text
            {
                get { return _BEU_Sperren_Dialog_2_Text; }
                set
                {
                    _BEU_Sperren_Dialog_2_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BEU_Sperren_Dialog_3_Text
            {
                get { return _BEU_Sperren_Dialog_3_Text; }
                set
                {
                    _BEU_Sperren_Dialog_3_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            /// <summary>
            /// PIN mismatch and invalid-PIN messages.
            /// </summary>
            public string BEU_Sperren_Notice_1_Text
            {
                get { return _BEU_Sperren_Notice_1_Text; }
                set
                {
                    _BEU_Sperren_Notice_1_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }
            public string BEU_Sperren_Notice_2_Text
            {
                get { return _BEU_Sperren_Notice_2_Text; }
                set
                {
                    _BEU_Sperren_Notice_2_Text = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(null));
                }
            }

            #endregion Eigenschaften und Ereignisse

            /// <summary>
            /// Raised by every notifying setter with a null property name. A binding engine
            /// subscribed here rereads all properties of this object on each event.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Reads the event once through ?., so nothing happens when no handler is attached. All
            /// callers in this class pass arguments with a null property name.
            /// </summary>
            protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                PropertyChanged?.Invoke(this, e);
            }
        }

    }
}
