/*
 * Supplies two tabs for the Windows Home Server console, along with their localized labels and
 * text. Translation picks each string by switching on the three-letter ISO language name of the
 * current thread's culture, and falls back to English for any code it does not list.
 * HomeServerTabExtender hosts an ActiveX control, creates it the first time TabControl is read,
 * and forwards help requests to it. HomeServerSettingsExtender shows a Label whose size and text
 * are fixed in its constructor. Both tab classes return the same settings GUID and the same
 * resource image.
 */
using System;
using Microsoft.HomeServer.Extensibility;
using System.Windows.Forms;
using System.Drawing;
using AxactivepdLib;

namespace Microsoft.HomeServer.HomeServerConsoleTab.PD11WhsPlugIn
{
    /// <summary>
    /// Static lookups used by both tab classes. Each method reads the culture again on every call,
    /// so the result follows the thread that calls it.
    /// </summary>
    public class Translation
    {
        /// <summary>
        /// Every branch here returns the same text. The switch only keeps the layout consistent
        /// with the other lookups.
        /// </summary>
        public static string GetMainTabText()
        {
            // For example, a thread running under de-DE yields "deu" and fr-CA yields "fra".
            // Either one selects that language's branch in the methods below.
            string culture = System.Threading.Thread.CurrentThread.CurrentCulture.ThreeLetterISOLanguageName;
            switch (culture)
            {
                case "eng": // english
                    return "PerfectDisk 11";
                case "deu":// german
                // These extra three-letter codes lead to the same German text, so any of them
                // gives the same result as "deu".
                case "ger":
                case "gmh":
                case "goh":
                case "gem":
                    return "PerfectDisk 11";
                case "fra":// french
                case "fre":
                case "frm":
                case "fro":
                    return "PerfectDisk 11";
                case "jpn":// japanese
                    return "PerfectDisk 11";
                default: // english
                    return "PerfectDisk 11";
            }
        }
        public static string GetSettingsTabText()
        {
            // Culture is read on each call. The settings tab title is therefore recomputed every
            // time TabText is read, unlike the label content.
            string culture = System.Threading.Thread.CurrentThread.CurrentCulture.ThreeLetterISOLanguageName;
            switch (culture)
            {
                case "eng": // english
                    return "PD11 Setting Tab";
                case "deu":// german
                case "ger":
                case "gmh":
                case "goh":
                case "gem":
                    return "Registerkarte „PD11 Einstellungen“";
                case "fra":// french
                case "fre":
                case "frm":
                case "fro":
                    return "Onglet Paramètres PerfectDisk 11";
                // Only the two settings lookups have a Spanish branch. In GetMainTabText, "spa"
                // falls through to the default.
                case "spa":// spanish
                    return "Ficha Configuración de PD11";
                // Japanese returns the same text as the English and default branches.
                case "jpn":// japanese
                    return "PD11 Setting Tab";
                default: // english
                    return "PD11 Setting Tab";
            }
        }

