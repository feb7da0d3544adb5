/*
 * Routes display work onto the window's dispatcher thread: each method compares the dispatcher
 * thread's id with the calling thread's, and if they differ it calls itself again through
 * Dispatcher.Invoke, which blocks the caller until the UI thread has run it. Log messages go to
 * the console with a timestamp and, in debug mode, are appended to the DebugDisplay text box. Raw
 * operating-time bytes are decoded big-endian into the shared fields Betriebsstunden,
 * Betriebsminuten and Betriebsstunden2, and the Zeige methods later redraw the labels from those
 * fields. The file also fills the language combo box and ends the application.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

namespace KWL_45_BEU
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Ausgabe von Meldungen. WriteLine() geht nicht bei GUI-Applications.
        /// </summary>
        internal void DebugOutput(String text)
        {
            // On a worker thread the message is handed to the dispatcher; the repeated call then
            // passes this check and takes the else branch.
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                DebugOutputCallback d = new DebugOutputCallback(DebugOutput);
                this.Dispatcher.Invoke(d, new object[] { text });
            }
            else
            {
                // Console.WriteLine() ausgeben
                Console.WriteLine(CM_AUX.DateTime.TimeStamp(true, true) + "  |  " + text);

                // The console line is written first on every call; only the on-screen log depends
                // on DEBUG_MODE.
                if (!MainWindow.DEBUG_MODE)
                {
                    return;
                }

                // Debug-Fenster in Oberfläche ausgeben
                // make a copy of the existing string
                System.Text.StringBuilder sb = new System.Text.StringBuilder(DebugDisplay.Text);

                // and append a newline and then the string
                sb.Append(CM_AUX.DateTime.TimeStamp(true, true) + "  |  " + text + Environment.NewLine);

                // create a string from the string builder.
                DebugDisplay.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Only logs a message; no images are loaded here.
        /// </summary>
        private void Load_Images()
        {
            DebugOutput("Grafiken geladen");
        }

        /// <summary>
        /// Summary der dynamischen Sprachauswahl.
        /// </summary>
        public void Sprachauswahl_Box_Update(System.Collections.Generic.List<ComboBoxItem> list)
        {
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Sprachauswahl_Box_Update_Callback d = new Sprachauswahl_Box_Update_Callback(Sprachauswahl_Box_Update);
                this.Dispatcher.Invoke(d, new object[] { list });
                // The return skips the SelectedItem assignment below on the worker thread, because
                // the dispatched call has already done it on the UI thread.
                return;
            }
            else
            {
                // Function muss im mainthread ausgeführt werden
                LanguageSelector.SelectionChanged -= Sprache_SelectionChanged;

                // The SelectionChanged handler has been detached above, so
                // Sprache_SelectionChanged does not run while items are added. An empty list adds
                // nothing and logs nothing.
                if (list.Count != 0)
                {
                    foreach (ComboBoxItem entry in list)
                    {
                        LanguageSelector.Items.Add(entry);
                    }

                    DebugOutput("Sprachauswahl-Liste erstellt");
                }

                // The handler is attached again before the default selection is set below, so that
                // assignment happens with the handler in place.
                LanguageSelector.SelectionChanged += Sprache_SelectionChanged;
            }

            // Sprache Deutsch ist Default-Einstellung.
            LanguageSelector.SelectedItem = "DE";
        }

        /// <summary>
        /// Beendet die Applikation
        /// </summary>
        private void ShutDown()
        {
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                ShutDown_Callback d = new ShutDown_Callback(ShutDown);
                this.Dispatcher.Invoke(d);
            }
            else
            {
                // Exit code 0 is passed to the application.
                Application.Current.Shutdown(0);
            }
        }

        /// <summary>
        /// Umrechnung der Betriebsstunden, die vom KWL - Gerät bezogen werden.
        /// 
        /// Die Stunden kommen in 3 Byte an, die auf diese Weise kombiniert werden:
        ///  ByteArray[0] * 0x10000
        ///  ByteArray[1] * 0x100
        ///  ByteArray[2] * 0x1
        /// Die Minuten folgen in 2 Byte.
        /// </summary>
        internal void BerechneBetriebsstunden(Byte[] Rohwerte)
        {
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                BerechneBetriebsstundenCallback d = new BerechneBetriebsstundenCallback(BerechneBetriebsstunden);
                this.Dispatcher.Invoke(d, new object[] { Rohwerte });
            }
            else
            {
                // Rohwerte needs at least five bytes: three for hours, then two for minutes. For
                // example, hour bytes 0x00 0x01 0x02 give 0x102 = 258 hours.
                Betriebsstunden = CM_AUX.Integer.
                    BigEndian_Byte_To_Integer(
                        new Byte[]
                        { Rohwerte[0], Rohwerte[1], Rohwerte[2] });

                Betriebsminuten = CM_AUX.Integer.
                        BigEndian_Byte_To_Integer(
                            new Byte[]
                            { Rohwerte[3], Rohwerte[4] });

                // Minutes of 60 or more carry over into hours. For example, 75 minutes adds 1 to
                // 258, giving 259 hours, and leaves 15 minutes.
                if (Betriebsminuten > 59)
                {
                    Betriebsstunden += Betriebsminuten / 60;
                    Betriebsminuten = Betriebsminuten % 60;
                }

                // Minutes below 10 are zero-padded, so 259 hours and 5 minutes show as "259:05".
                if (Betriebsminuten > 9)
                {
                    L_Betriebsstunden.Content = language._LanguageSet.Gesamt_Betriebsstunden_Text + " " + Betriebsstunden + ":" + Betriebsminuten;
                }
                else
                {
                    L_Betriebsstunden.Content = language._LanguageSet.Gesamt_Betriebsstunden_Text + " " + Betriebsstunden + ":0" + Betriebsminuten;
                }


            }
        }

        // Betriebsstunden 2
        internal void BerechneBetriebsstunden2(Byte[] Rohwerte)
        {
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                BerechneBetriebsstundenCallback d = new BerechneBetriebsstundenCallback(BerechneBetriebsstunden2);
                this.Dispatcher.Invoke(d, new object[] { Rohwerte });
            }
            else
            {
                // Only the first three bytes are read. This counter has no minutes part, and no
                // carry or padding is applied.
                Betriebsstunden2 = CM_AUX.Integer.
                    BigEndian_Byte_To_Integer(
                        new Byte[]
                        { Rohwerte[0], Rohwerte[1], Rohwerte[2] });

                L_Betriebsstunden2.Content = language._LanguageSet.Betriebsstunden + " " + Betriebsstunden2;
            }
        }

        /// <summary>
        /// Redraws the label from the stored fields without new device data, using the current
        /// language set's text. The formatting is the same as in BerechneBetriebsstunden, so a
        /// change to one should be made in both.
        /// </summary>
        internal void ZeigeBetriebsstunden()
        {
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                ZeigeBetriebsstundenCallback d = new ZeigeBetriebsstundenCallback(ZeigeBetriebsstunden);
                this.Dispatcher.Invoke(d);
            }
            else
            {
                // Betriebsminuten is already below 60 here if it was set by
                // BerechneBetriebsstunden, so only the padding decision remains.
                if (Betriebsminuten > 9)
                {
                    L_Betriebsstunden.Content = language._LanguageSet.Gesamt_Betriebsstunden_Text + " " + Betriebsstunden + ":" + Betriebsminuten;
                }
                else
                {
                    L_Betriebsstunden.Content = language._LanguageSet.Gesamt_Betriebsstunden_Text + " " + Betriebsstunden + ":0" + Betriebsminuten;
                }
            }
        }

        /// <summary>
        /// Redraws the second counter from Betriebsstunden2 with the current language set's
        /// Betriebsstunden text.
        /// </summary>
        internal void ZeigeBetriebsstunden2()
        {
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                ZeigeBetriebsstundenCallback d = new ZeigeBetriebsstundenCallback(ZeigeBetriebsstunden2);
                this.Dispatcher.Invoke(d);
            }
            else
            {
                L_Betriebsstunden2.Content = language._LanguageSet.Betriebsstunden + " " + Betriebsstunden2;
            }
        }
    }

}
