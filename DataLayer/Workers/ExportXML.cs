/*
 * Exports the same selection as the CSV export, but to an XML file. Each export row is copied into
 * a StructExport value, collected in an ITEMS object and written with XmlSerializer. DoAction
 * gathers the selection, filters appliances by Result, applies the demo limit to the measurement
 * ids, fills each row's tree-path columns from its appliance and reports progress per row.
 * StructExport flattens one row into string fields read by column name. Failures are shown in an
 * error box and logged instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DataLayer.Polozky;
using DataLayer.Funkce;



namespace DataLayer.Workers
{
    public class ExportXML : MyWorker
    {
        /// <summary>
        /// The constructor captures these settings and only DoAction reads them: the target path,
        /// the selected tree nodes, the all-measurements flag passed on to the selection, and the
        /// demo flag that limits the measurement ids.
        /// </summary>
        private SQL Sql;
        private string Cesta;
        private List<TreeNode> SeznamNode;
        private bool ParMeasAll;
        private bool IsDEMOVERSION;

        /// <summary>
        /// When this is false, the info box after a successful export is skipped; the log entry is
        /// written either way.
        /// </summary>
        private bool ShowInfo;

        /// <summary>
        /// Only stores its arguments; the query and the file writing happen later, in DoAction.
        /// </summary>
        public ExportXML(IStatusWindow window, SQL sql, string cesta, List<TreeNode> seznamNode, bool parMeasAll, bool isDEMOVERSION, bool showInfo)
            : base(window)
        {
            Sql = sql; Cesta = cesta; SeznamNode = seznamNode; ParMeasAll = parMeasAll; IsDEMOVERSION = isDEMOVERSION; ShowInfo = showInfo;
        }



        #region DoAction
        protected override void DoAction()
        {
            try
            {
                // Resolves the selected nodes with the same arguments as the CSV export, so both
                // formats cover the same records.
                VybranePolozky v = new VybranePolozky(SeznamNode, Sql, ParMeasAll, true, false,IsDEMOVERSION);


                #region Rozřízení na měření a Spotřebiče
                List<int> seznamMReci = new List<int>();
                foreach (Mereni mer in v.SeznamMereni)
                {
                    seznamMReci.Add(mer.Id);
                }

                List<int> seznamSpotr = new List<int>();
                foreach (Spotrebic spo in v.SeznamSpotrebicu)
                {
                    // An appliance becomes its own export record only when its Result equals 2,
                    // while every measurement id is kept and then limited below.
                    if (spo.Result == 2)
                    {
                        seznamSpotr.Add(spo.Id);
                    }
                }
                #endregion

                #region DEMOVERZE - omezení
                // In demo mode the measurement id list may be shortened; the appliance ids are
                // passed on unchanged.
                List<int> UkazatExport = new List<int>((List<int>)ZakladniFce.OmezeniSeznamuDemoVerze(seznamMReci,this.IsDEMOVERSION));
                #endregion

                // With nothing left to export, the user gets an error box and no file is written.
                if (UkazatExport.Count + seznamSpotr.Count == 0)
                {
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrExportBezMereni, "XML");
                    return;
                }

                // The root object that gets serialized; it gains one StructExport for each
                // returned row.
                ITEMS export = new ITEMS();
                int counter = 0;

                // Every row is completed and copied into the item list before anything is written,
                // so a failure partway through leaves the target file untouched.
                foreach (System.Data.DataRow row in Sql.ExportZaznamSpotrMer(UkazatExport, seznamSpotr))
                {
                    counter++;
                    // Finds the appliance with the row's IdText and overwrites Tree1 to Tree4 with
                    // its values. This must happen before the StructExport copy, which reads those
                    // columns.
                    foreach (Spotrebic spo in v.SeznamSpotrebicu)
                    {
                        if ((string)row["IdText"] == spo.IdText)
                        {
                            row["Tree1"] = spo.Tree1;
                            row["Tree2"] = spo.Tree2;
                            row["Tree3"] = spo.Tree3;
                            row["Tree4"] = spo.Tree4;
                            break;
                        }
                    }

                    export.Items.Add(new StructExport(row));
                    // Progress counts against the number of ids sent to the query, so the count
                    // matches the total only when the query returns one row per id.
                    this.SetState(counter, UkazatExport.Count + seznamSpotr.Count);
                }

                // Serialization starts only after all rows are collected, and the target file is
                // replaced as a whole.
                export.UlozXML(this.Cesta);
                Logger.Inst().LogInfo("XML export - total " + counter.ToString() + " RECORDS");
                if (this.ShowInfo)
                {
                    ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoExport, counter.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure ends here and is both shown and logged, including a missing column
                // in StructExport or an error while writing the file.
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrExport, "XML" + Environment.NewLine + ex.Message);
                Logger.Inst().LogError("Export XML: " + ex.Message);
            }
        }
        #endregion

    }

    /// <summary>
    /// Holds one export row as flat strings. Its public fields are what XmlSerializer writes, each
    /// as an element named after the field, so renaming or removing a field changes the XML format.
    /// </summary>
    public struct StructExport
    {
        public string IdText, Name, SerialNumber, Inventory,
            Category, EquipType, Connection, MeasClass, MeasGroup, CableLen,
            LastRev, NextRev, Interval, AutoRev,Result, Tree1, Tree2, Tree3, Tree4, 
            Note, SortingKey, 
            CustName1, CustValue1, CustName2, CustValue2, CustName3, CustValue3,
            CustName4, CustValue4, CustName5, CustValue5, Archive,
            Date, Time, ResultTotal, ResultVisual, ResultFunct, ResultMeas,
            TechName, TechSurname, TechLicence, TechPhone, TechEmail,
            DevName, DevSerialNumber, DevCalibration, DevValidity, DevNext,
            Rpe, Rpe10A, U10A, IdifEq, IdifEqR, IdifEqPE, IdifEqPER, IdifExt,
            IdifTouch, IdifTouchR, IdirEq, IdirEqR, IdirEqPE, IdirEqPER,
            IdirExt, IdirTouch, IdirTouchR, IdirPat, IdirPatR, IdirPatB,
            IdirW, IdirWR, IaltEq, IaltEqPE, IaltPat,
            RisoM_PE, RisoAP_PE, RisoM_AP,
            RisoM_PE250, RisoAP_PE250, RisoM_AP250,
            RisoM_PE100,RisoM_W, RisoW_PE, IEq, IEqExt,
            Uline, P, PExt, S, SExt, U, Uo_Vrms, Uo_Vpp, I60601Earth, I60601EarthR, I60601EarthN, I60601EarthNR,
            I60601Touch, I60601TouchR, I60601TouchN, I60601TouchNR, I60601TouchPE, I60601TouchPER,
            I60601Pat, I60601PatR, I60601PatN, I60601PatNR, I60601PatPE, I60601PatPER,
            I60601MAP1, I60601MAP1R, I60601MAP2, I60601MAP2R,
            MeasName1, MeasValue1, MeasName2, MeasValue2,
            MeasName3, MeasValue3, MeasName4, MeasValue4,
            MeasName5, MeasValue5,
            MeasSortingKey, MeasNote, Sequence;




        /// <summary>
        /// Copies every field from the row by column name. The DataRow indexer throws
        /// ArgumentException for any column the query did not return, and DBNull values become
        /// empty strings.
        /// </summary>
        public StructExport(System.Data.DataRow row)
        {
            IdText = row["IdText"].ToString();
            Name = row["Name"].ToString();
            SerialNumber = row["SerialNumber"].ToString();
            Inventory = row["Inventory"].ToString();
            Category = row["Category"].ToString();
            EquipType = row["EquipType"].ToString();
            Connection = row["Connection"].ToString();
            MeasClass = row["MeasClass"].ToString();
            MeasGroup = row["MeasGroup"].ToString();
            CableLen = row["CableLen"].ToString();

            LastRev = row["LastRev"].ToString();
            NextRev = row["NextRev"].ToString();
            Interval = row["Interval"].ToString();
            AutoRev = row["AutoRev"].ToString();
            Result = row["Result"].ToString();
            // These tree-path columns hold the appliance values written in DoAction, which need
            // not be what the query returned.
            Tree1 = row["Tree1"].ToString();
            Tree2 = row["Tree2"].ToString();
            Tree3 = row["Tree3"].ToString();
            Tree4 = row["Tree4"].ToString();
            // Multi-line text is flattened by replacing each Environment.NewLine with @#@, not the
            // #@# used by the CSV export. Only Note, DevNext and MeasNote get this treatment;
            // other fields keep any line breaks they contain.
            Note = row["Note"].ToString().Replace(Environment.NewLine, "@#@");
            SortingKey = row["SortingKey"].ToString();


            CustName1 = row["CustName1"].ToString();
            CustValue1 = row["CustValue1"].ToString();
            CustName2 = row["CustName2"].ToString();
            CustValue2 = row["CustValue2"].ToString();
            CustName3 = row["CustName3"].ToString();
            CustValue3 = row["CustValue3"].ToString();
            CustName4 = row["CustName4"].ToString();
            CustValue4 = row["CustValue4"].ToString();
            CustName5 = row["CustName5"].ToString();
            CustValue5 = row["CustValue5"].ToString();

            // Archive, dates, times and results keep the text form produced by ToString, so any
            // DateTime or numeric values are formatted by the current culture.
            Archive = row["Archive"].ToString();
            Date = row["Date"].ToString();
            Time = row["Time"].ToString();
            ResultTotal = row["ResultTotal"].ToString();
            ResultVisual = row["ResultVisual"].ToString();
            ResultFunct = row["ResultFunct"].ToString();
            ResultMeas = row["ResultMeas"].ToString();

            TechName = row["TechName"].ToString();
            TechSurname = row["TechSurname"].ToString();
            TechLicence = row["TechLicence"].ToString();
            TechPhone = row["TechPhone"].ToString();
            TechEmail = row["TechEmail"].ToString();

            DevName = row["DevName"].ToString();
            DevSerialNumber = row["DevSerialNumber"].ToString();
            DevCalibration = row["DevCalibration"].ToString();
            DevValidity = row["DevValidity"].ToString();
            DevNext = row["DevNext"].ToString().Replace(Environment.NewLine, "@#@");

            // Measured values are stored as text as well, and an empty string marks a value that
            // was DBNull in the row.
            Rpe = row["Rpe"].ToString();
            Rpe10A = row["Rpe10A"].ToString();
            U10A = row["U10A"].ToString();

            IdifEq = row["IdifEq"].ToString();
            IdifEqR = row["IdifEqR"].ToString();
            IdifEqPE = row["IdifEqPE"].ToString();
            IdifEqPER = row["IdifEqPER"].ToString();
            IdifExt = row["IdifExt"].ToString();
            IdifTouch = row["IdifTouch"].ToString();
            IdifTouchR = row["IdifTouchR"].ToString();

            IdirEq = row["IdirEq"].ToString();
            IdirEqR = row["IdirEqR"].ToString();
            IdirEqPE = row["IdirEqPE"].ToString();
            IdirEqPER = row["IdirEqPER"].ToString();
            IdirExt = row["IdirExt"].ToString();
            IdirTouch = row["IdirTouch"].ToString();
            IdirTouchR = row["IdirTouchR"].ToString();
            IdirPat = row["IdirPat"].ToString();
            IdirPatR = row["IdirPatR"].ToString();
            IdirPatB = row["IdirPatB"].ToString();
            IdirW = row["IdirW"].ToString();
            IdirWR = row["IdirWR"].ToString();

            IaltEq = row["IaltEq"].ToString();
            IaltEqPE = row["IaltEqPE"].ToString();
            IaltPat = row["IaltPat"].ToString();

            RisoM_PE = row["RisoM_PE"].ToString();
            RisoAP_PE = row["RisoAP_PE"].ToString();
            RisoM_AP = row["RisoM_AP"].ToString();
            RisoM_PE250 = row["RisoM_PE250"].ToString();
            RisoAP_PE250 = row["RisoAP_PE250"].ToString();
            RisoM_AP250 = row["RisoM_AP250"].ToString();
            RisoM_PE100 = row["RisoM_PE100"].ToString();
            RisoM_W = row["RisoM_W"].ToString();
            RisoW_PE = row["RisoW_PE"].ToString();
            IEq = row["IEq"].ToString();
            IEqExt = row["IEqExt"].ToString();

            Uline = row["Uline"].ToString();
            P = row["P"].ToString();
            PExt = row["PExt"].ToString();
            S = row["S"].ToString();
            SExt = row["SExt"].ToString();
            U = row["U"].ToString();
            Uo_Vrms = row["Uo_Vrms"].ToString();
            Uo_Vpp = row["Uo_Vpp"].ToString();
            I60601Earth = row["I60601Earth"].ToString();
            I60601EarthR = row["I60601EarthR"].ToString();
            I60601EarthN = row["I60601EarthN"].ToString();
            I60601EarthNR = row["I60601EarthNR"].ToString();
            I60601Touch = row["I60601Touch"].ToString();
            I60601TouchR = row["I60601TouchR"].ToString();
            I60601TouchN = row["I60601TouchN"].ToString();
            I60601TouchNR = row["I60601TouchNR"].ToString();

            I60601TouchPE = row["I60601TouchPE"].ToString();
            I60601TouchPER = row["I60601TouchPER"].ToString();
            I60601Pat = row["I60601Pat"].ToString();
            I60601PatR = row["I60601PatR"].ToString();
            I60601PatN = row["I60601PatN"].ToString();
            I60601PatNR = row["I60601PatNR"].ToString();

            I60601PatPE = row["I60601PatPE"].ToString();
            I60601PatPER = row["I60601PatPER"].ToString();
            I60601MAP1 = row["I60601MAP1"].ToString();
            I60601MAP1R = row["I60601MAP1R"].ToString();
            I60601MAP2 = row["I60601MAP2"].ToString();
            I60601MAP2R = row["I60601MAP2R"].ToString();

            // Up to five free-form measurement name and value pairs, copied as they are.
            MeasName1 = row["MeasName1"].ToString();
            MeasValue1 = row["MeasValue1"].ToString();
            MeasName2 = row["MeasName2"].ToString();
            MeasValue2 = row["MeasValue2"].ToString();
            MeasName3 = row["MeasName3"].ToString();
            MeasValue3 = row["MeasValue3"].ToString();
            MeasName4 = row["MeasName4"].ToString();
            MeasValue4 = row["MeasValue4"].ToString();
            MeasName5 = row["MeasName5"].ToString();
            MeasValue5 = row["MeasValue5"].ToString();

            MeasSortingKey = row["MeasSortingKey"].ToString();
            MeasNote = row["MeasNote"].ToString().Replace(Environment.NewLine, "@#@");
            // Sequence is the last column read. A column newly added to the query reaches the XML
            // only if it gets both a field above and an assignment here.
            Sequence = row["Sequence"].ToString();
        }
    }

    /// <summary>
    /// Classa pro uložení dat na vyprodaný xml - používá se v ExportXML
    /// </summary>
    public class ITEMS
    {
        /// <summary>
        /// XmlSerializer writes this list as an Items element holding one StructExport element per
        /// record, under an ITEMS root.
        /// </summary>
        public List<StructExport> Items = new List<StructExport>();

        /// <summary>
        /// Writes this object to the path with FileMode.Create, which creates the file or truncates
        /// an existing one; the using block closes the stream even when serialization throws.
        /// </summary>
        public void UlozXML(string cesta)
        {
            // The serializer is built for the runtime type of this object, so it covers the Items
            // list and every StructExport field.
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(this.GetType());
            using (System.IO.FileStream fs = new System.IO.FileStream(cesta, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                x.Serialize(fs, this);
            }
        }
    }
}