        /// <summary>
        /// Called once, from the HomeServerSettingsExtender constructor. A later culture change
        /// does not alter text that a label already shows.
        /// </summary>
        public static string GetSettingsTabContent()
        {
            string culture = System.Threading.Thread.CurrentThread.CurrentCulture.ThreeLetterISOLanguageName;
            switch (culture)
            {
                case "eng": // english
                    // Verbatim literal: its line breaks and blank lines are part of the returned
                    // string, which gives the paragraph spacing the label displays.
                    return
@"Automatically boost the performance of your entire Windows Home Server environment with PerfectDisk 11 for Windows Home Server, which gives you:

- Patented SMARTPlacement optimization technology with single-pass defragmentation for your Windows Home Server and client computers.
- Exclusive Space Restoration Technology for total free space consolidation on your Windows Home Server and client computers.

You will experience performance as if your server and computers are brand new - all done automatically without you even thinking about it.

To change PerfectDisk 11 for Windows Home Server settings, click on the 'PerfectDisk 11' tab at the top of the Windows Home Server Console, select 'Defragmentation' pane and click 'PerfectDisk Settings' button.

To change the drive settings for PerfectDisk 11 for Windows Home Server, click on the 'Drive Properties' button on the 'Defragmentation' pane.
";
                case "deu":// german
                case "ger":
                case "gmh":
                case "goh":
                case "gem":
                    return
@"Steigern Sie automatisch die Leistung Ihrer gesamten Windows Home Server-Umgebungmit PerfectDisk 11 für Windows Home Server. Genießen Sie folgende Vorteile:

- Patentierte SMARTPlacement-Optimierung mit Einzellauf-Defragmentierungfür Ihren Windows Home Server und Ihre Client-Computer.
- Exklusive Space Restoration Technology für die totale Freispeicherkonsolidierung auf Ihrem Windows Home Server und Ihren Client-Computern.

Erleben Sie eine Leistung, als wären Server und Computer brandneu – alles verläuft automatisch, ohne dass Sie daran denken müssen.

Um die Einstellungen von PerfectDisk 11 für Windows Home Server zu ändern, klicken Sie auf die Registerkarte „PerfectDisk 11“ oben auf der Windows Home Server-Konsole, wählen Sie das Fenster „Defragmentierung“, und klicken Sie auf die Schaltfläche „PerfectDisk-Einstellungen“.

Um die Laufwerkeinstellungen in PerfectDisk 11 für Windows Home Server zu ändern, klicken Sie im Fenster „Defragmentierung“ auf die Schaltfläche „Laufwerkeigenschaften“.
";
                case "fra":// french
                case "fre":
                case "frm":
                case "fro":
                    return
@"Améliorez la performance de l'ensemble de votre environnement Windows Home Server, de manière automatisée, à l'aide de PerfectDisk 11 for Windows Home Server, qui vous offre les avantages suivants :

- L'optimisation brevetée SMARTPlacement alliée à la défragmentation à passage unique de votre serveur Windows Home Server et de vos ordinateurs client.
- La technologie Space Restoration Technology exclusive de restauration de l'espace permettant une consolidation intégrale de l'espace libre de votre serveur Windows Home Server et de vos ordinateurs client.

La performance de vos ordinateurs et serveur sera comme à l'état neuf - automatiquement, sans que vous soyez obligé d'intervenir.

Pour modifier les paramètres de PerfectDisk 11 for Windows Home Server, cliquez sur l'onglet 'PerfectDisk 11' en haut de la console Windows Home Server, sélectionnez le volet 'Défragmentation', puis cliquez sur le bouton 'Paramètres PerfectDisk'.

Pour modifier les paramètres de PerfectDisk 11 for Windows Home Server relatifs à un lecteur, cliquez sur le bouton 'Propriétés du lecteur' dans le volet 'Défragmentation'.
";
                case "spa":// spanish
                    return
@"Mejore automáticamente el rendimiento de todo el entorno de Windows Home Server con PerfectDisk 11 for Windows Home Server, que le ofrece:

- tecnología de optimización patentada SMARTPlacement con desfragmentación en un solo pase para Windows Home Server y equipos cliente.
- tecnología exclusiva de restauración de espacio que consolida todo el espacio libre en Windows Home Server y los equipos cliente.

Los servidores y los equipos funcionarán como si fueran completamente nuevos: todo de manera automática y sin preocupaciones.

Para cambiar la configuración de PerfectDisk 11 for Windows Home Server, haga clic en la ficha 'PerfectDisk 11' que se encuentra en la parte superior de la consola de Windows Home Server, seleccione el panel de desfragmentación y haga clic en el botón 'Configuración de PerfectDisk'.

Para cambiar la configuración de la unidad de PerfectDisk 11 for Windows Home Server, haga clic en el botón 'Propiedades de la unidad' en el panel de desfragmentación.
";
                case "jpn":// japanese
                    return
@"Automatically boost the performance of your entire Windows Home Server environment with PerfectDisk 11 for Windows Home Server, which gives you:

- Patented SMARTPlacement optimization technology with single-pass defragmentation for your Windows Home Server and client computers.
- Exclusive Space Restoration Technology for total free space consolidation on your Windows Home Server and client computers.

You will experience performance as if your server and computers are brand new - all done automatically without you even thinking about it.

To change PerfectDisk 11 for Windows Home Server settings, click on the 'PerfectDisk 11' tab at the top of the Windows Home Server Console, select 'Defragmentation' pane and click 'PerfectDisk Settings' button.

To change the drive settings for PerfectDisk 11 for Windows Home Server, click on the 'Drive Properties' button on the 'Defragmentation' pane.
";
                default: // english
                    return
@"Automatically boost the performance of your entire Windows Home Server environment with PerfectDisk 11 for Windows Home Server, which gives you:

- Patented SMARTPlacement optimization technology with single-pass defragmentation for your Windows Home Server and client computers.
- Exclusive Space Restoration Technology for total free space consolidation on your Windows Home Server and client computers.

You will experience performance as if your server and computers are brand new - all done automatically without you even thinking about it.

To change PerfectDisk 11 for Windows Home Server settings, click on the 'PerfectDisk 11' tab at the top of the Windows Home Server Console, select 'Defragmentation' pane and click 'PerfectDisk Settings' button.

To change the drive settings for PerfectDisk 11 for Windows Home Server, click on the 'Drive Properties' button on the 'Defragmentation' pane.
";
            }
        }
    }


