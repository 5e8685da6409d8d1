/*
 * Runs each Form2 test in its own fresh temp directory, because Form2 uses AntennenDB.dat by a
 * relative path; Dispose switches back and deletes the directory with its contents. The tests show
 * that a selection made in one Form2 is what the next new Form2 reads, and that a first start in
 * an empty directory yields the default coupler and cable data.
 */
using System;
using System.IO;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    // Koppler- und Kabeldatenbank: jeder Test in einem eigenen Arbeitsverzeichnis (AntennenDB.dat ist relativ)
    public class Form2Tests : IDisposable
    {
        /// <summary>
        /// A field initializer runs before the constructor body, so alt holds the directory before
        /// the test changes it.
        /// </summary>
        private readonly string alt = Environment.CurrentDirectory;

        public Form2Tests()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        public void Dispose()
        {
            string tmp = Environment.CurrentDirectory;
            // Switch back first so the process no longer stands in the directory being deleted.
            Environment.CurrentDirectory = alt;
            Directory.Delete(tmp, true);
        }

        // die in Form1s Fenster getroffene Auswahl liest jede Synthese über ihre eigene new Form2()
        [Fact]
        public void SelectionIsWhatANewForm2Reads()
        {
            string kabel;
            using (Form2 frm = new Form2())
            {
                // Selects coupler position 5 and the last coupling cable; using disposes this
                // instance before the second is built.
                frm.BSKoppler.Position = 5;
                frm.BSCableK.MoveLast();
                kabel = frm.cableK.Typ;
            }
            using (Form2 frm = new Form2())     // wie CSG, CLDG, CStub ... sie erzeugen
            {
                Assert.Equal(5, frm.BSKoppler.Position);
                Assert.Equal("LDG", frm.kopplung.Name);
                // Rules out RG-213 as the chosen cable, so the next equality is not met by that
                // type alone.
                Assert.NotEqual("RG-213", kabel);
                Assert.Equal(kabel, frm.cableK.Typ);
            }
        }

        // erster Start: Standarddatenbank mit Position == Nr und Schrittweiten > 0
        [Fact]
        public void DefaultsOnFirstStart()
        {
            using (Form2 frm = new Form2())
            {
                Assert.Equal(9, frm.BSKoppler.Count);
                // Every coupler's Nr must equal its list position, checked for all 9.
                for (int i = 0; i < 9; i++) { frm.BSKoppler.Position = i; Assert.Equal(i, frm.kopplung.Nr); }
                // The loop leaves Position at 8, so this name belongs to the last entry.
                Assert.Equal("Transformator Bandkabel", frm.kopplung.Name);
                Assert.Equal(new double[] { 50, 0.66, 2 }, new[] { frm.cableK.Zw, frm.cableK.VF, frm.cableK.dB });
                Assert.Equal(new double[] { 450, 0.85, 0.2 }, new[] { frm.cableB.Zw, frm.cableB.VF, frm.cableB.dB });
                // The non-short-circuit & evaluates every condition, so all step sizes are read
                // even when an earlier one fails.
                Assert.True(frm.sg.dC1 > 0 & frm.sg.dC2 > 0 & frm.sg.dL > 0 & frm.ldg.dC > 0 & frm.ldg.dL > 0
                    & frm.fa.dC > 0 & frm.fa.dL > 0 & frm.mfj.A > frm.mfj.L & frm.mfj.L > 0);
            }
        }
    }
}
