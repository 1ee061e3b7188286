/*
 * Tests the activation window and the update check against local endpoints only. A module
 * initializer points UpdateUrl at a loopback address before any test runs, and every test that
 * changes the setting puts it back. Zpravy gathers the message texts shown while it is open, so
 * each test compares exact message lists. Simulator answers as an instrument over USB. The update
 * test serves a version file with Python's http.server on a free local port. It checks
 * KontrolaAktualizace directly and then the message a new frmMain shows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using NortaTor;
using Xunit;
using Nastaveni = NortaTor.Properties.Settings;

namespace System.Runtime.CompilerServices
{
    /// <summary>.NET Framework 4.8 lacks it; the compiler needs only the name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
    /// <summary>
    /// Activation (frmAktivace) stays refused, and the update check (KontrolaAktualizace) against
    /// the update stand-in. Every frmMain starts the update check; Mono reads settings from the
    /// entry assembly's config, which the test host has none of, so before any test the address
    /// (setting UpdateUrl) becomes a closed port of this machine, never the update server.
    /// </summary>
    public class AktivaceTests
    {
        /// <summary>
        /// The address every test puts back into UpdateUrl when it is done.
        /// </summary>
        const string Zavrena = "http://127.0.0.1:9/update_info/studio.dat";

        /// <summary>
        /// Runs once when the test module loads, before any test, so even the first frmMain already
        /// reads this address.
        /// </summary>
        [ModuleInitializer]
        internal static void AdresaAktualizace()
        {
            Nastaveni.Default["UpdateUrl"] = Zavrena;
        }

        /// <summary>
        /// Searches nested controls by name. Single throws when the name is missing or found twice,
        /// which fails the test.
        /// </summary>
        static T Najit<T>(Form okno, string nazev) where T : Control => (T)okno.Controls.Find(nazev, true).Single();

        [Fact]
        public void WrongCodeIsRefusedAndNoLicenceIsStored()
        {
            using (Zpravy zpravy = new Zpravy())
            using (frmAktivace okno = new frmAktivace())
            {
                okno.Show();
                Najit<TextBox>(okno, "tbAktivFirma").Text = "Elektro Novák";
                // The check part of a code is upper-case hex, so ZZZZ is never right.
                Najit<TextBox>(okno, "tbAktivKod").Text = "123456ZZZZ";
                Najit<Button>(okno, "btnOK").PerformClick();
                Assert.Equal(new[] { Texty.MsgErrAktivaceKod }, zpravy.Texty);
                // The window must still be open after the refused code.
                Assert.True(okno.Visible);
            }
            // Checked after the window is disposed: no licence may be readable, and no licence
            // file may exist in the settings folder.
            Assert.Empty(new Security().ReadLicence());
            Assert.False(File.Exists(ZakladniFce.GetSettingsDirectory() + "licence.txt"));
        }

        [Theory]
        [InlineData("mdtest", "rbAktivMDtest")]
        [InlineData("revexmax", "rbAktivREVEXmax")]
        [InlineData("revexprofi2", "rbAktivREVEXprofi2")]
        public void LoadFromASimulatedInstrumentOverUsbGivesNoCode(string pristroj, string volba)
        {
            // The empty second argument gives the USB case named by the test.
            using (new Simulator(pristroj, ""))
            using (Zpravy zpravy = new Zpravy())
            using (frmAktivace okno = new frmAktivace())
            {
                okno.Show();
                Najit<RadioButton>(okno, volba).Checked = true;
                Najit<Button>(okno, "btnAktivLoad").PerformClick();
                // Serial number 0042 of the simulators makes no code.
                Assert.Equal(new[] { Texty.MsgErrAktivaceLoad }, zpravy.Texty);
                // The code box must stay empty after the failed load.
                Assert.Equal("", Najit<TextBox>(okno, "tbAktivKod").Text);
            }
            Assert.Empty(new Security().ReadLicence());
        }

        /// <summary>The version the update check finds at the address.</summary>
        static Version Zkontrolovat(string adresa)
        {
            Nastaveni.Default["UpdateUrl"] = adresa;
            Version nalezena = null;
            using (ManualResetEvent hotovo = new ManualResetEvent(false))
            {
                // The NewVersion handler stores the version and releases the wait. The assert
                // fails if no event arrives within 30 seconds.
                new KontrolaAktualizace(new List<string>(), Application.ProductVersion).NewVersion += v => { nalezena = v; hotovo.Set(); };
                Assert.True(hotovo.WaitOne(30000));
            }
            // Restored straight away, so windows built later use the quiet address again.
            Nastaveni.Default["UpdateUrl"] = Zavrena;
            return nalezena;
        }

        static int VolnyPort()
        {
            // Port 0 lets the system pick a free port. It is read back and the listener stopped,
            // so the port is free for the server.
            TcpListener l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void UpdateCheckReadsTheStandInsVersionAndFrmMainReportsIt()
        {
            // First a closed port: meanwhile the checks of earlier tests' windows end too.
            Assert.Equal(new Version(0, 0), Zkontrolovat($"http://127.0.0.1:{VolnyPort()}/update_info/studio.dat"));

            string slozka = Pomocnik.NovaSlozka();
            Directory.CreateDirectory(Path.Combine(slozka, "update_info"));
            // The file holds only the version text, which the check must read as Version(9, 9).
            File.WriteAllText(Path.Combine(slozka, "update_info", "studio.dat"), "9.9");
            int port = VolnyPort();
            string adresa = $"http://127.0.0.1:{port}/update_info/studio.dat";
            // Output is redirected so the server does not write into the test output.
            using (Process server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory \"{slozka}\"")
                { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true }))
            {
                try
                {
                    // Polls up to 100 times, 100 ms apart, about 10 seconds in all, until the
                    // server accepts a connection.
                    for (int i = 0; i < 100 && !Posloucha(port); i++) Thread.Sleep(100);
                    Assert.Equal(new Version(9, 9), Zkontrolovat(adresa));

                    // Set again because Zkontrolovat put back the closed address. The new frmMain
                    // runs its own check against this one.
                    Nastaveni.Default["UpdateUrl"] = adresa;
                    using (Zpravy zpravy = new Zpravy())
                    using (frmMain okno = new frmMain())
                    {
                        okno.Show();
                        // Pumps the message loop up to 300 times, 50 ms apart, about 15 seconds,
                        // until the first message arrives.
                        for (int i = 0; i < 300 && zpravy.Texty.Count == 0; i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(50);
                        }
                        // The expected text is two resource strings joined by a newline, followed
                        // by the served version.
                        Assert.Equal(new[] { Texty.StrNovaVerzeNaWWW + "\n" + Texty.StrAktualizovatNaVerzi + " 9.9" }, zpravy.Texty);
                    }
                }
                finally
                {
                    // Runs even when an assertion fails, so the address is restored and the server
                    // stopped.
                    Nastaveni.Default["UpdateUrl"] = Zavrena;
                    server.Kill();
                }
            }
        }

        static bool Posloucha(int port)
        {
            try
            {
                // This TcpClient constructor connects at once, so success means the server
                // listens. The client is disposed immediately.
                using (new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