    /// <summary>
    /// Console tab that hosts the AxCActivePd ActiveX control. The host reads TabControl to get the
    /// control, and GetHelp only acts after that read.
    /// </summary>
    public class HomeServerTabExtender : IConsoleTab
    {
        /// <summary>
        /// Size and console services are stored exactly as the constructor receives them.
        /// </summary>
        int width;
        int height;
        IConsoleServices services;

        /// <summary>
        /// Stays null until TabControl is first read.
        /// </summary>
        AxactivepdLib.AxCActivePd control;

        public HomeServerTabExtender(int width, int height, IConsoleServices consoleServices)
        {
            this.width = width;
            this.height = height;
            this.services = consoleServices;
        }

        public string TabText
        {
            get { return Translation.GetMainTabText(); }
        }

        public Bitmap TabImage
        {
            // Converts the resource to a new Bitmap on every read. Two reads therefore return two
            // separate Bitmap objects.
            get { return PD11WhsPlugInGlobal.Properties.Resources.PD2008_product.ToBitmap(); }
        }

        public Control TabControl
        {
            get
            {
				// Lazy creation: the first read builds the control, and every later read returns
				// that same instance.
				if (control == null)
				{
				    control = new AxCActivePd();
				}
                return control;
            }
        }


        public Guid SettingsGuid
        {
            // Builds a new Guid from the literal on each read. The value matches the one
            // HomeServerSettingsExtender returns.
            get { return new Guid("EC7AE24E-E1AB-4d2f-8014-2EDB00AF8ED5"); }
        }


        public virtual bool GetHelp()
        {
            // If TabControl has never been read, the control is null and the help request does
            // nothing.
            if (control != null)
                control.showHelp();
            
            // Returns false whether or not showHelp was called.
            return false;
        }

    }


    /// <summary>
    /// Settings tab that shows static descriptive text in a Label. It implements both ISettingsTab
    /// and IConsoleTab, so the same object provides Commit and the tab members.
    /// </summary>
    public class HomeServerSettingsExtender : ISettingsTab, IConsoleTab
    {
        private Label m_Label;

        int width;
        int height;
        IConsoleServices services;

        public HomeServerSettingsExtender(int width, int height, IConsoleServices consoleServices)
        {
            this.width = width;
            this.height = height;
            this.services = consoleServices;
            // The label is created here rather than lazily, so TabControl always returns this one
            // instance.
            this.m_Label = new Label();
            // Sized once to the constructor's width and height, with its top-left corner at 0,0.
            this.m_Label.SetBounds(0, 0, width, height);
            // Text is fixed at construction time, using the culture of the thread that builds this
            // object.
            this.m_Label.Text = Translation.GetSettingsTabContent();
        }



        public string TabText
        {
            // Unlike the label text, the title is looked up again on every read.
            get { return Translation.GetSettingsTabText(); }
        }

        public Bitmap TabImage
        {
            get { return PD11WhsPlugInGlobal.Properties.Resources.PD2008_product.ToBitmap(); }
        }

        
        public Control TabControl
        {
            // Returns the label built in the constructor, never null.
            get { return this.m_Label; }
        }


        public Guid SettingsGuid
        {
            // Same GUID literal as HomeServerTabExtender.SettingsGuid.
            get { return new Guid("EC7AE24E-E1AB-4d2f-8014-2EDB00AF8ED5"); }
        }


        public virtual bool Commit()
        {
            // Nothing is saved, and every call returns true.
            return true;
        }


        public virtual bool GetHelp()
        {
            // Returns false and does no other work.
            return false;
        }

    }

}
