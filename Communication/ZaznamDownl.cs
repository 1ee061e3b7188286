/*
 * Holds one downloaded record as plain public fields: measured values as text, four integer
 * results, a date and a time string. The nested comparer orders records by date and then by time,
 * so records left at the 1.1.1970 default date sort before every measured one.
 */
using System;
using System.Collections.Generic;

namespace Communication
{
    /// <summary>
    /// Jeden záznam (spotřebič s měřením) stažený z přístroje. Prázdný text znamená neměřeno,
    /// datum 1.1.1970 znamená bez data (spotřebič v přístroji jen uložen).
    /// </summary>
    public class ZaznamDownl
    {
        /// <summary>
        /// A record without measurement is recognised by this exact value, not by
        /// DateTime.MinValue, so any test for "no date" must compare against 1.1.1970.
        /// </summary>
        public DateTime Date = new DateTime(1970, 1, 1);    //datum měření
        public string Time = "";            //čas měření
        public string IdText = "";          //id text spotřebiče
        public string Sequence = "";        //sekvence revizních činností
        public string Note = "";            //poznámka
        public int ResultTotal;             //celkový výsledek (0 nevyhověl, 1 vyhověl, 2 neznámý)
        public int ResultVisual;            //výsledek prohlídky
        public int ResultFunct;             //výsledek zkoušky funkce
        public int ResultMeas;              //výsledek měření

        //naměřené hodnoty
        public string Rpe = "", Rpe10A = "", U10A = "", RisoM_PE = "";
        public string RisoAP_PE = "", RisoM_AP = "", RisoM_PE250 = "", RisoAP_PE250 = "";
        public string RisoM_AP250 = "", RisoM_PE100 = "", RisoM_W = "", RisoW_PE = "";
        public string IaltEq = "", IaltEqPE = "", IaltPat = "", IdirEq = "";
        public string IdirEqR = "", IdirEqPE = "", IdirEqPER = "", IdirExt = "";
        public string IdirTouch = "", IdirTouchR = "", IdirPat = "", IdirPatR = "";
        public string IdirPatB = "", IdirW = "", IdirWR = "", IdifEq = "";
        public string IdifEqR = "", IdifEqPE = "", IdifEqPER = "", IdifExt = "";
        public string IdifTouch = "", IdifTouchR = "", IEq = "", IEqExt = "";
        public string Uline = "", P = "", PExt = "", S = "";
        public string SExt = "", U = "", Uo_Vrms = "", Uo_Vpp = "";
        public string I60601Earth = "", I60601EarthR = "", I60601EarthN = "", I60601EarthNR = "";
        public string I60601Touch = "", I60601TouchR = "", I60601TouchN = "", I60601TouchNR = "";
        public string I60601TouchPE = "", I60601TouchPER = "", I60601Pat = "", I60601PatR = "";
        public string I60601PatN = "", I60601PatNR = "", I60601PatPE = "", I60601PatPER = "";
        public string I60601MAP1 = "", I60601MAP1R = "", I60601MAP2 = "", I60601MAP2R = "";
        public string MeasName1 = "", MeasValue1 = "", MeasName2 = "", MeasValue2 = "";    //další hodnoty s vlastním názvem

        /// <summary>
        /// Třídění podle data a pak času měření
        /// </summary>
        public class TrideniDownload : IComparer<ZaznamDownl>
        {
            /// <summary>
            /// Date decides first and Time only breaks ties. Time is compared as text with
            /// string.Compare, so the order is chronological only when all times share one fixed
            /// format: "09:05" sorts before "10:00", but "9:05" sorts after it because '9' is
            /// greater than '1'.
            /// </summary>
            public int Compare(ZaznamDownl x, ZaznamDownl y)
            {
                int ret = DateTime.Compare(x.Date, y.Date);
                if (ret == 0)
                {
                    ret = string.Compare(x.Time, y.Time);
                }
                return ret;
            }
        }
    }
}
