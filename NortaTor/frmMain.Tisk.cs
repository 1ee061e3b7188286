using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;

namespace NortaTor
{
    public partial class frmMain
    {
        /// <summary>
        /// Vytiskne vybrane polozky sablonou z nastaveni tisku: dodavatele z profilu zapise do
        /// docasneho souboru souborDodavatele a preda sestave data tisku, zakaznika, dodavatele a
        /// nazev souboru. Vraci se az po skonceni tisku nebo nahledu.
        /// </summary>
        internal static void SpustitTisk(SQL Sql, VybranePolozky vybrPol, bool fastTemplateFind, string souborDodavatele, string nazevSouboru)
        {
            DataSetTisk data = DataTisku(vybrPol);
            using (StreamWriter sw = new StreamWriter(souborDodavatele))
            {
                new XmlSerializer(typeof(TDodavatel)).Serialize(sw, XML.NactiXMLProfil().Dodavatel);
            }
            Report.Sestava.Tisk(Nastaveni.GetTiskLastPath(), fastTemplateFind, data, Sql.SelectZakaznik().OriginalniDataRow, souborDodavatele, nazevSouboru);
        }

        /// <summary>
        /// Data tisku: mereni spotrebicu z vyberu (v poradi jejich spotrebicu, ktere uz vyber seradil a
        /// v demoverzi omezil), tabulka EQUIPMENT s Id, IdText a Name techto spotrebicu a technici
        /// profilu, s podpisem jen pri volbe TiskShowSignature.
        /// </summary>
        internal static DataSetTisk DataTisku(VybranePolozky vybrPol)
        {
            DataSetTisk data = new DataSetTisk();
            DataTable spotrebice = data.Tables.Add("EQUIPMENT");
            spotrebice.PrimaryKey = new[] { spotrebice.Columns.Add("Id", typeof(int)) };
            spotrebice.Columns.Add("IdText", typeof(string));
            spotrebice.Columns.Add("Name", typeof(string));
            foreach (Spotrebic s in vybrPol.SeznamSpotrebicu)
            {
                spotrebice.Rows.Add(s.Id, s.IdText, s.Name);
                foreach (Mereni m in vybrPol.SeznamMereni.Where(mer => mer.ParentId == s.Id))
                {
                    // Sloupce MEASUREMENT se jmenuji jako pole tridy Mereni.
                    DataSetTisk.MEASUREMENTRow radek = data.MEASUREMENT.NewMEASUREMENTRow();
                    foreach (DataColumn sloupec in data.MEASUREMENT.Columns)
                    {
                        radek[sloupec] = Convert.ChangeType(typeof(Mereni).GetField(sloupec.ColumnName).GetValue(m), sloupec.DataType);
                    }
                    data.MEASUREMENT.AddMEASUREMENTRow(radek);
                }
            }
            foreach (TTechnik technik in XML.NactiXMLProfil().SeznamTechniku)
            {
                data.TECHNICIAN.AddTECHNICIANRow(technik.Licence, Nastaveni.GetTiskShowSignature() ? technik.Signature : null);
            }
            return data;
        }
    }
}
