using System.Collections.Generic;
using DataLayer.Polozky;

namespace DataLayer.Funkce {
    public class HledatSpotrebic {
        /// <summary>
        /// Returns the path root side first: the topmost location, then the nested locations, with
        /// the appliance last. An appliance with ParentId 0 sits directly under the customer, so its
        /// path is the appliance alone. Returns an empty list when nothing is found.
        /// </summary>
        public static List<INode> Hledat(SQL sql, string text, string parametr) {
            //metoda vrací seznam nodů (od spotřebiče až ke kořenu) nebo prázdný list - není nenalezeno

            List<INode> final = new List<INode>();

            Spotrebic s = sql.SearchSpotrebic(text, parametr);
            if (s == null) return final;    //nenalezeno, vrací se prázdný list
            final.Add(s);                   //přidání spotřebiče

            int p = s.ParentId;             //id rodiče
            if (p == 0) return final;       //spotřebič přímo pod zákazníkem: cesta je jen spotřebič

            List<INode> output;             //deklarace proměnné, která bude výstup
            // The walk ends only at a location with ParentId 0, so the parent chain must not
            // contain a cycle.
            do {
                //iterace datatabulky umístění smyčkou do while, uložení do listu
                Umisteni u = sql.SelectUmisteniId(p);
                final.Add(u);
                p = u.ParentId;
            } while (p != 0);               //dokud nenarazí na kořen, končí smyčka

            //výstup listu musí být převrátit, protože se to hledalo od konce
            output = new List<INode>();
            for (int i = final.Count - 1; i > -1; i--) {
                output.Add(final[i]);
            }

            return output;                  //vrátí list
        }
    }
}
