using System.Drawing;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;
using System.Windows.Media.Animation;
using System.IO.Ports;
using System.Security.Permissions;
using Microsoft.Win32;
using CM_USB;
using CM_AUX;
using Renneren_Modbus;
using CMControls;




namespace KWL_45_BEU
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// All named controls are created in code as fields here. ConnectNamedElements wires their
        /// events and fills the combo boxes.
        /// </summary>
        internal TaskbarItemInfo tbio = new TaskbarItemInfo();
        internal ComboBox LanguageSelector = new ComboBox();
        internal Button Bt_Beenden = new Button();
        internal Button Bt_Werkseinstellung = new Button();
        internal Button Bt_Betriebsstunden = new Button();
        internal ProgressBar ProgressIndicator = new ProgressBar();
        internal Button SaveDebugLog = new Button();
        internal Button ClearDebugLog = new Button();
        internal ScrollViewer TooltipViewer = new ScrollViewer();
        internal WebBrowser TooltipBox = new WebBrowser();

        // Kundenansicht
        internal Grid CustomerGrid = new Grid();
        internal System.Windows.Controls.Image IconLogo = new System.Windows.Controls.Image();
        internal System.Windows.Controls.Image IconFilterwechsel = new System.Windows.Controls.Image();
        internal Label L_Filterwechsel = new Label();
        /// <summary>
        /// Each selectable option has a matching _Factory label or text block next to it. The pairs
        /// follow one naming rule, option name plus _Factory, so code that looks up the label by
        /// name needs the exact suffix.
        /// </summary>
        internal RadioButton P040_3 = new RadioButton();
        internal Label P040_3_Factory = new Label();
        internal RadioButton P040_6 = new RadioButton();
        internal Label P040_6_Factory = new Label();
        internal RadioButton P040_9 = new RadioButton();
        internal Label P040_9_Factory = new Label();
        internal RadioButton P040_12 = new RadioButton();
        internal Label P040_12_Factory = new Label();
        internal System.Windows.Controls.Image IconAufteilungsverhaeltnis = new System.Windows.Controls.Image();
        internal TextBlock L_Aufteilungsverhaeltnis = new TextBlock();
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
        internal RadioButton P009_LS0_nicht_aktiv = new RadioButton();
        internal Label P009_LS0_nicht_aktiv_Factory = new Label();
        internal RadioButton P009_LS0_aktiv = new RadioButton();
        internal Label P009_LS0_aktiv_Factory = new Label();
        internal Border Schl_Party = new Border();
        internal System.Windows.Controls.Image IconFunktionSchlummerParty = new System.Windows.Controls.Image();
        internal Label L_Funktion_SchlummerParty = new Label();
        internal CheckBox PAR_SCHLUMMER_PARTY_AKTIV_0 = new CheckBox();
        internal Label PAR_SCHLUMMER_PARTY_AKTIV_0_Factory = new Label();
        internal Label L_Schlummerdauer_Dauer = new Label();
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
        internal Label PAR_EXT_STUFE_Text = new Label();
        internal ComboBox PAR_EXT_STUFE = new ComboBox();
        /// <summary>
        /// The _Factory text blocks for the combo entries are declared apart from their
        /// ComboBoxItem. Nothing in this file puts them inside the items.
        /// </summary>
        internal ComboBoxItem PAR_EXT_STUFE_0 = new ComboBoxItem();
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
        /// P008_LS0 and P008_LS5 sit apart from the three P008 air direction options and have their
        /// own border. They form a second choice group under the same P008 prefix.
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
        /// Ba_V2 and Ba_V3 hold two different option sets for the control panel function. The first
        /// uses radio buttons, one choice only, and the second uses check boxes, any mix.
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
        internal Border Ba_V3 = new Border();
        internal System.Windows.Controls.Image Icon2FunktionBedienteil = new System.Windows.Controls.Image();
        internal Label L_Funktion2Bedienteil = new Label();
        /// <summary>
        /// The P102 options with the suffix 2 are check boxes, unlike the radio buttons in Ba_V2,
        /// so any number of them can be set at once.
        /// </summary>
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
        internal SpinBox P105 = new SpinBox();
        internal Label L_Leuchtdauer_Einheit = new Label();
        internal Label L_Dauerleuchten = new Label();
        internal CheckBox P107 = new CheckBox();
        internal Label P107_Factory = new Label();
        internal Label L_Betriebsstunden = new Label();
        internal Label L_Betriebsstunden2 = new Label();
        /// <summary>
        /// Each device and file button has its own icon image field. LockIcon and UnlockIcon both
        /// belong to the single lock button.
        /// </summary>
        internal Button DeviceDownloadCustomer = new Button();
        internal System.Windows.Controls.Image DownloadIcon = new System.Windows.Controls.Image();
        internal Button DeviceUploadCustomer = new Button();
        internal System.Windows.Controls.Image UploadIcon = new System.Windows.Controls.Image();
        internal Button DeviceLockCustomer = new Button();
        internal System.Windows.Controls.Image LockIcon = new System.Windows.Controls.Image();
        internal System.Windows.Controls.Image UnlockIcon = new System.Windows.Controls.Image();
        internal Button SaveFile = new Button();
        internal System.Windows.Controls.Image SaveFileIcon = new System.Windows.Controls.Image();
        internal Button LoadFile = new Button();
        internal System.Windows.Controls.Image LoadFileIcon = new System.Windows.Controls.Image();

        // Serviceansicht
        internal DockPanel ServicePanel = new DockPanel();
        internal Label ParameterGeladen = new Label();
        internal Label ParameterArt = new Label();
        internal Label ParameterPfad = new Label();
        internal TabItem PWMTab = new TabItem();
        internal Grid ServiceGrid = new Grid();
        internal System.Windows.Controls.Image IconKonfigurationLuefterstufen = new System.Windows.Controls.Image();
        /// <summary>
        /// Only the first spin box of each group (V011, V021, V_ZU_1_1_1, V_AB_1_1_1) has a _Locked
        /// label.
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
        internal Label Zuluftphase_Verhaeltnis = new Label();
        /// <summary>
        /// The suffixes of the last part, 1_1, 1_2, 2_3, 3_4 and 3_5, repeat the five P050 option
        /// names. Each row of V_ZU and V_AB therefore has one spin box per P050 option.
        /// </summary>
        internal SpinBox V_ZU_1_1_1 = new SpinBox();
        internal Label V_ZU_1_1_1_Locked = new Label();
        internal SpinBox V_ZU_1_1_2 = new SpinBox();
        internal SpinBox V_ZU_1_2_3 = new SpinBox();
        internal SpinBox V_ZU_1_3_4 = new SpinBox();
        internal SpinBox V_ZU_1_3_5 = new SpinBox();
        internal Label Abluftgeraete_Zuluft = new Label();
        internal SpinBox V_ZU_2_1_1 = new SpinBox();
        internal SpinBox V_ZU_2_1_2 = new SpinBox();
        internal SpinBox V_ZU_2_2_3 = new SpinBox();
        internal SpinBox V_ZU_2_3_4 = new SpinBox();
        internal SpinBox V_ZU_2_3_5 = new SpinBox();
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
        /// The V_AB grid mirrors the V_ZU grid cell for cell. Keep both at five rows with the same
        /// five suffixes.
        /// </summary>
        internal Label Abluftphase_Verhaeltnis = new Label();
        internal SpinBox V_AB_1_1_1 = new SpinBox();
        internal Label V_AB_1_1_1_Locked = new Label();
        internal SpinBox V_AB_1_1_2 = new SpinBox();
        internal SpinBox V_AB_1_2_3 = new SpinBox();
        internal SpinBox V_AB_1_3_4 = new SpinBox();
        internal SpinBox V_AB_1_3_5 = new SpinBox();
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
        internal SpinBox V031 = new SpinBox();
        internal SpinBox V032 = new SpinBox();
        internal SpinBox V033 = new SpinBox();
        internal SpinBox V034 = new SpinBox();
        internal SpinBox V035 = new SpinBox();
        internal TabItem VariablenTab = new TabItem();
        /// <summary>
        /// From here on, the service view repeats the customer options as separate instances with
        /// the suffix _Service. WPF lets an element have only one parent, so the views cannot share
        /// controls, and the two sets must be filled and read separately.
        /// </summary>
        internal Grid ServiceGridCust = new Grid();
        internal System.Windows.Controls.Image IconFilterwechselService = new System.Windows.Controls.Image();
        internal Label L_Filterwechsel_Service = new Label();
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
        /// <summary>
        /// This is the service copy of P008_Border, grouping the LS0 and LS5 options.
        /// </summary>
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
        internal Label L_Betriebsstunden_Service = new Label();
        /// <summary>
        /// The service view also shows a file path and a file date. The customer view has no
        /// matching labels.
        /// </summary>
        internal Label L_Dateipfad_Service = new Label();
        internal Label L_Dateipfad_Datum_Service = new Label();

        // Technische Parameter
        internal TabItem TechnikTab = new TabItem();
        /// <summary>
        /// In the technical parameters, each SpinBox sits between a label pair with the suffixes _1
        /// and _2, with the unit after the box. The P numbers do not run in screen order: P101,
        /// P002, P005, P003, P006.
        /// </summary>
        internal StackPanel TechnischeParameterPanel = new StackPanel();
        internal System.Windows.Controls.Image IconTechnischeParameter = new System.Windows.Controls.Image();
        internal Label L_Verzoegerung_Abluft_1 = new Label();
        internal Label L_Verzoegerung_Abluft_2 = new Label();
        internal Label L_Entprellzeit_Taster_1 = new Label();
        internal Label L_Entprellzeit_Extern_1 = new Label();
        internal Label L_Verzoegerung_Luefterstufe_1 = new Label();
        internal Label L_Verzoegerung_Betriebsart_1 = new Label();
        internal SpinBox P101 = new SpinBox();
        internal Label L_Verzoegerung_Abluft_3 = new Label();
        internal SpinBox P002 = new SpinBox();
        internal Label L_Entprellzeit_Taster_2 = new Label();
        internal SpinBox P005 = new SpinBox();
        internal Label L_Entprellzeit_Extern_2 = new Label();
        internal SpinBox P003 = new SpinBox();
        internal Label L_Verzoegerung_Luefterstufe_2 = new Label();
        internal SpinBox P006 = new SpinBox();
        internal Label L_Verzoegerung_Betriebsart_2 = new Label();
        internal Button DeviceDownloadService = new Button();
        internal System.Windows.Controls.Image DownloadServiceIcon = new System.Windows.Controls.Image();
        internal Button DeviceUploadService = new Button();
        internal System.Windows.Controls.Image UploadServiceIcon = new System.Windows.Controls.Image();
        /// <summary>
        /// ServicePinClear and SaveServiceConfig exist only in the service view and have no icon
        /// fields.
        /// </summary>
        internal Button ServicePinClear = new Button();
        internal Button SaveServiceConfig = new Button();
        internal Button SaveFileService = new Button();
        internal System.Windows.Controls.Image SaveFileServiceIcon = new System.Windows.Controls.Image();
        internal Button LoadFileService = new Button();
        internal System.Windows.Controls.Image LoadFileServiceIcon = new System.Windows.Controls.Image();
        internal TextBox DebugDisplay = new TextBox();

        /// <summary>
        /// Call this once per window. Every line uses += or Items.Add, so a second call would stack
        /// every handler (each click would run twice) and would add the same ComboBoxItem instances
        /// to their combo boxes again.
        /// </summary>
        private void ConnectNamedElements()
        {
            // The window's TaskbarItemInfo is replaced by the tbio field so the code can reach it
            // through that field.
            TaskbarItemInfo = tbio;

            // Besides SelectionChanged, the language selector reacts to the pointer leaving it,
            // through a separate handler.
            LanguageSelector.SelectionChanged += Sprache_SelectionChanged;
            LanguageSelector.MouseLeave += LanguageSelector_MouseLeave;
            // These buttons in the window frame are shared by both views. The factory reset and
            // the operating hours buttons are wired to the customer handlers.
            Bt_Beenden.Click += Beenden_Click;
            Bt_Werkseinstellung.Click += Werkseinstellung_Customer_Click;
            Bt_Betriebsstunden.Click += Betriebsstunden_Customer_Click;
            // The debug log buttons act on the DebugDisplay text box declared with the technical
            // parameters.
            SaveDebugLog.Click += DebugLog_Speichern_Click;
            ClearDebugLog.Click += DebugLog_Loeschen_Click;

            // Info-Symbole
            IconFilterwechsel.MouseEnter += InfoIcon_Hover;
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
            IconTechnischeParameter.MouseEnter += InfoIcon_Hover;
            IconTechnischeParameter.MouseDown += InfoIcon_Click;

            // Auswahl externe Stufe
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_0);
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_1);
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_2);
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_3);
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_4);
            PAR_EXT_STUFE.Items.Add(PAR_EXT_STUFE_5);
            // The service combo box gets its own six ComboBoxItem instances. A WPF element can
            // belong to only one items control, so the customer items cannot be reused here. Keep
            // this list in the same order as the customer list so both views share one index
            // meaning.
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_0_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_1_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_2_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_3_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_4_Service);
            PAR_EXT_STUFE_Service.Items.Add(PAR_EXT_STUFE_5_Service);

            // Kundenansicht
            DeviceDownloadCustomer.Click += Bedienteil_Lesen_Customer_Click;
            DeviceUploadCustomer.Click += Bedienteil_Schreiben_Customer_Click;
            DeviceLockCustomer.Click += Bedienteil_Sperren_Customer_Click;
            SaveFile.Click += Datei_Schreiben_Customer_Click;
            LoadFile.Click += Datei_Lesen_Customer_Click;

            // Serviceansicht
            P050_1_1_Service.Checked += P050_Service_Checked;
            P050_1_2_Service.Checked += P050_Service_Checked;
            P050_2_3_Service.Checked += P050_Service_Checked;
            P050_3_4_Service.Checked += P050_Service_Checked;
            P050_3_5_Service.Checked += P050_Service_Checked;
            // The service view has its own read, write, save and load handlers. ServicePin_Clear
            // and ServiceConfig_Uebernehmen are wired only here and have no customer counterpart.
            DeviceDownloadService.Click += Bedienteil_Lesen_Service_Click;
            DeviceUploadService.Click += Bedienteil_Schreiben_Service_Click;
            ServicePinClear.Click += ServicePin_Clear;
            SaveServiceConfig.Click += ServiceConfig_Uebernehmen;
            SaveFileService.Click += Datei_Schreiben_Service_Click;
            LoadFileService.Click += Datei_Lesen_Service_Click;
        }
    }
}
