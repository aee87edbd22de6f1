/*
 * Holds one competitor's record and converts its colon-separated race time into decimal hours
 * once, when the object is built.
 */
using System;

namespace ConsoleApp1
{
    public class Egyed
    {
        public string versenyzo;
        public string kategoria;
        public string versenyido;
        public int rajtszam;
        public int tavszazalek;
        public double idooraban;

        public Egyed(string Versenyzo, int Rajtszam, string Kategoria, string Versenyido, int Tavszazalek)
        {
            versenyido = Versenyido;
            versenyzo = Versenyzo;
            kategoria = Kategoria;
            rajtszam = Rajtszam;
            tavszazalek = Tavszazalek;
            // This runs after versenyido is assigned because IdoOraban reads that field, so the
            // converted hours are stored once here.
            idooraban = IdoOraban();
        }

        public double IdoOraban()
        {
            string[] atalakit = versenyido.Split(':');
            int[] ora = { Convert.ToInt32(atalakit[0]), Convert.ToInt32(atalakit[1]), Convert.ToInt32(atalakit[2]) };
            // For example, "2:30:36" gives 2 + 30/60.0 + 36/3600.0 = 2.51 hours.
            return ora[0] + ora[1] / 60.0 + ora[2] / 3600.0;
        }
    }
}
