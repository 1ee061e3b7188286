/*
 * Drives each instrument class through the same calls the forms make, against a simulator started
 * per test. The simulator serves the text records it is given, either on the serial port it
 * reports or over USB when an empty port name is passed. Stahnout and OdeslatAPrecist fix the call
 * order: connect, link, then read, or set the time, erase and send. OveritZaznamy checks the
 * decoded list against the shared Zaznamy text, and each caller passes in the number format its
 * instrument decodes to.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Communication;
using DataLayer.Polozky;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The instrument classes against the instrument simulators (stubs/devices), called as the
    /// download and send forms call them. One class, so the simulators never run side by side.
    /// </summary>
    public class KomunikaceTests
    {
        /// <summary>Eight tested appliances (every second one failed the function test) and one only stored.</summary>
        static readonly string Zaznamy = string.Join("\n", Enumerable.Range(1, 8).Select(i =>
            $"V-{i:000}; 2024-05-{10 + i} 10:{i:00}; 1 {i % 2} 1; Rpe=0.12 RisoM_PE=25.5")) + "\nV-009; -; 2 2 2;\n";

        /// <summary>The number as the decoders write it in the current culture.</summary>
        static string C(string cislo) => cislo.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

        /// <summary>Download as the download form does it: connect, link, read, decode.</summary>
        static List<ZaznamDownl> Stahnout(IKomunikace pristroj, string port)
        {
            // Each step must succeed before the next; connect takes the simulator's serial port
            // name, or an empty string for the USB connection.
            Assert.True(pristroj.Pripojit(port));
            Assert.True(pristroj.Link());
            Assert.True(pristroj.ReadDB());
            // Disconnecting before decoding works because DatabazeDekodovani decodes what ReadDB
            // already stored in the instance, not the live connection.
            pristroj.Odpojit();
            return pristroj.DatabazeDekodovani();
        }

        /// <summary>The nine records of Zaznamy, sorted as the form sorts them (the stored one first).</summary>
        static void OveritZaznamy(List<ZaznamDownl> seznam, string rpe, string riso, int celkemNevyhovel)
        {
            // TrideniDownload puts the undated V-009 first and then V-001 to V-008, and every
            // index used below relies on that order.
            seznam.Sort(new ZaznamDownl.TrideniDownload());
            // Zaznamy builds record i as id V-00i, dated 2024-05-(10+i) at 10:0i, with results "1
            // (i mod 2) 1" and two measurements; V-009 has "-" for its date, results 2 2 2 and no
            // measurements.
            Assert.Equal(new[] { "V-009" }.Concat(Enumerable.Range(1, 8).Select(i => $"V-{i:000}")), seznam.Select(z => z.IdText));
            // A record without a date decodes to 1970-01-01 and its results to 2 as "2 2 2" gives,
            // and a missing value decodes to an empty string.
            Assert.Equal(new DateTime(1970, 1, 1), seznam[0].Date);
            Assert.Equal(new[] { 2, 2, 2, 2 }, new[] { seznam[0].ResultTotal, seznam[0].ResultVisual, seznam[0].ResultFunct, seznam[0].ResultMeas });
            Assert.Equal("", seznam[0].Rpe);
            ZaznamDownl prvni = seznam[1], druhy = seznam[2];
            // V-001 (i = 1): day 10 + 1 = 11, time 10:01, and 1 mod 2 = 1, so all three digits and
            // the total are 1.
            Assert.Equal(new DateTime(2024, 5, 11), prvni.Date);
            Assert.Equal("10:01", prvni.Time);
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { prvni.ResultTotal, prvni.ResultVisual, prvni.ResultFunct, prvni.ResultMeas });
            // V-002 has 2 mod 2 = 0; the three digits map to visual, function and measurement, so
            // ResultFunct is 0, while ResultTotal depends on the decoder.
            Assert.Equal(new[] { celkemNevyhovel, 1, 0 }, new[] { druhy.ResultTotal, druhy.ResultVisual, druhy.ResultFunct });
            // Values come back as strings with the current culture's decimal separator and the
            // instrument's own number of decimals, which the callers pass in.
            Assert.Equal(C(rpe), druhy.Rpe);
            Assert.Equal(C(riso), druhy.RisoM_PE);
            // Sequence lists the names of the measured values in record order, joined by commas
            // without spaces.
            Assert.Equal("Rpe,RisoM_PE", druhy.Sequence);
        }

        [Fact]
        public void PrenosChecksumsAndPackedDates()
        {
            // The test checks only the round trip: the sum CalcCSum returns, written into the last
            // byte, makes CheckCSum accept the packet, and a changed byte makes it reject it.
            byte[] paket = { 4, 4, 0, 5, 0 };
            Assert.Equal(243, Prenos.CalcCSum(paket, 1));
            paket[4] = 243;
            Assert.True(Prenos.CheckCSum(paket, 1));
            paket[2] = 1;
            Assert.False(Prenos.CheckCSum(paket, 1));
            // The same round trip with 2 as the second argument, on different bytes.
            byte[] dlouhy = { 0, 3, 0x25, 7, 0 };
            dlouhy[4] = Prenos.CalcCSum(dlouhy, 2);
            Assert.True(Prenos.CheckCSum(dlouhy, 2));

            // The packed stamp holds the year after 2000 from bit 26, month from bit 22, day from
            // bit 17, hour from bit 12 and minute from bit 6; 24, 5, 17, 9 and 5 read back as 17
            // May 2024, 09:05.
            byte[] datum = BitConverter.GetBytes((uint)(24 << 26 | 5 << 22 | 17 << 17 | 9 << 12 | 5 << 6));
            Assert.Equal(new DateTime(2024, 5, 17), Prenos.DateStamp(datum, 0));
            Assert.Equal("09:05", Prenos.TimeStamp(datum, 0));
            // All bits set means no stamp: the date falls back to 1970-01-01 and the time to an
            // empty string, as for the undated records.
            Assert.Equal(new DateTime(1970, 1, 1), Prenos.DateStamp(new byte[] { 255, 255, 255, 255 }, 0));
            Assert.Equal("", Prenos.TimeStamp(new byte[] { 255, 255, 255, 255 }, 0));
            // A zero month field gives 2099-01-01 rather than an exception, even with year 24 and
            // day 17 set.
            Assert.Equal(new DateTime(2099, 1, 1), Prenos.DateStamp(BitConverter.GetBytes(24u << 26 | 17 << 17), 0));
        }

        [Fact]
        public void ComPortListHasTheSimulatorsPort()
        {
            // The COM tests below hand this port to Pripojit, so it must be among the ports
            // Prenos.NajdiCOMporty reports.
            using (Simulator sim = new Simulator("quavotix2051", ""))
                Assert.Contains(sim.Port, Prenos.NajdiCOMporty());
        }

        [Fact]
        public void MDtestDownloadOverComAfterALostAndADoubledReply()
        {
            // The options --ztratit 2 --dvakrat 1 make the simulator produce the lost and the
            // doubled reply of the test name; the download must recover from both and still decode
            // all nine records.
            using (Simulator sim = new Simulator("mdtest", Zaznamy, "--ztratit 2 --dvakrat 1"))
            {
                MDtest pristroj = new MDtest();
                OveritZaznamy(Stahnout(pristroj, sim.Port), "0.12", "25.5", 0);
                // Name and serial number are filled in by the time the download ends; the
                // simulator reports serial 0042.
                Assert.Equal(new[] { "MDtest", "0042" }, new[] { pristroj.DevName, pristroj.DevSerialNumber });
            }
        }

        [Fact]
        public void MDtestDownloadOverUsb()
        {
            // An empty port name selects USB, so the simulator's port is not used.
            using (new Simulator("mdtest", Zaznamy))
                OveritZaznamy(Stahnout(new MDtest(), ""), "0.12", "25.5", 0);
        }

        [Fact]
        public void REVEXmaxDownloadOverComAfterALostAndADoubledReply()
        {
            using (Simulator sim = new Simulator("revexmax", Zaznamy, "--ztratit 2 --dvakrat 1"))
            {
                REVEXmax pristroj = new REVEXmax();
                OveritZaznamy(Stahnout(pristroj, sim.Port), "0.12", "25.5", 0);
                Assert.Equal(new[] { "REVEXmax", "0042" }, new[] { pristroj.DevName, pristroj.DevSerialNumber });
            }
        }

        [Fact]
        public void REVEXmaxDownloadOverUsb()
        {
            using (new Simulator("revexmax", Zaznamy))
                OveritZaznamy(Stahnout(new REVEXmax(), ""), "0.12", "25.5", 0);
        }

        [Fact]
        public void REVEXprofiDownloadOverComAfterALostAndADoubledReply()
        {
            using (Simulator sim = new Simulator("revexprofi", Zaznamy, "--ztratit 2 --dvakrat 1"))
            {
                REVEXprofi pristroj = new REVEXprofi();
                OveritZaznamy(Stahnout(pristroj, sim.Port), "0.12", "25.5", 0);
                Assert.Equal(new[] { "REVEXprofi", "V1.20", "0042" }, new[] { pristroj.DevName, pristroj.DevVersion, pristroj.DevSerialNumber });
            }
        }

        [Fact]
        public void REVEXprofiDownloadOverUsb()
        {
            using (new Simulator("revexprofi", Zaznamy))
                OveritZaznamy(Stahnout(new REVEXprofi(), ""), "0.12", "25.5", 0);
        }

        [Fact]
        public void REVEXprofiIIDownloadOverComAfterALostReply()
        {
            using (Simulator sim = new Simulator("revexprofi2", Zaznamy, "--ztratit 2"))
            {
                // The same REVEXprofi class talks to the REVEXprofi II simulator, and its decoding
                // then gives Rpe three decimals and RisoM_PE two.
                REVEXprofi pristroj = new REVEXprofi();
                // The REVEXprofi II decoder gives a dated record the total result 1.
                OveritZaznamy(Stahnout(pristroj, sim.Port), "0.120", "25.50", 1);
                Assert.Equal(new[] { "REVEXprofi II", "V2.7.1", "0042" }, new[] { pristroj.DevName, pristroj.DevVersion, pristroj.DevSerialNumber });
            }
        }

        [Fact]
        public void REVEXprofiIIDownloadOverUsb()
        {
            using (new Simulator("revexprofi2", Zaznamy))
                OveritZaznamy(Stahnout(new REVEXprofi(), ""), "0.120", "25.50", 1);
        }

        [Fact]
        public void QUAVOTIX2051DownloadOverComAfterALostReply()
        {
            // These records use ten-digit numeric ids and no date; the first also carries IaltEq,
            // the second only Rpe.
            string zaznamy = "1000000001; -; 1 1 1; Rpe=0.12 RisoM_PE=25.5 IaltEq=0.31\n2000000002; -; 1 1 1; Rpe=1.05\n";
            using (Simulator sim = new Simulator("quavotix2051", zaznamy, "--ztratit 2"))
            {
                QUAVOTIX2051 pristroj = new QUAVOTIX2051();
                List<ZaznamDownl> seznam = Stahnout(pristroj, sim.Port);
                Assert.Equal(new[] { "QUAVOTIX 2051", "V1.03" }, new[] { pristroj.DevName, pristroj.DevVersion });
                Assert.Equal(new[] { "1000000001", "2000000002" }, seznam.Select(z => z.IdText));
                // A value the record lacks decodes to an empty string, and RisoM_PE comes back
                // with two decimals although 25.5 was given.
                Assert.Equal(new[] { C("0.12"), C("25.50"), C("0.31"), "" }, new[] { seznam[0].Rpe, seznam[0].RisoM_PE, seznam[0].IaltEq, seznam[0].IdirEq });
                Assert.Equal(C("1.05"), seznam[1].Rpe);
                // Without a date this decoder stamps today's date, unlike the 1970-01-01 of the
                // other instruments.
                Assert.Equal(DateTime.Now.Date, seznam[1].Date);
                Assert.Equal(1, seznam[1].ResultTotal);
            }
        }

        [Theory]
        [InlineData("mdtest")]
        [InlineData("revexmax")]
        [InlineData("revexprofi2")]
        [InlineData("quavotix2051")]
        public void EmptyMemoryIsReported(string typ)
        {
            using (Simulator sim = new Simulator(typ, ""))
            {
                // REVEXprofi serves both REVEXprofi simulators; the cast gives the conditional
                // expression a common type.
                IKomunikace pristroj = typ == "mdtest" ? new MDtest() : typ == "revexmax" ? new REVEXmax()
                    : typ == "quavotix2051" ? (IKomunikace)new QUAVOTIX2051() : new REVEXprofi();
                Assert.True(pristroj.Pripojit(sim.Port));
                Assert.True(pristroj.Link());
                // On an empty memory, connecting and linking still succeed, while ReadDB returns
                // false and sets MemoryEmpty.
                Assert.False(pristroj.ReadDB());
                Assert.True(pristroj.MemoryEmpty);
                pristroj.Odpojit();
            }
        }

        /// <summary>Send as the send form does it (connect, link, time, erase, send), then download.</summary>
        static void OdeslatAPrecist(Func<IKomunikace> novy, string port)
        {
            IKomunikace pristroj = novy();
            List<int[]> prubeh = new List<int[]>();
            // Every ChangeProgress report is kept as a pair of current and total.
            pristroj.ChangeProgress += (aktualni, celkem) => prubeh.Add(new[] { aktualni, celkem });
            Assert.True(pristroj.Pripojit(port));
            Assert.True(pristroj.Link());
            // Time and erase come before the send as in the send form; erasing is why the
            // read-back holds only the two sent appliances and none of Zaznamy.
            Assert.True(pristroj.SynchronizeTime());
            Assert.True(pristroj.EraseMemory());
            // One sequence is given with a space after the comma, and the other appliance has an
            // empty sequence.
            pristroj.SendSeznamSpotrebicu = new List<Spotrebic>
            {
                new Spotrebic { IdText = "Vrtačka 1", Sequence = "Rpe, RisoM_PE" },
                new Spotrebic { IdText = "Lampa", Sequence = "" }
            };
            Assert.True(pristroj.SendDB("Elektro Novák", "Dílna"));
            // Progress starts at 0 of 100, and the last report's total equals the number of
            // reports minus one; for example, five reports end with a total of 4.
            Assert.Equal(new[] { 0, 100 }, prubeh[0]);
            Assert.Equal(prubeh.Count - 1, prubeh.Last()[1]);

            // A fresh instance reads back, so nothing cached by the sending instance can satisfy
            // the checks.
            List<ZaznamDownl> seznam = Stahnout(novy(), port);
            Assert.Equal(new[] { "Vrtačka 1", "Lampa" }, seznam.Select(z => z.IdText));
            // The space in the sent sequence is gone on read-back, and the empty sequence stays
            // empty.
            Assert.Equal(new[] { "Rpe,RisoM_PE", "" }, seznam.Select(z => z.Sequence));
            // Sent appliances come back with total result 2, like the stored V-009.
            Assert.All(seznam, z => Assert.Equal(2, z.ResultTotal));
        }

        [Fact]
        public void MDtestSendAndReadBack()
        {
            using (Simulator sim = new Simulator("mdtest", Zaznamy))
                OdeslatAPrecist(() => new MDtest(), sim.Port);
        }

        [Fact]
        public void REVEXmaxSendAndReadBack()
        {
            using (new Simulator("revexmax", Zaznamy))
                OdeslatAPrecist(() => new REVEXmax(), "");
        }

        [Fact]
        public void REVEXprofiSendAndReadBack()
        {
            using (Simulator sim = new Simulator("revexprofi", Zaznamy))
                OdeslatAPrecist(() => new REVEXprofi(), sim.Port);
        }

        [Fact]
        public void REVEXprofiSendsAnApplianceWithoutIdAndItsWholeSequence()
        {
            using (Simulator sim = new Simulator("revexprofi", Zaznamy))
            {
                REVEXprofi pristroj = new REVEXprofi();
                Assert.True(pristroj.Pripojit(sim.Port));
                Assert.True(pristroj.Link());
                // An empty id and a four-item sequence must survive sending unchanged.
                pristroj.SendSeznamSpotrebicu = new List<Spotrebic> { new Spotrebic { IdText = "", Sequence = "Rpe, IdirEq, IdifEqR, IdirTouch" } };
                Assert.True(pristroj.SendDB("Elektro Novák", "Dílna"));
                // No EraseMemory is called here, yet the download yields exactly one record:
                // sending replaces the nine stored ones.
                ZaznamDownl zaznam = Stahnout(new REVEXprofi(), sim.Port).Single();
                Assert.Equal(new[] { "", "Rpe,IdirEq,IdifEqR,IdirTouch" }, new[] { zaznam.IdText, zaznam.Sequence });
            }
        }

        [Fact]
        public void REVEXprofiIISendAndReadBack()
        {
            using (new Simulator("revexprofi2", Zaznamy))
                OdeslatAPrecist(() => new REVEXprofi(), "");
        }
    }
}
