/*
 * Runs the console program's entry point end to end on a generated input file and a name fed to
 * standard input, then checks the printed task lines. Futtat drives each of those runs: it swaps
 * the process-wide current directory and Console streams, then puts them back in finally. The last
 * test calls Egyed directly.
 */
using System;
using System.IO;
using ConsoleApp1;
using Xunit;

namespace ConsoleApp1.Tests
{
    // Everything that swaps Console or the current directory stays in this one class, since xunit
    // runs classes in parallel.
    public class ProgramTests
    {
        /// <summary>
        /// Header row written first in every generated file; with it present, six data rows still
        /// give the count of six in the first test.
        /// </summary>
        const string Fejlec = "Versenyzo;Rajtszam;Kategoria;Versenyido;TavSzazalek\n";

        // Writes the rows to ub2017egyeni.txt in a fresh folder and runs the program's entry point
        // there with the name on standard input; returns what it printed.
        static string Futtat(string sorok, string nev)
        {
            // A fresh random folder keeps each run from reading a file left by an earlier one.
            string mappa = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(mappa);
            File.WriteAllText(Path.Combine(mappa, "ub2017egyeni.txt"), Fejlec + sorok);
            string eredeti = Environment.CurrentDirectory;
            TextReader be = Console.In;
            TextWriter ki = Console.Out;
            var kimenet = new StringWriter();
            try
            {
                // The directory must be switched before the entry point runs, because the file is
                // written only into this folder.
                Environment.CurrentDirectory = mappa;
                Console.SetIn(new StringReader(nev + "\n"));
                Console.SetOut(kimenet);
                // The entry point is reached through the assembly holding Egyed and gets an empty
                // argument array.
                typeof(Egyed).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restoring in finally keeps a throwing run from leaving later tests with captured
                // streams, a changed directory or a leftover folder.
                Console.SetOut(ki);
                Console.SetIn(be);
                Environment.CurrentDirectory = eredeti;
                Directory.Delete(mappa, true);
            }
            // Windows line endings become \n so the assertions hold on any platform.
            return kimenet.ToString().Replace("\r\n", "\n");
        }

        [Fact]
        public void PrintsEveryTaskFromTheFile()
        {
            string kimenet = Futtat(
                "Kiss Anna;7;Noi;28:00:00;100\n" +
                "Nagy Béla;3;Ferfi;24:00:00;100\n" +
                "Tóth Ede;5;Ferfi;20:00:00;80\n" +
                "Szabó Éva;9;Noi;30:00:00;100\n" +
                "Varga Ödön;4;Ferfi;26:00:00;100\n" +
                "Fekete Dóra;6;Noi;20:00:00;90\n", "Szabó Éva");

            Assert.Contains("3. feladat: Egyéni indulók: 6 fő\n", kimenet);
            // Kiss Anna and Szabó Éva are at 100; Fekete Dóra, at 90, is not counted.
            Assert.Contains("4. feladat: Célba érkező női sportolók: 2 fő\n", kimenet);
            Assert.Contains("\tIndult egyéniben a sportoló? Igen\n\tTeljesítette a teljes távot? Igen\n", kimenet);
            // The expected 25 matches the mean of the two male 100-percent times, 24 and 26; all
            // six rows would give about 24.67.
            Assert.Contains("7. feladat: Átlagos idő: 25 óra\n", kimenet);
            Assert.Contains("\tNők: Kiss Anna (7.) - 28:00:00\n", kimenet);
            Assert.Contains("\tFérfiak: Nagy Béla (3.) - 24:00:00\n", kimenet);
        }

        [Theory]
        [InlineData("Senki Sem", "\tIndult egyéniben a sportoló? Nem\n")]
        [InlineData("Tóth Ede", "\tIndult egyéniben a sportoló? Igen\n\tTeljesítette a teljes távot? Nem\n")]
        public void AnswersTheNameLookup(string nev, string valasz)
        {
            string kimenet = Futtat("Nagy Béla;3;Ferfi;24:00:00;100\nTóth Ede;5;Ferfi;20:00:00;80\n", nev);

            // Joining the prompt, the answer and the next heading means an unknown name must print
            // only the one question.
            Assert.Contains("5. feladat: Kérem a sporotló nevét: \n" + valasz + "7. feladat", kimenet);
        }

        [Fact]
        public void WinnerIsTheFastestFinisherOfEachGroup()
        {
            // Tóth Ede has the fastest time but only 80 percent, so he must not win. Each group's
            // fastest finisher is also not its first row.
            string kimenet = Futtat(
                "Tóth Ede;5;Ferfi;10:00:00;80\n" +
                "Kiss Anna;7;Noi;29:00:00;100\n" +
                "Nagy Béla;3;Ferfi;27:00:00;100\n" +
                "Szabó Éva;9;Noi;25:00:00;100\n" +
                "Varga Ödön;4;Ferfi;23:00:00;100\n" +
                "Lassú Lili;2;Noi;31:00:00;100\n", "");

            Assert.Contains("\tNők: Szabó Éva (9.) - 25:00:00\n", kimenet);
            Assert.Contains("\tFérfiak: Varga Ödön (4.) - 23:00:00\n", kimenet);
        }

        [Fact]
        public void IdoOrabanConvertsHoursMinutesSeconds()
        {
            // 26 hours plus 30/60 gives 26.5.
            Assert.Equal(26.5, new Egyed("Kiss Anna", 7, "Noi", "26:30:00", 100).IdoOraban());
            Assert.Throws<IndexOutOfRangeException>(() => new Egyed("Kiss Anna", 7, "Noi", "26:30", 100));
        }
    }
}
