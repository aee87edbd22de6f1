/*
 * Reads semicolon-separated competitor lines from ub2017egyeni.txt into a list of Egyed objects,
 * then prints numbered task answers that static methods compute from that shared list. Main must
 * fill the list before any task method runs, and the task methods only read it. Feladat5 also
 * takes a name typed at the console.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ConsoleApp1
{
    class Program
    {
        /// <summary>
        /// Counts entries by walking the whole list, so the result always equals adatok.Count.
        /// </summary>
        static int Feladat3(List<Egyed> adatok)
        {
            int indulok = 0;
            foreach (Egyed egyeni in adatok)
            {
                indulok++;
            }
            return indulok;
        }
        static int Feladat4(List<Egyed> adatok)
        {
            int cellba_erkezok = 0;
            foreach (Egyed egyeni in adatok)
            {
                // Counts full-distance entries whose category is any value other than "Ferfi".
                if (egyeni.kategoria != "Ferfi" && egyeni.tavszazalek == 100)
                {
                    cellba_erkezok++;
                }
            }
            return cellba_erkezok;
        }
        static void Feladat5(List<Egyed> adatok, string nev)
        {
            bool indult = false;
            int index_helye = -1;
            for (int i = 0; i < adatok.Count; i++)
            {
                // Uses an exact, case-sensitive comparison, and the first match wins; index_helye
                // is used only when a match set indult.
                if (adatok[i].versenyzo == nev)
                {
                    indult = true;
                    index_helye = i;
                    break;
                }
            }
            if (indult)
            {
                Console.WriteLine("\tIndult egyéniben a sportoló? Igen");
                if (adatok[index_helye].tavszazalek == 100)
                {
                    Console.WriteLine("\tTeljesítette a teljes távot? Igen");
                }
                else
                {
                    Console.WriteLine("\tTeljesítette a teljes távot? Nem");
                }
            }
            else
            {
                Console.WriteLine("\tIndult egyéniben a sportoló? Nem");
            }
        }
        static double Feladat7(List<Egyed> adatok)
        {
            int celbaErkezett = 0;
            double egyenidok = 0;
            foreach (Egyed egyeni in adatok)
            {
                if (egyeni.tavszazalek == 100 && egyeni.kategoria == "Ferfi")
                {
                    celbaErkezett++;
                    egyenidok += egyeni.idooraban;
                }
            }
            // If no entry matches, this is 0.0 / 0, which gives NaN for a double.
            return egyenidok / celbaErkezett;
        }
        static string Feladat8F(List<Egyed> adatok)
        {
            int gyoztes = 0;
            int index = 0;
            foreach (Egyed egyeni in adatok)
            {
                // Takes the current entry when it is a full-distance "Ferfi" entry and the stored
                // candidate either does not qualify or has more hours. Index 0 starts as the
                // candidate even if it does not qualify, and a tie keeps the earlier entry.
                if ((adatok[gyoztes].kategoria != "Ferfi" || adatok[gyoztes].tavszazalek != 100 || adatok[gyoztes].idooraban > egyeni.idooraban) && egyeni.tavszazalek == 100 && egyeni.kategoria == "Ferfi")
                {
                    gyoztes = index;
                }
                index++;
            }
            // If no entry qualifies, this prints entry 0 whatever its category.
            return $"{adatok[gyoztes].versenyzo} ({adatok[gyoztes].rajtszam}.) - {adatok[gyoztes].versenyido}";
        }
        static string Feladat8N(List<Egyed> adatok)
        {
            int gyoztes = 0;
            int index = 0;
            foreach (Egyed egyeni in adatok)
            {
                // Applies the same selection rule as Feladat8F, using the "Noi" category instead.
                if ((adatok[gyoztes].kategoria != "Noi" || adatok[gyoztes].tavszazalek != 100 || adatok[gyoztes].idooraban > egyeni.idooraban) && egyeni.tavszazalek == 100 && egyeni.kategoria == "Noi")
                {
                    gyoztes = index;
                }
                index++;
            }
            return $"{adatok[gyoztes].versenyzo} ({adatok[gyoztes].rajtszam}.) - {adatok[gyoztes].versenyido}";
        }
        static void Main(string[] args)
        {
            List<Egyed> adatok = new List<Egyed>();
            FileStream fs = new FileStream("ub2017egyeni.txt", FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);
            string sor = sr.ReadLine();
            // The first line read is thrown away as a header, so data starts on the second line.
            sor = sr.ReadLine();
            while (sor != null)
            {
                string[] atalakitas = sor.Split(';');
                // The field order is name, start number, category, h:mm:ss time and distance
                // percent, and a malformed line makes the conversion throw.
                Egyed ember = new Egyed(atalakitas[0], Convert.ToInt32(atalakitas[1]), atalakitas[2], atalakitas[3], Convert.ToInt32(atalakitas[4]));
                adatok.Add(ember);
                sor = sr.ReadLine();
            }
            // The reader is closed before the stream it wraps.
            sr.Close();
            fs.Close();
            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.BackgroundColor = ConsoleColor.Blue;
            Console.WriteLine($"3. feladat: Egyéni indulók: {Feladat3(adatok)} fő");
            Console.WriteLine($"4. feladat: Célba érkező női sportolók: {Feladat4(adatok)} fő");
            Console.WriteLine("5. feladat: Kérem a sporotló nevét: ");
            string nev = Console.ReadLine();
            Feladat5(adatok, nev);
            Console.WriteLine($"7. feladat: Átlagos idő: {Feladat7(adatok)} óra");
            Console.WriteLine("8. feladat: Verseny győztesei:");
            Console.WriteLine("\tNők: " + Feladat8N(adatok));
            Console.WriteLine("\tFérfiak: " + Feladat8F(adatok));
            Console.ResetColor();
        }
    }
}
