/*
 * Declares every control of the main window as a field and builds the whole visual tree in code.
 * InitializeComponent first walks the non-public instance fields by reflection: it names each
 * FrameworkElement after its field, derives radio groups from the name, gives images a gray
 * placeholder and turns each _Factory element into a hidden green star. It then binds texts to
 * DataContext properties and nests the controls with the small static helpers (Mit, Reihe, Spalte,
 * Gruppe, Rahmen, Knopf, Spalten, Zelle). It sets the first visibilities and ends by calling
 * ConnectNamedElements, which attaches the handlers and fills both level combo boxes. Most
 * customer settings have a twin with the suffix _Service in the service view; Feld finds fields by
 * composed names, so a renamed field fails only at run time.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;
using System.Reflection;
using CMControls;




namespace KWL_45_BEU
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Assigned to the window's TaskbarItemInfo property in ConnectNamedElements.
        /// </summary>
        internal TaskbarItemInfo tbio = new TaskbarItemInfo();
        /// <summary>
        /// Sits in the header row with a width of 120. Its SelectionChanged and MouseLeave handlers
        /// are attached in ConnectNamedElements; no items are added in this file.
        /// </summary>
        internal ComboBox LanguageSelector = new ComboBox();
        /// <summary>
        /// Header buttons; their content is bound to the *_Text properties and their Click handlers
        /// are attached in ConnectNamedElements.
        /// </summary>
        internal Button Bt_Beenden = new Button();
        internal Button Bt_Werkseinstellung = new Button();
        internal Button Bt_Betriebsstunden = new Button();
        /// <summary>
        /// Maximum is 1, so a Value of 0.5 shows half a bar. It starts both Collapsed and at Height
        /// 0, so setting Visibility alone still leaves it zero pixels high.
        /// </summary>
        internal ProgressBar ProgressIndicator = new ProgressBar();
        /// <summary>
        /// The debug controls start disabled and collapsed and sit in a DockPanel docked to the
        /// right. The two buttons are docked on top, and DebugDisplay fills the rest as the last
        /// child.
        /// </summary>
        internal Button SaveDebugLog = new Button();
        internal Button ClearDebugLog = new Button();
        /// <summary>
        /// Added last to the outer DockPanel, so it takes whatever space the header, progress bar,
        /// debug column and the two views leave. Its vertical scrolling is off, so the hosted
        /// browser gets a bounded height.
        /// </summary>
        internal ScrollViewer TooltipViewer = new ScrollViewer();
        /// <summary>
        /// The only content of TooltipViewer.
        /// </summary>
        internal WebBrowser TooltipBox = new WebBrowser();

        // Kundenansicht
        internal Grid CustomerGrid = new Grid();
        /// <summary>
        /// First element of the header row; like every Image field it shows the frozen 24×24 light
        /// gray rectangle with Stretch.None.
        /// </summary>
        internal System.Windows.Controls.Image IconLogo = new System.Windows.Controls.Image();
        /// <summary>
        /// One of the info icons; each gets both InfoIcon_Hover and InfoIcon_Click in
        /// ConnectNamedElements.
        /// </summary>
        internal System.Windows.Controls.Image IconFilterwechsel = new System.Windows.Controls.Image();
        internal Label L_Filterwechsel = new Label();
        /// <summary>
        /// The group name is the text before the first underscore, so the four P040 options form
        /// the group "P040". Their _Service copies form "P040_Service".
        /// </summary>
        internal RadioButton P040_3 = new RadioButton();
        /// <summary>
        /// Because its name contains "_Factory", the naming loop gives it the content "*", a green
        /// foreground and Visibility.Hidden, so it keeps its place in the row while unseen.
        /// </summary>
        internal Label P040_3_Factory = new Label();
        internal RadioButton P040_6 = new RadioButton();
        internal Label P040_6_Factory = new Label();
        internal RadioButton P040_9 = new RadioButton();
        internal Label P040_9_Factory = new Label();
        internal RadioButton P040_12 = new RadioButton();
        internal Label P040_12_Factory = new Label();
        internal System.Windows.Controls.Image IconAufteilungsverhaeltnis = new System.Windows.Controls.Image();
        /// <summary>
        /// A TextBlock rather than a Label, so Texte binds its TextProperty instead of
        /// ContentProperty.
        /// </summary>
        internal TextBlock L_Aufteilungsverhaeltnis = new TextBlock();
        /// <summary>
        /// The five P050 options share the group "P050". Only their _Service copies get a Checked
        /// handler in this file.
        /// </summary>
        internal RadioButton P050_1_1 = new RadioButton();
        internal Label P050_1_1_Factory = new Label();
        internal RadioButton P050_1_2 = new RadioButton();
        internal Label P050_1_2_Factory = new Label();
        internal RadioButton P050_2_3 = new RadioButton();
        internal Label P050_2_3_Factory = new Label();
        internal RadioButton P050_3_4 = new RadioButton();
        internal Label P050_3_4_Factory = new Label();
        internal RadioButton P050_3_5 = new RadioButton();
        internal Label P050_3_5_Factory = new Label();
        internal System.Windows.Controls.Image IconMindestluefterstufe = new System.Windows.Controls.Image();
        internal Label L_Mindestluefterstufe = new Label();
        /// <summary>
        /// Splitting "P009_LS0_nicht_aktiv" at '_' yields "P009", the group both minimum-level
        /// options share.
        /// </summary>
        internal RadioButton P009_LS0_nicht_aktiv = new RadioButton();
        internal Label P009_LS0_nicht_aktiv_Factory = new Label();
        internal RadioButton P009_LS0_aktiv = new RadioButton();
        internal Label P009_LS0_aktiv_Factory = new Label();
        /// <summary>
        /// Rahmen makes the whole slumber/party group the child of this Border, so hiding the
        /// border hides that entire group.
        /// </summary>
        internal Border Schl_Party = new Border();
        internal System.Windows.Controls.Image IconFunktionSchlummerParty = new System.Windows.Controls.Image();
        internal Label L_Funktion_SchlummerParty = new Label();
        /// <summary>
        /// A CheckBox, so the naming loop sets no group name. The slumber and party options can be
        /// checked independently.
        /// </summary>
        internal CheckBox PAR_SCHLUMMER_PARTY_AKTIV_0 = new CheckBox();
        internal Label PAR_SCHLUMMER_PARTY_AKTIV_0_Factory = new Label();
        internal Label L_Schlummerdauer_Dauer = new Label();
        /// <summary>
        /// Shares a row with its check box, its caption and its unit label.
        /// </summary>
        internal SpinBox PAR_SCHLUMMER_DAUER = new SpinBox();
        internal Label L_Schlummerdauer_Einheit = new Label();
        internal CheckBox PAR_SCHLUMMER_PARTY_AKTIV_1 = new CheckBox();
        internal Label PAR_SCHLUMMER_PARTY_AKTIV_1_Factory = new Label();
        internal Label L_Partymodus_Dauer = new Label();
        internal SpinBox PAR_PARTY_DAUER = new SpinBox();
        internal Label L_Partydauer_Einheit = new Label();
        internal System.Windows.Controls.Image IconFunktionenExternerKontakt = new System.Windows.Controls.Image();
        internal Label L_FunktionExternerKontakt = new Label();
        internal RadioButton P008_Querluft = new RadioButton();
        internal Label P008_Querluft_Factory = new Label();
        internal RadioButton P008_Zuluft = new RadioButton();
        internal Label P008_Zuluft_Factory = new Label();
        internal RadioButton P008_Abluft = new RadioButton();
        internal Label P008_Abluft_Factory = new Label();
        /// <summary>
        /// Caption of the external-contact level combo box, bound to
        /// Funktion_Externer_Kontakt_LS_Text.
        /// </summary>
        internal Label PAR_EXT_STUFE_Text = new Label();
        /// <summary>
        /// ConnectNamedElements adds PAR_EXT_STUFE_0 to _5 in that order, so SelectedIndex n is the
        /// entry PAR_EXT_STUFE_n.
        /// </summary>
        internal ComboBox PAR_EXT_STUFE = new ComboBox();
        /// <summary>
        /// The _Factory text blocks for the combo entries are declared apart from their
        /// ComboBoxItem. InitializeComponent puts each into its item, after the level's text.
        /// </summary>
        internal ComboBoxItem PAR_EXT_STUFE_0 = new ComboBoxItem();
        /// <summary>
        /// A TextBlock, so the naming loop sets its Text to "*" rather than Content.
        /// InitializeComponent then wraps it with the level's text in a WrapPanel that becomes the
        /// item's content.
        /// </summary>
        internal TextBlock PAR_EXT_STUFE_0_Factory = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_1 = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_1_Factory = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_2 = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_2_Factory = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_3 = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_3_Factory = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_4 = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_4_Factory = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_5 = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_5_Factory = new TextBlock();
        /// <summary>
        /// Wraps the row with the level-0 and level-5 options of the external contact.
        /// </summary>
        internal Border P008_Border = new Border();
        internal RadioButton P008_LS0 = new RadioButton();
        internal Label P008_LS0_Factory = new Label();
        internal RadioButton P008_LS5 = new RadioButton();
        internal Label P008_LS5_Factory = new Label();
        internal System.Windows.Controls.Image IconZuluftEinstellung = new System.Windows.Controls.Image();
        internal Label L_ZuluftEinstellungen = new Label();
        internal RadioButton P007_Zuluft = new RadioButton();
        internal Label P007_Zuluft_Factory = new Label();
        internal RadioButton P007_Alle = new RadioButton();
        internal Label P007_Alle_Factory = new Label();
        /// <summary>
        /// Starts Hidden and shares an unnamed Grid with Ba_V3, so both lie on top of each other.
        /// Hidden keeps its size in that shared cell.
        /// </summary>
        internal Border Ba_V2 = new Border();
        internal System.Windows.Controls.Image IconFunktionBedienteil = new System.Windows.Controls.Image();
        internal Label L_FunktionBedienteil = new Label();
        internal RadioButton P102_Aktiv = new RadioButton();
        internal Label P102_Aktiv_Factory = new Label();
        internal RadioButton P102_WRG = new RadioButton();
        internal Label P102_WRG_Factory = new Label();
        internal RadioButton P102_Querluft = new RadioButton();
        internal Label P102_Querluft_Factory = new Label();
        internal RadioButton P102_Zuluft = new RadioButton();
        internal Label P102_Zuluft_Factory = new Label();
        /// <summary>
        /// The other overlapping option panel; it is visible at start. It holds check boxes, so
        /// several of its options can be on at once.
        /// </summary>
        internal Border Ba_V3 = new Border();
        internal System.Windows.Controls.Image Icon2FunktionBedienteil = new System.Windows.Controls.Image();
        internal Label L_Funktion2Bedienteil = new Label();
        internal CheckBox P102_WRG2 = new CheckBox();
        internal Label P102_WRG2_Factory = new Label();
        internal CheckBox P102_Querluft2 = new CheckBox();
        internal Label P102_Querluft2_Factory = new Label();
        internal CheckBox P102_Zuluft2 = new CheckBox();
        internal Label P102_Zuluft2_Factory = new Label();
        internal CheckBox P102_Abluft2 = new CheckBox();
        internal Label P102_Abluft2_Factory = new Label();
        internal System.Windows.Controls.Image IconLEDAnzeige = new System.Windows.Controls.Image();
        internal Label L_LEDAnzeige = new Label();
        internal Label L_Leuchtstaerke = new Label();
        /// <summary>
        /// The five brightness options form the group "P106". Levels 4 and 5 start Hidden in both
        /// views.
        /// </summary>
        internal RadioButton P106_1 = new RadioButton();
        internal Label P106_1_Factory = new Label();
        internal RadioButton P106_2 = new RadioButton();
        internal Label P106_2_Factory = new Label();
        internal RadioButton P106_3 = new RadioButton();
        internal Label P106_3_Factory = new Label();
        internal RadioButton P106_4 = new RadioButton();
        internal Label P106_4_Factory = new Label();
        internal RadioButton P106_5 = new RadioButton();
        internal Label P106_5_Factory = new Label();
        internal Label L_Leuchtdauer = new Label();
        /// <summary>
        /// LED lighting duration, placed between its caption and unit label.
        /// </summary>
        internal SpinBox P105 = new SpinBox();
        internal Label L_Leuchtdauer_Einheit = new Label();
        internal Label L_Dauerleuchten = new Label();
        /// <summary>
        /// Permanent-lighting check box with its own factory star after it.
        /// </summary>
        internal CheckBox P107 = new CheckBox();
        internal Label P107_Factory = new Label();
        /// <summary>
        /// Neither operating-hours label gets a text binding here. They are placed directly in the
        /// right column under the LED group.
        /// </summary>
        internal Label L_Betriebsstunden = new Label();
        internal Label L_Betriebsstunden2 = new Label();
        /// <summary>
        /// Knopf makes DownloadIcon the button's content; the Click handler reads from the device.
        /// </summary>
        internal Button DeviceDownloadCustomer = new Button();
        internal System.Windows.Controls.Image DownloadIcon = new System.Windows.Controls.Image();
        internal Button DeviceUploadCustomer = new Button();
        internal System.Windows.Controls.Image UploadIcon = new System.Windows.Controls.Image();
        /// <summary>
        /// Its content is a WrapPanel with LockIcon and UnlockIcon. UnlockIcon starts Collapsed, so
        /// only one icon takes space and swapping their visibilities switches the picture.
        /// </summary>
        internal Button DeviceLockCustomer = new Button();
        internal System.Windows.Controls.Image LockIcon = new System.Windows.Controls.Image();
        internal System.Windows.Controls.Image UnlockIcon = new System.Windows.Controls.Image();
        /// <summary>
        /// File buttons at the end of the customer button row, each showing only its icon.
        /// </summary>
        internal Button SaveFile = new Button();
        internal System.Windows.Controls.Image SaveFileIcon = new System.Windows.Controls.Image();
        internal Button LoadFile = new Button();
        internal System.Windows.Controls.Image LoadFileIcon = new System.Windows.Controls.Image();

        // Serviceansicht
        internal DockPanel ServicePanel = new DockPanel();
        /// <summary>
        /// Three labels in the top row of the service panel; they get no text in this file.
        /// </summary>
        internal Label ParameterGeladen = new Label();
        internal Label ParameterArt = new Label();
        internal Label ParameterPfad = new Label();
        /// <summary>
        /// First tab of the service view; its content is ServiceGrid.
        /// </summary>
        internal TabItem PWMTab = new TabItem();
        /// <summary>
        /// Gets six columns and nine auto-height rows. Row 0 holds the title; rows 1 to 3 hold the
        /// headers; fan level n occupies row n + 3, so level 1 is row 4 and level 5 is row 8.
        /// </summary>
        internal Grid ServiceGrid = new Grid();
        internal System.Windows.Controls.Image IconKonfigurationLuefterstufen = new System.Windows.Controls.Image();
        /// <summary>
        /// Fan level 1, column 1. V011_Locked was added to the same cell before it, so this box is
        /// drawn on top and the label only shows when the box is hidden.
        /// </summary>
        internal SpinBox V011 = new SpinBox();
        internal Label V011_Locked = new Label();
        internal SpinBox V012 = new SpinBox();
        internal SpinBox V013 = new SpinBox();
        internal SpinBox V014 = new SpinBox();
        internal SpinBox V015 = new SpinBox();
        internal SpinBox V021 = new SpinBox();
        internal Label V021_Locked = new Label();
        internal SpinBox V022 = new SpinBox();
        internal SpinBox V023 = new SpinBox();
        internal SpinBox V024 = new SpinBox();
        internal SpinBox V025 = new SpinBox();
        /// <summary>
        /// Header in row 2, column 3, above the V_ZU ratio boxes.
        /// </summary>
        internal Label Zuluftphase_Verhaeltnis = new Label();
        /// <summary>
        /// All five V_ZU_1_* boxes sit in row 4, column 3. The last one added (V_ZU_1_3_5) is drawn
        /// topmost, so only one may be visible at a time.
        /// </summary>
        internal SpinBox V_ZU_1_1_1 = new SpinBox();
        internal Label V_ZU_1_1_1_Locked = new Label();
        internal SpinBox V_ZU_1_1_2 = new SpinBox();
        internal SpinBox V_ZU_1_2_3 = new SpinBox();
        internal SpinBox V_ZU_1_3_4 = new SpinBox();
        internal SpinBox V_ZU_1_3_5 = new SpinBox();
        /// <summary>
        /// Header in row 3, column 3.
        /// </summary>
        internal Label Abluftgeraete_Zuluft = new Label();
        internal SpinBox V_ZU_2_1_1 = new SpinBox();
        internal SpinBox V_ZU_2_1_2 = new SpinBox();
        internal SpinBox V_ZU_2_2_3 = new SpinBox();
        internal SpinBox V_ZU_2_3_4 = new SpinBox();
        internal SpinBox V_ZU_2_3_5 = new SpinBox();
        /// <summary>
        /// Level 3: row 3 + 3 = 6, column 3, like every V_ZU_3_* box.
        /// </summary>
        internal SpinBox V_ZU_3_1_1 = new SpinBox();
        internal SpinBox V_ZU_3_1_2 = new SpinBox();
        internal SpinBox V_ZU_3_2_3 = new SpinBox();
        internal SpinBox V_ZU_3_3_4 = new SpinBox();
        internal SpinBox V_ZU_3_3_5 = new SpinBox();
        internal SpinBox V_ZU_4_1_1 = new SpinBox();
        internal SpinBox V_ZU_4_1_2 = new SpinBox();
        internal SpinBox V_ZU_4_2_3 = new SpinBox();
        internal SpinBox V_ZU_4_3_4 = new SpinBox();
        internal SpinBox V_ZU_4_3_5 = new SpinBox();
        internal SpinBox V_ZU_5_1_1 = new SpinBox();
        internal SpinBox V_ZU_5_1_2 = new SpinBox();
        internal SpinBox V_ZU_5_2_3 = new SpinBox();
        internal SpinBox V_ZU_5_3_4 = new SpinBox();
        internal SpinBox V_ZU_5_3_5 = new SpinBox();
        /// <summary>
        /// Header in row 2, column 4, above the V_AB ratio boxes.
        /// </summary>
        internal Label Abluftphase_Verhaeltnis = new Label();
        /// <summary>
        /// V_AB boxes use column 4 with the same stacking rule as V_ZU. For example, V_AB_2_2_3
        /// lands in row 5, column 4.
        /// </summary>
        internal SpinBox V_AB_1_1_1 = new SpinBox();
        internal Label V_AB_1_1_1_Locked = new Label();
        internal SpinBox V_AB_1_1_2 = new SpinBox();
        internal SpinBox V_AB_1_2_3 = new SpinBox();
        internal SpinBox V_AB_1_3_4 = new SpinBox();
        internal SpinBox V_AB_1_3_5 = new SpinBox();
        /// <summary>
        /// Header in row 3, column 4.
        /// </summary>
        internal Label Abluftgeraete_Abluft = new Label();
        internal SpinBox V_AB_2_1_1 = new SpinBox();
        internal SpinBox V_AB_2_1_2 = new SpinBox();
        internal SpinBox V_AB_2_2_3 = new SpinBox();
        internal SpinBox V_AB_2_3_4 = new SpinBox();
        internal SpinBox V_AB_2_3_5 = new SpinBox();
        internal SpinBox V_AB_3_1_1 = new SpinBox();
        internal SpinBox V_AB_3_1_2 = new SpinBox();
        internal SpinBox V_AB_3_2_3 = new SpinBox();
        internal SpinBox V_AB_3_3_4 = new SpinBox();
        internal SpinBox V_AB_3_3_5 = new SpinBox();
        internal SpinBox V_AB_4_1_1 = new SpinBox();
        internal SpinBox V_AB_4_1_2 = new SpinBox();
        internal SpinBox V_AB_4_2_3 = new SpinBox();
        internal SpinBox V_AB_4_3_4 = new SpinBox();
        internal SpinBox V_AB_4_3_5 = new SpinBox();
        internal SpinBox V_AB_5_1_1 = new SpinBox();
        internal SpinBox V_AB_5_1_2 = new SpinBox();
        internal SpinBox V_AB_5_2_3 = new SpinBox();
        internal SpinBox V_AB_5_3_4 = new SpinBox();
        internal SpinBox V_AB_5_3_5 = new SpinBox();
        /// <summary>
        /// Cycle-time column 5; V03n lands in row n + 3.
        /// </summary>
        internal SpinBox V031 = new SpinBox();
        internal SpinBox V032 = new SpinBox();
        internal SpinBox V033 = new SpinBox();
        internal SpinBox V034 = new SpinBox();
        internal SpinBox V035 = new SpinBox();
        /// <summary>
        /// Second tab of the service view; its content is ServiceGridCust.
        /// </summary>
        internal TabItem VariablenTab = new TabItem();
        /// <summary>
        /// Spalten gives it two columns, both in its single implicit row.
        /// </summary>
        internal Grid ServiceGridCust = new Grid();
        internal System.Windows.Controls.Image IconFilterwechselService = new System.Windows.Controls.Image();
        internal Label L_Filterwechsel_Service = new Label();
        /// <summary>
        /// The suffix check in the naming loop makes the group "P040_Service", so this copy never
        /// unchecks the customer options.
        /// </summary>
        internal RadioButton P040_3_Service = new RadioButton();
        internal Label P040_3_Factory_Service = new Label();
        internal RadioButton P040_6_Service = new RadioButton();
        internal Label P040_6_Factory_Service = new Label();
        internal RadioButton P040_9_Service = new RadioButton();
        internal Label P040_9_Factory_Service = new Label();
        internal RadioButton P040_12_Service = new RadioButton();
        internal Label P040_12_Factory_Service = new Label();
        internal System.Windows.Controls.Image IconAufteilungsverhaeltnisService = new System.Windows.Controls.Image();
        internal TextBlock L_Aufteilungsverhaeltnis_Service = new TextBlock();
        /// <summary>
        /// Each of the five service ratio options raises P050_Service_Checked when it becomes
        /// checked.
        /// </summary>
        internal RadioButton P050_1_1_Service = new RadioButton();
        internal Label P050_1_1_Factory_Service = new Label();
        internal RadioButton P050_1_2_Service = new RadioButton();
        internal Label P050_1_2_Factory_Service = new Label();
        internal RadioButton P050_2_3_Service = new RadioButton();
        internal Label P050_2_3_Factory_Service = new Label();
        internal RadioButton P050_3_4_Service = new RadioButton();
        internal Label P050_3_4_Factory_Service = new Label();
        internal RadioButton P050_3_5_Service = new RadioButton();
        internal Label P050_3_5_Factory_Service = new Label();
        internal System.Windows.Controls.Image IconMindestluefterstufeService = new System.Windows.Controls.Image();
        internal Label L_Mindestluefterstufe_Service = new Label();
        internal RadioButton P009_LS0_nicht_aktiv_Service = new RadioButton();
        internal Label P009_LS0_nicht_aktiv_Factory_Service = new Label();
        internal RadioButton P009_LS0_aktiv_Service = new RadioButton();
        internal Label P009_LS0_aktiv_Factory_Service = new Label();
        internal System.Windows.Controls.Image IconFunktionenExternerKontaktService = new System.Windows.Controls.Image();
        internal Label L_FunktionExternerKontakt_Service = new Label();
        internal RadioButton P008_Querluft_Service = new RadioButton();
        internal Label P008_Querluft_Factory_Service = new Label();
        internal RadioButton P008_Zuluft_Service = new RadioButton();
        internal Label P008_Zuluft_Factory_Service = new Label();
        internal RadioButton P008_Abluft_Service = new RadioButton();
        internal Label P008_Abluft_Factory_Service = new Label();
        internal Label PAR_EXT_STUFE_Text_Service = new Label();
        /// <summary>
        /// Filled with the six _Service items in index order, just like the customer combo box.
        /// </summary>
        internal ComboBox PAR_EXT_STUFE_Service = new ComboBox();
        internal ComboBoxItem PAR_EXT_STUFE_0_Service = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_0_Factory_Service = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_1_Service = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_1_Factory_Service = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_2_Service = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_2_Factory_Service = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_3_Service = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_3_Factory_Service = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_4_Service = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_4_Factory_Service = new TextBlock();
        internal ComboBoxItem PAR_EXT_STUFE_5_Service = new ComboBoxItem();
        internal TextBlock PAR_EXT_STUFE_5_Factory_Service = new TextBlock();
        internal Border P008_Border_Service = new Border();
        internal RadioButton P008_LS0_Service = new RadioButton();
        internal Label P008_LS0_Factory_Service = new Label();
        internal RadioButton P008_LS5_Service = new RadioButton();
        internal Label P008_LS5_Factory_Service = new Label();
        internal System.Windows.Controls.Image IconZuluftEinstellungService = new System.Windows.Controls.Image();
        internal Label L_ZuluftEinstellungen_Service = new Label();
        internal RadioButton P007_Zuluft_Service = new RadioButton();
        internal Label P007_Zuluft_Factory_Service = new Label();
        internal RadioButton P007_Alle_Service = new RadioButton();
        internal Label P007_Alle_Factory_Service = new Label();
        /// <summary>
        /// In the service layout this border stands at the top of the second column, not in the
        /// first column as on the customer side.
        /// </summary>
        internal Border Schl_Party_Service = new Border();
        internal System.Windows.Controls.Image IconFunktionSchlummerPartyService = new System.Windows.Controls.Image();
        internal Label L_Funktion_SchlummerParty_Service = new Label();
        internal CheckBox PAR_SCHLUMMER_PARTY_AKTIV_0_Service = new CheckBox();
        internal Label PAR_SCHLUMMER_PARTY_AKTIV_0_Factory_Service = new Label();
        internal Label L_Schlummerdauer_Dauer_Service = new Label();
        internal SpinBox PAR_SCHLUMMER_DAUER_Service = new SpinBox();
        internal Label L_Schlummerdauer_Einheit_Service = new Label();
        internal CheckBox PAR_SCHLUMMER_PARTY_AKTIV_1_Service = new CheckBox();
        internal Label PAR_SCHLUMMER_PARTY_AKTIV_1_Factory_Service = new Label();
        internal Label L_Partymodus_Dauer_Service = new Label();
        internal SpinBox PAR_PARTY_DAUER_Service = new SpinBox();
        internal Label L_Partydauer_Einheit_Service = new Label();
        /// <summary>
        /// Starts Hidden like Ba_V2 and overlaps Ba_Service_V3 in one Grid.
        /// </summary>
        internal Border Ba_Service_V2 = new Border();
        internal System.Windows.Controls.Image IconFunktionBedienteilService = new System.Windows.Controls.Image();
        internal Label L_FunktionBedienteil_Service = new Label();
        internal RadioButton P102_Aktiv_Service = new RadioButton();
        internal Label P102_Aktiv_Factory_Service = new Label();
        internal RadioButton P102_WRG_Service = new RadioButton();
        internal Label P102_WRG_Factory_Service = new Label();
        internal RadioButton P102_Querluft_Service = new RadioButton();
        internal Label P102_Querluft_Factory_Service = new Label();
        internal RadioButton P102_Zuluft_Service = new RadioButton();
        internal Label P102_Zuluft_Factory_Service = new Label();
        internal Border Ba_Service_V3 = new Border();
        internal System.Windows.Controls.Image Icon2FunktionBedienteilService = new System.Windows.Controls.Image();
        internal Label L_Funktion2Bedienteil_Service = new Label();
        internal CheckBox P102_WRG2_Service = new CheckBox();
        internal Label P102_WRG2_Factory_Service = new Label();
        internal CheckBox P102_Querluft2_Service = new CheckBox();
        internal Label P102_Querluft2_Factory_Service = new Label();
        internal CheckBox P102_Zuluft2_Service = new CheckBox();
        internal Label P102_Zuluft2_Factory_Service = new Label();
        internal CheckBox P102_Abluft2_Service = new CheckBox();
        internal Label P102_Abluft2_Factory_Service = new Label();
        internal System.Windows.Controls.Image IconLEDAnzeigeService = new System.Windows.Controls.Image();
        internal Label L_LEDAnzeige_Service = new Label();
        internal Label L_Leuchtstaerke_Service = new Label();
        internal RadioButton P106_1_Service = new RadioButton();
        internal Label P106_1_Factory_Service = new Label();
        internal RadioButton P106_2_Service = new RadioButton();
        internal Label P106_2_Factory_Service = new Label();
        internal RadioButton P106_3_Service = new RadioButton();
        internal Label P106_3_Factory_Service = new Label();
        internal RadioButton P106_4_Service = new RadioButton();
        internal Label P106_4_Factory_Service = new Label();
        internal RadioButton P106_5_Service = new RadioButton();
        internal Label P106_5_Factory_Service = new Label();
        internal Label L_Leuchtdauer_Service = new Label();
        internal SpinBox P105_Service = new SpinBox();
        internal Label L_Leuchtdauer_Einheit_Service = new Label();
        internal Label L_Dauerleuchten_Service = new Label();
        internal CheckBox P107_Service = new CheckBox();
        internal Label P107_Factory_Service = new Label();
        /// <summary>
        /// Three labels in the service right column with no text binding in this file.
        /// </summary>
        internal Label L_Betriebsstunden_Service = new Label();
        internal Label L_Dateipfad_Service = new Label();
        internal Label L_Dateipfad_Datum_Service = new Label();

        // Technische Parameter
        internal TabItem TechnikTab = new TabItem();
        /// <summary>
        /// Stacks the title row and five rows of a caption, a spin box and a unit label.
        /// </summary>
        internal StackPanel TechnischeParameterPanel = new StackPanel();
        internal System.Windows.Controls.Image IconTechnischeParameter = new System.Windows.Controls.Image();
        /// <summary>
        /// The first of each pair is the caption before its spin box; the _2 labels of the last
        /// four rows (and _3 here) are bound to ZehntelSekunden as units.
        /// </summary>
        internal Label L_Verzoegerung_Abluft_1 = new Label();
        internal Label L_Verzoegerung_Abluft_2 = new Label();
        internal Label L_Entprellzeit_Taster_1 = new Label();
        internal Label L_Entprellzeit_Extern_1 = new Label();
        internal Label L_Verzoegerung_Luefterstufe_1 = new Label();
        internal Label L_Verzoegerung_Betriebsart_1 = new Label();
        /// <summary>
        /// Placed between L_Verzoegerung_Abluft_1 and the unit label _3, with _2 after the unit.
        /// </summary>
        internal SpinBox P101 = new SpinBox();
        internal Label L_Verzoegerung_Abluft_3 = new Label();
        /// <summary>
        /// The parameter numbers do not follow the rows: P002 is debounce for the button, P005
        /// debounce for the external input, P003 fan-level switching and P006 mode switching.
        /// </summary>
        internal SpinBox P002 = new SpinBox();
        internal Label L_Entprellzeit_Taster_2 = new Label();
        internal SpinBox P005 = new SpinBox();
        internal Label L_Entprellzeit_Extern_2 = new Label();
        internal SpinBox P003 = new SpinBox();
        internal Label L_Verzoegerung_Luefterstufe_2 = new Label();
        internal SpinBox P006 = new SpinBox();
        internal Label L_Verzoegerung_Betriebsart_2 = new Label();
        /// <summary>
        /// Service button row docked at the bottom of ServicePanel; download and upload show only
        /// their icons.
        /// </summary>
        internal Button DeviceDownloadService = new Button();
        internal System.Windows.Controls.Image DownloadServiceIcon = new System.Windows.Controls.Image();
        internal Button DeviceUploadService = new Button();
        internal System.Windows.Controls.Image UploadServiceIcon = new System.Windows.Controls.Image();
        /// <summary>
        /// These two buttons show bound text rather than an icon.
        /// </summary>
        internal Button ServicePinClear = new Button();
        internal Button SaveServiceConfig = new Button();
        internal Button SaveFileService = new Button();
        internal System.Windows.Controls.Image SaveFileServiceIcon = new System.Windows.Controls.Image();
        internal Button LoadFileService = new Button();
        internal System.Windows.Controls.Image LoadFileServiceIcon = new System.Windows.Controls.Image();
        /// <summary>
        /// Read-only, wrapping, 400 wide, with a vertical scroll bar only when needed. Like both
        /// debug buttons it starts disabled and collapsed.
        /// </summary>
        internal TextBox DebugDisplay = new TextBox();

        /// <summary>
        /// Builds the window from the control fields above, as a MainWindow.xaml would: names,
        /// layout, text bindings to the LanguageSet (the DataContext) and first states. Ends with
        /// ConnectNamedElements.
        /// </summary>
        private void InitializeComponent()
        {
            // Every element gets its field name, as x:Name would; the info icons and the P050
            // options are told apart by it. The options of one parameter form one radio group,
            // the _Service copies their own.
            System.Windows.Media.DrawingImage platzhalter = new System.Windows.Media.DrawingImage(new System.Windows.Media.GeometryDrawing(
                System.Windows.Media.Brushes.LightGray, null, new System.Windows.Media.RectangleGeometry(new Rect(0, 0, 24, 24))));
            platzhalter.Freeze();
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                FrameworkElement element = field.GetValue(this) as FrameworkElement;
                if (element == null)
                    continue;
                element.Name = field.Name;
                if (element is RadioButton)
                    ((RadioButton)element).GroupName = field.Name.Split('_')[0] + (field.Name.EndsWith("_Service") ? "_Service" : "");
                if (element is System.Windows.Controls.Image)
                {
                    ((System.Windows.Controls.Image)element).Source = platzhalter;
                    ((System.Windows.Controls.Image)element).Stretch = System.Windows.Media.Stretch.None;
                }
                // Factory_Update shows the mark of each factory value.
                if (field.Name.Contains("_Factory"))
                {
                    if (element is TextBlock)
                        ((TextBlock)element).Text = "*";
                    else
                        ((ContentControl)element).Content = "*";
                    element.SetValue(System.Windows.Documents.TextElement.ForegroundProperty, System.Windows.Media.Brushes.Green);
                    element.Visibility = Visibility.Hidden;
                }
            }

            SetBinding(TitleProperty, "WindowTitle_Text");
            Texte("Bt_Werkseinstellung_Text", Bt_Werkseinstellung);
            Texte("Bt_Betriebsstunden_Text", Bt_Betriebsstunden);
            Texte("Bt_Beenden_Text", Bt_Beenden);
            Texte("Filterwechsel_Text", L_Filterwechsel, L_Filterwechsel_Service);
            Texte("Filterwechsel_3_Text", P040_3, P040_3_Service);
            Texte("Filterwechsel_6_Text", P040_6, P040_6_Service);
            Texte("Filterwechsel_9_Text", P040_9, P040_9_Service);
            Texte("Filterwechsel_12_Text", P040_12, P040_12_Service);
            Texte("Aufteilungsverhaeltnis_Text", L_Aufteilungsverhaeltnis, L_Aufteilungsverhaeltnis_Service);
            Texte("Aufteilungsverhaeltnis_11_Text", P050_1_1, P050_1_1_Service);
            Texte("Aufteilungsverhaeltnis_12_Text", P050_1_2, P050_1_2_Service);
            Texte("Aufteilungsverhaeltnis_23_Text", P050_2_3, P050_2_3_Service);
            Texte("Aufteilungsverhaeltnis_34_Text", P050_3_4, P050_3_4_Service);
            Texte("Aufteilungsverhaeltnis_35_Text", P050_3_5, P050_3_5_Service);
            Texte("Mindestluefterstufe_Text", L_Mindestluefterstufe, L_Mindestluefterstufe_Service);
            Texte("Mindestluefterstufe_LS0_nicht_aktiv_Text", P009_LS0_nicht_aktiv, P009_LS0_nicht_aktiv_Service);
            Texte("Mindestluefterstufe_LS0_aktiv_Text", P009_LS0_aktiv, P009_LS0_aktiv_Service);
            Texte("Funktion_SchlummerParty_Text", L_Funktion_SchlummerParty, L_Funktion_SchlummerParty_Service);
            Texte("Funktion_Schlummer_Text", PAR_SCHLUMMER_PARTY_AKTIV_0, PAR_SCHLUMMER_PARTY_AKTIV_0_Service);
            Texte("Dauer_Schlummerfunktion_Text", L_Schlummerdauer_Dauer, L_Schlummerdauer_Dauer_Service);
            Texte("Schlummerfunktion_Einheit_Text", L_Schlummerdauer_Einheit, L_Schlummerdauer_Einheit_Service);
            Texte("Funktion_Partymodus_Text", PAR_SCHLUMMER_PARTY_AKTIV_1, PAR_SCHLUMMER_PARTY_AKTIV_1_Service);
            Texte("Dauer_Partymodus_Text", L_Partymodus_Dauer, L_Partymodus_Dauer_Service);
            Texte("Partymodus_Einheit_Text", L_Partydauer_Einheit, L_Partydauer_Einheit_Service);
            Texte("Funktion_Externer_Kontakt_Text", L_FunktionExternerKontakt, L_FunktionExternerKontakt_Service);
            Texte("Funktion_Externer_Kontakt_Querluft_Text", P008_Querluft, P008_Querluft_Service);
            Texte("Funktion_Externer_Kontakt_Zuluft_Text", P008_Zuluft, P008_Zuluft_Service);
            Texte("Funktion_Externer_Kontakt_Abluft_Text", P008_Abluft, P008_Abluft_Service);
            Texte("Funktion_Externer_Kontakt_LS_Text", PAR_EXT_STUFE_Text, PAR_EXT_STUFE_Text_Service);
            Texte("Funktion_Externer_Kontakt_LS0_Text", P008_LS0, P008_LS0_Service);
            Texte("Funktion_Externer_Kontakt_LS5_Text", P008_LS5, P008_LS5_Service);
            Texte("Zulufteinstellungen_Text", L_ZuluftEinstellungen, L_ZuluftEinstellungen_Service);
            Texte("Zulufteinstellungen_Zuluft_Text", P007_Zuluft, P007_Zuluft_Service);
            Texte("Zulufteinstellungen_Alle_Text", P007_Alle, P007_Alle_Service);
            Texte("Funktion_Bedienteil_Text", L_FunktionBedienteil, L_FunktionBedienteil_Service, L_Funktion2Bedienteil, L_Funktion2Bedienteil_Service);
            Texte("Funktion_Bedienteil_Aktiv_Text", P102_Aktiv, P102_Aktiv_Service);
            Texte("Funktion_Bedienteil_WRG_Text", P102_WRG, P102_WRG_Service, P102_WRG2, P102_WRG2_Service);
            Texte("Funktion_Bedienteil_Querluft_Text", P102_Querluft, P102_Querluft_Service, P102_Querluft2, P102_Querluft2_Service);
            Texte("Funktion_Bedienteil_Zuluft_Text", P102_Zuluft, P102_Zuluft_Service, P102_Zuluft2, P102_Zuluft2_Service);
            Texte("Funktion_Bedienteil_Abluft_Text", P102_Abluft2, P102_Abluft2_Service);
            Texte("LED_Anzeige_Text", L_LEDAnzeige, L_LEDAnzeige_Service);
            Texte("LED_Leuchtstaerke_Text", L_Leuchtstaerke, L_Leuchtstaerke_Service);
            Texte("LED_Leuchtstaerke_1_Text", P106_1, P106_1_Service);
            Texte("LED_Leuchtstaerke_2_Text", P106_2, P106_2_Service);
            Texte("LED_Leuchtstaerke_3_Text", P106_3, P106_3_Service);
            Texte("LED_Leuchtstaerke_4_Text", P106_4, P106_4_Service);
            Texte("LED_Leuchtstaerke_5_Text", P106_5, P106_5_Service);
            Texte("LED_Leuchtdauer_Text", L_Leuchtdauer, L_Leuchtdauer_Service);
            Texte("LED_Leuchtdauer_Einheit_Text", L_Leuchtdauer_Einheit, L_Leuchtdauer_Einheit_Service);
            Texte("LED_Dauerleuchten_Text", L_Dauerleuchten, L_Dauerleuchten_Service);
            Texte("Service_PIN_Clear_Text", ServicePinClear);
            Texte("Service_GUI_Speichern", SaveServiceConfig);
            Texte("Service_GUI_Umschaltverzoegerung", L_Verzoegerung_Abluft_1);
            Texte("Service_GUI_Alle_Luefterstufen", L_Verzoegerung_Abluft_2);
            Texte("ZehntelSekunden", L_Verzoegerung_Abluft_3, L_Entprellzeit_Taster_2, L_Entprellzeit_Extern_2, L_Verzoegerung_Luefterstufe_2, L_Verzoegerung_Betriebsart_2);
            Texte("Service_GUI_Entprellzeit_Taster", L_Entprellzeit_Taster_1);
            Texte("Service_GUI_Entprellzeit_Extern", L_Entprellzeit_Extern_1);
            Texte("Service_GUI_Umschaltzeit_Luefterstufe", L_Verzoegerung_Luefterstufe_1);
            Texte("Service_GUI_Umschaltzeit_Betriebsart", L_Verzoegerung_Betriebsart_1);

            // Each level of the external contact shows its text and its factory mark.
            string[] stufen = { "ben", "1", "2", "3", "4", "5" };
            for (int i = 0; i < stufen.Length; i++)
            {
                foreach (string kopie in new[] { "", "_Service" })
                {
                    TextBlock stufe = new TextBlock();
                    Texte("Funktion_Externer_Kontakt_LS_" + stufen[i] + "_Text", stufe);
                    ((ComboBoxItem)Feld("PAR_EXT_STUFE_" + i + kopie)).Content = Reihe(stufe, Feld("PAR_EXT_STUFE_" + i + "_Factory" + kopie));
                }
            }

            // Kundenansicht
            Spalten(CustomerGrid,
                Spalte(
                    Gruppe(IconFilterwechsel, L_Filterwechsel, Reihe(P040_3, P040_3_Factory, P040_6, P040_6_Factory, P040_9, P040_9_Factory, P040_12, P040_12_Factory)),
                    Gruppe(IconAufteilungsverhaeltnis, L_Aufteilungsverhaeltnis, Reihe(P050_1_1, P050_1_1_Factory, P050_1_2, P050_1_2_Factory, P050_2_3, P050_2_3_Factory, P050_3_4, P050_3_4_Factory, P050_3_5, P050_3_5_Factory)),
                    Gruppe(IconMindestluefterstufe, L_Mindestluefterstufe, Reihe(P009_LS0_nicht_aktiv, P009_LS0_nicht_aktiv_Factory, P009_LS0_aktiv, P009_LS0_aktiv_Factory)),
                    Rahmen(Schl_Party, Gruppe(IconFunktionSchlummerParty, L_Funktion_SchlummerParty,
                        Reihe(PAR_SCHLUMMER_PARTY_AKTIV_0, PAR_SCHLUMMER_PARTY_AKTIV_0_Factory, L_Schlummerdauer_Dauer, PAR_SCHLUMMER_DAUER, L_Schlummerdauer_Einheit),
                        Reihe(PAR_SCHLUMMER_PARTY_AKTIV_1, PAR_SCHLUMMER_PARTY_AKTIV_1_Factory, L_Partymodus_Dauer, PAR_PARTY_DAUER, L_Partydauer_Einheit))),
                    Gruppe(IconFunktionenExternerKontakt, L_FunktionExternerKontakt,
                        Reihe(P008_Querluft, P008_Querluft_Factory, P008_Zuluft, P008_Zuluft_Factory, P008_Abluft, P008_Abluft_Factory),
                        Reihe(PAR_EXT_STUFE_Text, PAR_EXT_STUFE),
                        Rahmen(P008_Border, Reihe(P008_LS0, P008_LS0_Factory, P008_LS5, P008_LS5_Factory)))),
                Spalte(
                    Gruppe(IconZuluftEinstellung, L_ZuluftEinstellungen, Reihe(P007_Zuluft, P007_Zuluft_Factory, P007_Alle, P007_Alle_Factory)),
                    // Update_ParamID shows one of the two at a time.
                    Mit(new Grid(),
                        Rahmen(Ba_V2, Gruppe(IconFunktionBedienteil, L_FunktionBedienteil, Reihe(P102_Aktiv, P102_Aktiv_Factory, P102_WRG, P102_WRG_Factory, P102_Querluft, P102_Querluft_Factory, P102_Zuluft, P102_Zuluft_Factory))),
                        Rahmen(Ba_V3, Gruppe(Icon2FunktionBedienteil, L_Funktion2Bedienteil, Reihe(P102_WRG2, P102_WRG2_Factory, P102_Querluft2, P102_Querluft2_Factory, P102_Zuluft2, P102_Zuluft2_Factory, P102_Abluft2, P102_Abluft2_Factory)))),
                    Gruppe(IconLEDAnzeige, L_LEDAnzeige,
                        Reihe(L_Leuchtstaerke, P106_1, P106_1_Factory, P106_2, P106_2_Factory, P106_3, P106_3_Factory, P106_4, P106_4_Factory, P106_5, P106_5_Factory),
                        Reihe(L_Leuchtdauer, P105, L_Leuchtdauer_Einheit),
                        Reihe(L_Dauerleuchten, P107, P107_Factory)),
                    L_Betriebsstunden,
                    L_Betriebsstunden2,
                    Reihe(Knopf(DeviceDownloadCustomer, DownloadIcon), Knopf(DeviceUploadCustomer, UploadIcon), Knopf(DeviceLockCustomer, Reihe(LockIcon, UnlockIcon)), Knopf(SaveFile, SaveFileIcon), Knopf(LoadFile, LoadFileIcon)),
                    Beschriftung("Notice_Label_Text")));

            // Serviceansicht. PWM table columns: fan level, supply air units (supply and extract
            // phase), extract air units (supply and extract phase), cycle time.
            for (int spalte = 0; spalte < 6; spalte++)
                ServiceGrid.ColumnDefinitions.Add(new ColumnDefinition());
            for (int zeile = 0; zeile < 9; zeile++)
                ServiceGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Zelle(ServiceGrid, Reihe(IconKonfigurationLuefterstufen, Beschriftung("Service_GUI_Luefterstufen")), 0, 0, 6);
            Zelle(ServiceGrid, Beschriftung("Service_GUI_Zuluftgeraete"), 1, 1, 2);
            Zelle(ServiceGrid, Beschriftung("Service_GUI_Abluftgeraete"), 1, 3, 2);
            Zelle(ServiceGrid, Beschriftung("Service_GUI_Zuluftphase"), 2, 1);
            Zelle(ServiceGrid, Beschriftung("Service_GUI_Abluftphase"), 2, 2);
            Zelle(ServiceGrid, Zuluftphase_Verhaeltnis, 2, 3);
            Zelle(ServiceGrid, Abluftphase_Verhaeltnis, 2, 4);
            Zelle(ServiceGrid, Beschriftung("Service_GUI_Zykluszeit"), 2, 5);
            Zelle(ServiceGrid, Abluftgeraete_Zuluft, 3, 3);
            Zelle(ServiceGrid, Abluftgeraete_Abluft, 3, 4);
            // A _Locked label lies under its spin box and shows when the box is hidden; the five
            // ratio boxes of a row share one cell, Dynamic_Visibility shows one ratio at a time.
            Zelle(ServiceGrid, V011_Locked, 4, 1);
            Zelle(ServiceGrid, V021_Locked, 4, 2);
            Zelle(ServiceGrid, V_ZU_1_1_1_Locked, 4, 3);
            Zelle(ServiceGrid, V_AB_1_1_1_Locked, 4, 4);
            string[] verhaeltnisse = { "1_1", "1_2", "2_3", "3_4", "3_5" };
            for (int stufe = 1; stufe <= 5; stufe++)
            {
                Zelle(ServiceGrid, Beschriftung("Service_GUI_Luefterstufe_" + stufe), stufe + 3, 0);
                Zelle(ServiceGrid, Feld("V01" + stufe), stufe + 3, 1);
                Zelle(ServiceGrid, Feld("V02" + stufe), stufe + 3, 2);
                foreach (string verhaeltnis in verhaeltnisse)
                {
                    Zelle(ServiceGrid, Feld("V_ZU_" + stufe + "_" + verhaeltnis), stufe + 3, 3);
                    Zelle(ServiceGrid, Feld("V_AB_" + stufe + "_" + verhaeltnis), stufe + 3, 4);
                }
                Zelle(ServiceGrid, Feld("V03" + stufe), stufe + 3, 5);
            }
            PWMTab.Content = ServiceGrid;

            Spalten(ServiceGridCust,
                Spalte(
                    Gruppe(IconFilterwechselService, L_Filterwechsel_Service, Reihe(P040_3_Service, P040_3_Factory_Service, P040_6_Service, P040_6_Factory_Service, P040_9_Service, P040_9_Factory_Service, P040_12_Service, P040_12_Factory_Service)),
                    Gruppe(IconAufteilungsverhaeltnisService, L_Aufteilungsverhaeltnis_Service, Reihe(P050_1_1_Service, P050_1_1_Factory_Service, P050_1_2_Service, P050_1_2_Factory_Service, P050_2_3_Service, P050_2_3_Factory_Service, P050_3_4_Service, P050_3_4_Factory_Service, P050_3_5_Service, P050_3_5_Factory_Service)),
                    Gruppe(IconMindestluefterstufeService, L_Mindestluefterstufe_Service, Reihe(P009_LS0_nicht_aktiv_Service, P009_LS0_nicht_aktiv_Factory_Service, P009_LS0_aktiv_Service, P009_LS0_aktiv_Factory_Service)),
                    Gruppe(IconFunktionenExternerKontaktService, L_FunktionExternerKontakt_Service,
                        Reihe(P008_Querluft_Service, P008_Querluft_Factory_Service, P008_Zuluft_Service, P008_Zuluft_Factory_Service, P008_Abluft_Service, P008_Abluft_Factory_Service),
                        Reihe(PAR_EXT_STUFE_Text_Service, PAR_EXT_STUFE_Service),
                        Rahmen(P008_Border_Service, Reihe(P008_LS0_Service, P008_LS0_Factory_Service, P008_LS5_Service, P008_LS5_Factory_Service))),
                    Gruppe(IconZuluftEinstellungService, L_ZuluftEinstellungen_Service, Reihe(P007_Zuluft_Service, P007_Zuluft_Factory_Service, P007_Alle_Service, P007_Alle_Factory_Service))),
                Spalte(
                    Rahmen(Schl_Party_Service, Gruppe(IconFunktionSchlummerPartyService, L_Funktion_SchlummerParty_Service,
                        Reihe(PAR_SCHLUMMER_PARTY_AKTIV_0_Service, PAR_SCHLUMMER_PARTY_AKTIV_0_Factory_Service, L_Schlummerdauer_Dauer_Service, PAR_SCHLUMMER_DAUER_Service, L_Schlummerdauer_Einheit_Service),
                        Reihe(PAR_SCHLUMMER_PARTY_AKTIV_1_Service, PAR_SCHLUMMER_PARTY_AKTIV_1_Factory_Service, L_Partymodus_Dauer_Service, PAR_PARTY_DAUER_Service, L_Partydauer_Einheit_Service))),
                    // Update_ParamID shows one of the two at a time.
                    Mit(new Grid(),
                        Rahmen(Ba_Service_V2, Gruppe(IconFunktionBedienteilService, L_FunktionBedienteil_Service, Reihe(P102_Aktiv_Service, P102_Aktiv_Factory_Service, P102_WRG_Service, P102_WRG_Factory_Service, P102_Querluft_Service, P102_Querluft_Factory_Service, P102_Zuluft_Service, P102_Zuluft_Factory_Service))),
                        Rahmen(Ba_Service_V3, Gruppe(Icon2FunktionBedienteilService, L_Funktion2Bedienteil_Service, Reihe(P102_WRG2_Service, P102_WRG2_Factory_Service, P102_Querluft2_Service, P102_Querluft2_Factory_Service, P102_Zuluft2_Service, P102_Zuluft2_Factory_Service, P102_Abluft2_Service, P102_Abluft2_Factory_Service)))),
                    Gruppe(IconLEDAnzeigeService, L_LEDAnzeige_Service,
                        Reihe(L_Leuchtstaerke_Service, P106_1_Service, P106_1_Factory_Service, P106_2_Service, P106_2_Factory_Service, P106_3_Service, P106_3_Factory_Service, P106_4_Service, P106_4_Factory_Service, P106_5_Service, P106_5_Factory_Service),
                        Reihe(L_Leuchtdauer_Service, P105_Service, L_Leuchtdauer_Einheit_Service),
                        Reihe(L_Dauerleuchten_Service, P107_Service, P107_Factory_Service)),
                    L_Betriebsstunden_Service,
                    L_Dateipfad_Service,
                    L_Dateipfad_Datum_Service,
                    Beschriftung("Notice_Label_Text")));
            VariablenTab.Content = ServiceGridCust;

            // Technische Parameter: each spin box between its labels, its unit after it.
            Mit(TechnischeParameterPanel,
                Reihe(IconTechnischeParameter, Beschriftung("Service_GUI_Technische_Parameter")),
                Reihe(L_Verzoegerung_Abluft_1, P101, L_Verzoegerung_Abluft_3, L_Verzoegerung_Abluft_2),
                Reihe(L_Entprellzeit_Taster_1, P002, L_Entprellzeit_Taster_2),
                Reihe(L_Entprellzeit_Extern_1, P005, L_Entprellzeit_Extern_2),
                Reihe(L_Verzoegerung_Luefterstufe_1, P003, L_Verzoegerung_Luefterstufe_2),
                Reihe(L_Verzoegerung_Betriebsart_1, P006, L_Verzoegerung_Betriebsart_2));
            TechnikTab.Content = TechnischeParameterPanel;

            TabControl tabs = new TabControl();
            tabs.Items.Add(PWMTab);
            tabs.Items.Add(VariablenTab);
            tabs.Items.Add(TechnikTab);
            WrapPanel parameterInfo = Reihe(ParameterGeladen, ParameterArt, ParameterPfad);
            WrapPanel serviceKnoepfe = Reihe(Knopf(DeviceDownloadService, DownloadServiceIcon), Knopf(DeviceUploadService, UploadServiceIcon), ServicePinClear, SaveServiceConfig, Knopf(SaveFileService, SaveFileServiceIcon), Knopf(LoadFileService, LoadFileServiceIcon));
            DockPanel.SetDock(parameterInfo, Dock.Top);
            DockPanel.SetDock(serviceKnoepfe, Dock.Bottom);
            Mit(ServicePanel, parameterInfo, serviceKnoepfe, tabs);

            // Fenster
            SaveDebugLog.Content = "Debug-Log speichern";
            ClearDebugLog.Content = "Debug-Log löschen";
            DebugDisplay.IsReadOnly = true;
            DebugDisplay.TextWrapping = TextWrapping.Wrap;
            DebugDisplay.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            DebugDisplay.Width = 400;
            foreach (Control debug in new Control[] { SaveDebugLog, ClearDebugLog, DebugDisplay })
            {
                debug.IsEnabled = false;
                debug.Visibility = Visibility.Collapsed;
            }
            DockPanel.SetDock(SaveDebugLog, Dock.Top);
            DockPanel.SetDock(ClearDebugLog, Dock.Top);
            DockPanel debugSpalte = Mit(new DockPanel(), SaveDebugLog, ClearDebugLog, DebugDisplay);

            // The help box fills the viewer's height; the browser scrolls its own page.
            TooltipViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
            TooltipViewer.Content = TooltipBox;
            LanguageSelector.Width = 120;
            ProgressIndicator.Maximum = 1;
            ProgressIndicator.Visibility = Visibility.Collapsed;
            ProgressIndicator.Height = 0;

            WrapPanel kopfzeile = Reihe(IconLogo, LanguageSelector, Bt_Werkseinstellung, Bt_Betriebsstunden, Bt_Beenden);
            DockPanel.SetDock(kopfzeile, Dock.Top);
            DockPanel.SetDock(ProgressIndicator, Dock.Bottom);
            DockPanel.SetDock(debugSpalte, Dock.Right);
            DockPanel.SetDock(CustomerGrid, Dock.Left);
            DockPanel.SetDock(ServicePanel, Dock.Left);
            Content = Mit(new DockPanel(), kopfzeile, ProgressIndicator, debugSpalte, CustomerGrid, ServicePanel, TooltipViewer);

            // First states: the customer view of parameter ID 4 (Update_ParamID shows Ba_V2 for
            // ID 2), the service view closed as GUI_Toggle closes it (the login opens it), the
            // unlock icon for a locked PIN (PIN_Toggle), LED levels 4 and 5 after Ctrl+Shift+L,
            // the technical parameters after Ctrl+Shift+T.
            CustomerGrid.Width = 764;
            ServicePanel.Visibility = Visibility.Hidden;
            ServicePanel.Width = 0;
            Ba_V2.Visibility = Visibility.Hidden;
            Ba_Service_V2.Visibility = Visibility.Hidden;
            UnlockIcon.Visibility = Visibility.Collapsed;
            foreach (UIElement led in new UIElement[] { P106_4, P106_5, P106_4_Service, P106_5_Service })
                led.Visibility = Visibility.Hidden;
            TechnikTab.Visibility = Visibility.Collapsed;

            ConnectNamedElements();
        }

        /// <summary>
        /// The control field of that name.
        /// </summary>
        private FrameworkElement Feld(string name)
        {
            // GetField with Instance | NonPublic finds the internal fields. For example,
            // Feld("V01" + 3) returns V013. An unknown name makes GetField return null, so
            // GetValue throws a NullReferenceException.
            return (FrameworkElement)GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
        }

        /// <summary>
        /// Binds each element's text to the LanguageSet property, as {Binding property} would.
        /// </summary>
        private static void Texte(string property, params FrameworkElement[] elemente)
        {
            // TextBlocks get TextProperty, all other callers' elements (Labels, buttons, check and
            // radio buttons) get ContentProperty. SetBinding with a path string binds to the
            // element's inherited DataContext.
            foreach (FrameworkElement element in elemente)
                element.SetBinding(element is TextBlock ? TextBlock.TextProperty : ContentControl.ContentProperty, property);
        }

        /// <summary>
        /// A caption without a field of its own.
        /// </summary>
        private static Label Beschriftung(string property)
        {
            // The label is not in a field, so the naming loop never names it and nothing can reach
            // it later.
            Label label = new Label();
            Texte(property, label);
            return label;
        }

        /// <summary>
        /// The panel with the elements added as its children.
        /// </summary>
        private static T Mit<T>(T panel, params UIElement[] elemente) where T : Panel
        {
            // Children keep call order: the last child of a DockPanel fills the rest, and later
            // Grid children draw above earlier ones in the same cell. An element already in
            // another panel cannot be added again, so each field control may be placed only once.
            foreach (UIElement element in elemente)
                panel.Children.Add(element);
            return panel;
        }

        /// <summary>
        /// Elements side by side, wrapping where the width ends.
        /// </summary>
        private static WrapPanel Reihe(params UIElement[] elemente)
        {
            // WrapPanel defaults to horizontal, so the elements run left to right.
            return Mit(new WrapPanel(), elemente);
        }

        /// <summary>
        /// Elements stacked top to bottom in a vertical StackPanel.
        /// </summary>
        private static StackPanel Spalte(params UIElement[] elemente)
        {
            return Mit(new StackPanel(), elemente);
        }

        /// <summary>
        /// A setting: its info icon and caption, then its rows of options.
        /// </summary>
        private static StackPanel Gruppe(UIElement icon, UIElement caption, params UIElement[] reihen)
        {
            // The icon and caption form the first row; the option rows are appended below it in
            // the same StackPanel.
            StackPanel gruppe = Mit(Spalte(Reihe(icon, caption)), reihen);
            // Four pixels of space on every side of the group.
            gruppe.Margin = new Thickness(4);
            return gruppe;
        }

        /// <summary>
        /// Sets the given Border's single child and returns that same border, so it can be nested
        /// in a call.
        /// </summary>
        private static Border Rahmen(Border rahmen, UIElement inhalt)
        {
            rahmen.Child = inhalt;
            return rahmen;
        }

        /// <summary>
        /// Sets the button's content, which may be an Image or a panel of several images, and
        /// returns the button.
        /// </summary>
        private static Button Knopf(Button knopf, UIElement inhalt)
        {
            knopf.Content = inhalt;
            return knopf;
        }

        /// <summary>
        /// The grid gets one column for each panel.
        /// </summary>
        private static void Spalten(Grid grid, params UIElement[] spalten)
        {
            // Each panel adds one column and goes into it. With two Spalte arguments, the first
            // lands in column 0 and the second in column 1, both in row 0, since no rows are
            // defined.
            foreach (UIElement spalte in spalten)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                Zelle(grid, spalte, 0, grid.ColumnDefinitions.Count - 1);
            }
        }

        /// <summary>
        /// Sets the row, column and span before adding. When two elements share a cell, the later
        /// call draws on top.
        /// </summary>
        private static void Zelle(Grid grid, UIElement element, int zeile, int spalte, int spalten = 1)
        {
            Grid.SetRow(element, zeile);
            Grid.SetColumn(element, spalte);
            Grid.SetColumnSpan(element, spalten);
            grid.Children.Add(element);
        }

        /// <summary>
        /// Runs at the end of InitializeComponent, after every control has its name and place, and
        /// only attaches handlers, the taskbar info and the combo items.
        /// </summary>
        private void ConnectNamedElements()
        {
            // Window.TaskbarItemInfo takes the instance created with the field.
            TaskbarItemInfo = tbio;

            // Both language handlers belong to the combo box in the header row.
            LanguageSelector.SelectionChanged += Sprache_SelectionChanged;
            LanguageSelector.MouseLeave += LanguageSelector_MouseLeave;
            Bt_Beenden.Click += Beenden_Click;
            Bt_Werkseinstellung.Click += Werkseinstellung_Customer_Click;
            Bt_Betriebsstunden.Click += Betriebsstunden_Customer_Click;
            SaveDebugLog.Click += DebugLog_Speichern_Click;
            ClearDebugLog.Click += DebugLog_Loeschen_Click;

            // Info-Symbole
            IconFilterwechsel.MouseEnter += InfoIcon_Hover;
            // Every info icon gets the same pair of handlers. Icons hidden with their view or tab
            // cannot raise MouseEnter while hidden.
            IconFilterwechsel.MouseDown += InfoIcon_Click;
            IconAufteilungsverhaeltnis.MouseEnter += InfoIcon_Hover;
            IconAufteilungsverhaeltnis.MouseDown += InfoIcon_Click;
            IconMindestluefterstufe.MouseEnter += InfoIcon_Hover;
            IconMindestluefterstufe.MouseDown += InfoIcon_Click;
            IconFunktionSchlummerParty.MouseEnter += InfoIcon_Hover;
            IconFunktionSchlummerParty.MouseDown += InfoIcon_Click;
            IconFunktionenExternerKontakt.MouseEnter += InfoIcon_Hover;
            IconFunktionenExternerKontakt.MouseDown += InfoIcon_Click;
            IconZuluftEinstellung.MouseEnter += InfoIcon_Hover;
            IconZuluftEinstellung.MouseDown += InfoIcon_Click;
            IconFunktionBedienteil.MouseEnter += InfoIcon_Hover;
            IconFunktionBedienteil.MouseDown += InfoIcon_Click;
            Icon2FunktionBedienteil.MouseEnter += InfoIcon_Hover;
            Icon2FunktionBedienteil.MouseDown += InfoIcon_Click;
            IconLEDAnzeige.MouseEnter += InfoIcon_Hover;
            IconLEDAnzeige.MouseDown += InfoIcon_Click;
            IconKonfigurationLuefterstufen.MouseEnter += InfoIcon_Hover;
            IconKonfigurationLuefterstufen.MouseDown += InfoIcon_Click;
            IconFilterwechselService.MouseEnter += InfoIcon_Hover;
            IconFilterwechselService.MouseDown += InfoIcon_Click;
            IconAufteilungsverhaeltnisService.MouseEnter += InfoIcon_Hover;
            IconAufteilungsverhaeltnisService.MouseDown += InfoIcon_Click;
            IconMindestluefterstufeService.MouseEnter += InfoIcon_Hover;
            IconMindestluefterstufeService.MouseDown += InfoIcon_Click;
            IconFunktionenExternerKontaktService.MouseEnter += InfoIcon_Hover;
            IconFunktionenExternerKontaktService.MouseDown += InfoIcon_Click;
            IconZuluftEinstellungService.MouseEnter += InfoIcon_Hover;
            IconZuluftEinstellungService.MouseDown += InfoIcon_Click;
            IconFunktionSchlummerPartyService.MouseEnter += InfoIcon_Hover;
            IconFunktionSchlummerPartyService.MouseDown += InfoIcon_Click;
            IconFunktionBedienteilService.MouseEnter += InfoIcon_Hover;
            IconFunktionBedienteilService.MouseDown += InfoIcon_Click;
            Icon2FunktionBedienteilService.MouseEnter += InfoIcon_Hover;
            Icon2FunktionBedienteilService.MouseDown += InfoIcon_Click;
            IconLEDAnzeigeService.MouseEnter += InfoIcon_Hover;
            IconLEDAnzeigeService.MouseDown += InfoIcon_Click;
            // Lives on the technical tab, which starts collapsed.
            IconTechnischeParameter.MouseEnter += InfoIcon_Hover;
            IconTechnischeParameter.MouseDown += InfoIcon_Click;

            // Auswahl externe Stufe
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_0);
            // The order of the Add calls fixes the index of each level: item n is PAR_EXT_STUFE_n.
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_1);
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_2);
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_3);
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_4);
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_5);
            // The same order for the service copy keeps both combo boxes' indices aligned.
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_0_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_1_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_2_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_3_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_4_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_5_Service);

            // Kundenansicht
            DeviceDownloadCustomer.Click += Bedienteil_Lesen_Customer_Click;
            // Customer device and file buttons; their handlers are defined outside this file.
            DeviceUploadCustomer.Click += Bedienteil_Schreiben_Customer_Click;
            DeviceLockCustomer.Click += Bedienteil_Sperren_Customer_Click;
            SaveFile.Click += Datei_Schreiben_Customer_Click;
            LoadFile.Click += Datei_Lesen_Customer_Click;

            // Serviceansicht
            P050_1_1_Service.Checked += P050_Service_Checked;
            // All five service ratio options share one handler. Checked is raised only for the
            // option becoming checked, not for the one the group unchecks.
            P050_1_2_Service.Checked += P050_Service_Checked;
            P050_2_3_Service.Checked += P050_Service_Checked;
            P050_3_4_Service.Checked += P050_Service_Checked;
            P050_3_5_Service.Checked += P050_Service_Checked;
            // Service buttons docked at the bottom of ServicePanel; the PIN and configuration
            // buttons have text content.
            DeviceDownloadService.Click += Bedienteil_Lesen_Service_Click;
            DeviceUploadService.Click += Bedienteil_Schreiben_Service_Click;
            ServicePinClear.Click += ServicePin_Clear;
            SaveServiceConfig.Click += ServiceConfig_Uebernehmen;
            SaveFileService.Click += Datei_Schreiben_Service_Click;
            LoadFileService.Click += Datei_Lesen_Service_Click;
        }
    }
}
