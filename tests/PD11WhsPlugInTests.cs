/*
 * Exercises the add-in's two tab classes and its Translation lookups directly, without a console.
 * xUnit creates a new instance for each test, so the constructor pins the thread culture to en-US
 * and Dispose puts back the culture captured when the instance was made. The tests build each tab
 * with a local empty services object and check its text, icon, control, settings GUID, help and
 * commit. Culture-dependent tests set their own culture afterwards and rely on Dispose to undo it.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using AxactivepdLib;
using Microsoft.HomeServer.Extensibility;
using Microsoft.HomeServer.HomeServerConsoleTab.PD11WhsPlugIn;
using Xunit;

namespace PD11WhsPlugIn.Tests
{
    public class PD11WhsPlugInTests : IDisposable
    {
        class ConsoleServices : IConsoleServices
        {
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this records the thread's culture
        /// before it is replaced.
        /// </summary>
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public PD11WhsPlugInTests()
        {
            // Fixing the culture keeps the English expectations below independent of the machine's
            // settings.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }

        [Fact]
        public void MainTabShowsPerfectDiskViewWithItsIcon()
        {
            IConsoleTab tab = new HomeServerTabExtender(640, 480, new ConsoleServices());

            Assert.Equal("PerfectDisk 11", tab.TabText);
            Assert.Equal(32, tab.TabImage.Width);
            Assert.IsType<AxCActivePd>(tab.TabControl);
            // The getter returns the same instance on each read, so the view is made once and
            // reused.
            Assert.Same(tab.TabControl, tab.TabControl);
            Assert.Equal(new Guid("EC7AE24E-E1AB-4d2f-8014-2EDB00AF8ED5"), tab.SettingsGuid);
        }

        [Fact]
        public void HelpOnMainTabShowsTheViewsHelp()
        {
            IConsoleTab tab = new HomeServerTabExtender(640, 480, new ConsoleServices());
            // Reading TabControl first makes the view exist before help is asked for.
            Control view = tab.TabControl;

            Assert.False(tab.GetHelp());
            Assert.Contains("Help", view.Text);
        }

        [Fact]
        public void HelpBeforeTheViewExistsDoesNothing()
        {
            IConsoleTab tab = new HomeServerTabExtender(640, 480, new ConsoleServices());

            Assert.False(tab.GetHelp());
            // GetHelp was called before the view was read, so the view read afterwards carries no
            // help text.
            Assert.DoesNotContain("Help", tab.TabControl.Text);
        }

        [Fact]
        public void SettingsPageDescribesTheAddInAndCommits()
        {
            ISettingsTab tab = new HomeServerSettingsExtender(640, 480, new ConsoleServices());

            Assert.Equal("PD11 Setting Tab", tab.TabText);
            Assert.IsType<Label>(tab.TabControl);
            Assert.StartsWith("Automatically boost the performance", tab.TabControl.Text);
            Assert.Equal(32, tab.TabImage.Width);
            // Both tabs report the same settings GUID.
            Assert.Equal(new HomeServerTabExtender(640, 480, new ConsoleServices()).SettingsGuid, tab.SettingsGuid);
            Assert.True(tab.Commit());
            Assert.False(tab.GetHelp());
        }

        [Fact]
        public void SettingsLabelHoldsTheDescriptionInTheCurrentLanguageAtTheGivenSize()
        {
            // This overrides the constructor's en-US; Dispose still restores the original culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

            Control label = new HomeServerSettingsExtender(300, 200, new ConsoleServices()).TabControl;

            Assert.StartsWith("Steigern Sie automatisch", label.Text);
            // The label is placed at the origin with exactly the width and height given to the
            // constructor.
            Assert.Equal(new System.Drawing.Rectangle(0, 0, 300, 200), label.Bounds);
        }

        [Theory]
        [InlineData("en-US", "PD11 Setting Tab", "Automatically boost")]
        [InlineData("de-DE", "Registerkarte „PD11 Einstellungen“", "Steigern Sie")]
        [InlineData("fr-FR", "Onglet Paramètres PerfectDisk 11", "Améliorez la performance")]
        [InlineData("es-ES", "Ficha Configuración de PD11", "Mejore automáticamente")]
        [InlineData("ja-JP", "PD11 Setting Tab", "Automatically boost")]
        [InlineData("it-IT", "PD11 Setting Tab", "Automatically boost")]
        public void TranslationFollowsTheCurrentCultureAndFallsBackToEnglish(string name, string settingsTitle, string description)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);

            Assert.Equal("PerfectDisk 11", Translation.GetMainTabText());
            Assert.Equal(settingsTitle, Translation.GetSettingsTabText());
            Assert.StartsWith(description, Translation.GetSettingsTabContent());
        }
    }
}
