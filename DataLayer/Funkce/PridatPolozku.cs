using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer.Polozky;

namespace DataLayer.Funkce {
    public class PridatPolozku {
        #region Private Method
        /// <summary>
        /// Returns the smallest positive id missing from the list. An empty list gives 1, [1, 2, 4]
        /// gives 3 and [2, 3] gives 1. Sorts the caller's list in place and drops one leading 0.
        /// </summary>
        public static int FindFreeId(List<int> seznamId) {
            //pokud je prazdný, vrací se 1
            seznamId.Sort();
            if (seznamId.Count == 0) return 1;
            if (seznamId[0] == 0) seznamId.RemoveAt(0);

            //projde se list, pokud rozdíl je vetší než 1, vrací se následující hodnota
            int i = 1;
            for (; i <= seznamId.Count; i++) {
                if (i != seznamId[i - 1]) return i;
            }

            //pokud se projede celý list a nevrátí se nic, vrací se číslo o jedna vyšší než nejvyšší
            return i;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Only descriptive and classification fields are copied. IdText, SerialNumber, Inventory,
        /// revision dates and Result stay out of the template, and Id "copy" marks it as taken from
        /// an appliance.
        /// </summary>
        public static TSablona MakeSablonaZeSpotrebice(Spotrebic s) {
            TSablona ts = new TSablona();
            ts.Id = "copy";
            ts.Name = s.Name;
            ts.Category = s.Category;
            ts.EquipType = s.EquipType;
            ts.Connection= s.Connection;
            ts.MeasClass = s.MeasClass;
            ts.MeasGroup = s.MeasGroup;
            ts.Interval = s.Interval;
            ts.CableLen = s.CableLen;
            ts.SortingKey = s.SortingKey;
            ts.AutoRev = s.AutoRev;
            ts.Note = s.Note;
            ts.CustName1 = s.CustName1;
            ts.CustName2 = s.CustName2;
            ts.CustName3 = s.CustName3;
            ts.CustName4 = s.CustName4;
            ts.CustName5 = s.CustName5;
            ts.CustValue1 = s.CustValue1;
            ts.CustValue2 = s.CustValue2;
            ts.CustValue3 = s.CustValue3;
            ts.CustValue4 = s.CustValue4;
            ts.CustValue5 = s.CustValue5;
            ts.Sequence = s.Sequence;

            return ts;
        }

        public static Umisteni AddUmisteni(SQL sql, int parentId) {
            //kontrola zda uzel obsahuje některý spotřebič, pokud ano, nelze vytvořit umístění
            IEnumerable<Spotrebic> data =  sql.SelectSpotrebicParent(parentId);
            // When the parent already holds appliances, nothing is inserted and an unsaved default
            // Umisteni is returned instead of null.
            if (data.ToList().Count > 0) {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoVlozitUmisteni);
                return new Umisteni();
            }

            Umisteni u = new Umisteni();
            u.Id = FindFreeId(sql.SelectUmisteniINT().ToList());
            u.ParentId = parentId;
            // Id 7 gives the text of StrUmisteni followed by " 7".
            u.Name = Texty.StrUmisteni + " " + u.Id.ToString();

            sql.InsertUmisteni(u);
            return u;
        }

        public static Spotrebic AddSpotrebicZeSablony(SQL sql, int parentId, TSablona sablona) {
            string prefix = XML.NactiXMLProfil().NewIDPrefix;
            // The "D" format pads with zeros: with length 4, 12 becomes "0012", so with prefix "A"
            // the candidate is "A0012". Wider numbers are not cut, so 12345 gives "A12345".
            string format = "D" + XML.NactiXMLProfil().NewIDLength.ToString();

            //kontrola zda uzel obsahuje některé umístění, pokud ano, nelze vytvořit spotřebič
            IEnumerable<Umisteni> data = sql.SelectUmisteniParent(parentId);
            // This is the location rule reversed: a parent with locations gets no appliance, and
            // an unsaved default Spotrebic is returned.
            if(data.ToList().Count > 0) {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoVlozitSpotrebic);
                return new Spotrebic();
            }

            //vložení spotřebiče do stromu - automaticky se vloží pouze properties Id a ParentId
            Spotrebic s = new Spotrebic();

            //hledání volného ID
            s.Id = PridatPolozku.FindFreeId(sql.SelectSpotrebicINT().ToList());
            s.ParentId = parentId;

            //hledání volného IdText z prefixu z XML profilu
            List<string> listStr = new List<string>();
            foreach (Spotrebic item in sql.SelectSpotrebic()) {
                listStr.Add(item.IdText);
            }

            // Takes the lowest free number from 1 to 999999. If all are taken, IdText stays empty.
            for (int i = 1; i < 1000000; i++) {
                if (!listStr.Contains(prefix + i.ToString(format))) {
                    s.IdText = prefix + i.ToString(format);
                    break;
                }
            }

            //provedení insertu, poté se musí selectnout nový spotřebič, protože závislá data / např. revision - se vkládají přímo do databáze
            sql.InsertSpotrebic(s);

            //pokud je šablona prázdná, nic se neprovádí a vrací se spotřebič s default properties
            if (sablona.GetHashCode() != new TSablona().GetHashCode()) {
                // The object created above has no OriginalniDataRow, and PriraditSablonu writes
                // into that row, so the stored appliance is loaded again first.
                s = sql.SelectSpotrebicId(s.Id);
                s = PriraditSablonu.Sablona(s, sablona);
                sql.UpdateSpotrebic(s, false);
            }

            return s;
        }

        public static Mereni AddMereni(SQL sql, int parentId) {
            // Date is today at midnight. Time is 24-hour "HH:mm", so 9:05 gives "09:05".
            Mereni m = new Mereni {
                Id = FindFreeId(sql.SelectMereniINT().ToList()),
                ParentId = parentId,
                Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day),
                Time = DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2")
            };

            sql.InsertMereni(m);
            return m;
        }

        /// <summary>
        /// Changes and inserts the passed instance itself. It gets a new id and parent, the current
        /// date and time, and cleared instrument and technician fields. Its other fields are kept
        /// as copied, and the caller's object is the one returned.
        /// </summary>
        public static Mereni AddMereniKopie(SQL sql, int parentId, Mereni m) {
            m.Id = FindFreeId(sql.SelectMereniINT().ToList());
            m.ParentId = parentId;
            m.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            m.Time = DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2");
            m.DevName = "";
            m.DevSerialNumber = "";
            m.DevCalibration = "";
            m.DevValidity = "";
            m.DevNext = "";
            m.TechName = "";
            m.TechSurname = "";
            m.TechLicence = "";
            m.TechEmail = "";
            m.TechPhone = "";

            sql.InsertMereni(m);
            return m;
        }
        #endregion
    }
}
