#pragma warning disable 1591

namespace NortaTor {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetTisk")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSetTisk : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TECHNICIANDataTable : global::System.Data.TypedTableBase<TECHNICIANRow> {
            
            private global::System.Data.DataColumn columnLicence;
            
            private global::System.Data.DataColumn columnSignature;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TECHNICIANDataTable() {
                this.TableName = "TECHNICIAN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TECHNICIANDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected TECHNICIANDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn LicenceColumn {
                get {
                    return this.columnLicence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SignatureColumn {
                get {
                    return this.columnSignature;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
        }

        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class MEASUREMENTDataTable : global::System.Data.TypedTableBase<MEASUREMENTRow>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass()
            {
                this.columnId = new System.Data.DataColumn("Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnParentId = new System.Data.DataColumn("ParentId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentId);
                this.columnResultTotal = new System.Data.DataColumn("ResultTotal", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultTotal);
                this.columnResultFunct = new System.Data.DataColumn("ResultFunct", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultFunct);
                this.columnResultVisual = new System.Data.DataColumn("ResultVisual", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultVisual);
                this.columnResultMeas = new System.Data.DataColumn("ResultMeas", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultMeas);
                this.columnDate = new System.Data.DataColumn("Date", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnTime = new System.Data.DataColumn("Time", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnSortingKey = new System.Data.DataColumn("SortingKey", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortingKey);
                this.columnNote = new System.Data.DataColumn("Note", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNote);
                this.columnTechName = new System.Data.DataColumn("TechName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechName);
                this.columnTechSurname = new System.Data.DataColumn("TechSurname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechSurname);
                this.columnTechLicence = new System.Data.DataColumn("TechLicence", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechLicence);
                this.columnTechPhone = new System.Data.DataColumn("TechPhone", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechPhone);
                this.columnTechEmail = new System.Data.DataColumn("TechEmail", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechEmail);
                this.columnDevName = new System.Data.DataColumn("DevName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevName);
                this.columnDevSerialNumber = new System.Data.DataColumn("DevSerialNumber", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevSerialNumber);
                this.columnDevCalibration = new System.Data.DataColumn("DevCalibration", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevCalibration);
                this.columnDevValidity = new System.Data.DataColumn("DevValidity", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevValidity);
                this.columnDevNext = new System.Data.DataColumn("DevNext", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDevNext);
                this.columnRpe = new System.Data.DataColumn("Rpe", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRpe);
                this.columnRpe10A = new System.Data.DataColumn("Rpe10A", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRpe10A);
                this.columnU10A = new System.Data.DataColumn("U10A", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnU10A);
                this.columnIdifEq = new System.Data.DataColumn("IdifEq", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdifEq);
                this.columnIdifEqR = new System.Data.DataColumn("IdifEqR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdifEqR);
                this.columnIdifEqPE = new System.Data.DataColumn("IdifEqPE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdifEqPE);
                this.columnIdifEqPER = new System.Data.DataColumn("IdifEqPER", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdifEqPER);
                this.columnIdifExt = new System.Data.DataColumn("IdifExt", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdifExt);
                this.columnIdifTouch = new System.Data.DataColumn("IdifTouch", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdifTouch);
                this.columnIdifTouchR = new System.Data.DataColumn("IdifTouchR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdifTouchR);
                this.columnIdirEq = new System.Data.DataColumn("IdirEq", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirEq);
                this.columnIdirEqR = new System.Data.DataColumn("IdirEqR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirEqR);
                this.columnIdirEqPE = new System.Data.DataColumn("IdirEqPE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirEqPE);
                this.columnIdirEqPER = new System.Data.DataColumn("IdirEqPER", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirEqPER);
                this.columnIdirExt = new System.Data.DataColumn("IdirExt", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirExt);
                this.columnIdirTouch = new System.Data.DataColumn("IdirTouch", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirTouch);
                this.columnIdirTouchR = new System.Data.DataColumn("IdirTouchR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirTouchR);
                this.columnIdirPat = new System.Data.DataColumn("IdirPat", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirPat);
                this.columnIdirPatR = new System.Data.DataColumn("IdirPatR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirPatR);
                this.columnIdirPatB = new System.Data.DataColumn("IdirPatB", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirPatB);
                this.columnIdirW = new System.Data.DataColumn("IdirW", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirW);
                this.columnIdirWR = new System.Data.DataColumn("IdirWR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdirWR);
                this.columnIaltEq = new System.Data.DataColumn("IaltEq", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIaltEq);
                this.columnIaltEqPE = new System.Data.DataColumn("IaltEqPE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIaltEqPE);
                this.columnIaltPat = new System.Data.DataColumn("IaltPat", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIaltPat);
                this.columnRisoM_PE = new System.Data.DataColumn("RisoM_PE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRisoM_PE);
                this.columnRisoAP_PE = new System.Data.DataColumn("RisoAP_PE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRisoAP_PE);
                this.columnRisoM_AP = new System.Data.DataColumn("RisoM_AP", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRisoM_AP);
                this.columnRisoM_PE250 = new System.Data.DataColumn("RisoM_PE250", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRisoM_PE250);
                this.columnRisoAP_PE250 = new System.Data.DataColumn("RisoAP_PE250", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRisoAP_PE250);
                this.columnRisoM_AP250 = new System.Data.DataColumn("RisoM_AP250", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRisoM_AP250);
                this.columnRisoM_PE100 = new System.Data.DataColumn("RisoM_PE100", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRisoM_PE100);
                this.columnRisoM_W = new System.Data.DataColumn("RisoM_W", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRisoM_W);
                this.columnRisoW_PE = new System.Data.DataColumn("RisoW_PE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRisoW_PE);
                this.columnIEq = new System.Data.DataColumn("IEq", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIEq);
                this.columnIEqExt = new System.Data.DataColumn("IEqExt", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIEqExt);
                this.columnUline = new System.Data.DataColumn("Uline", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUline);
                this.columnP = new System.Data.DataColumn("P", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnP);
                this.columnPExt = new System.Data.DataColumn("PExt", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPExt);
                this.columnS = new System.Data.DataColumn("S", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnS);
                this.columnSExt = new System.Data.DataColumn("SExt", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSExt);
                this.columnU = new System.Data.DataColumn("U", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnU);
                this.columnUo_Vrms = new System.Data.DataColumn("Uo_Vrms", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUo_Vrms);
                this.columnUo_Vpp = new System.Data.DataColumn("Uo_Vpp", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUo_Vpp);
                this.columnI60601Earth = new System.Data.DataColumn("I60601Earth", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601Earth);
                this.columnI60601EarthR = new System.Data.DataColumn("I60601EarthR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601EarthR);
                this.columnI60601EarthN = new System.Data.DataColumn("I60601EarthN", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601EarthN);
                this.columnI60601EarthNR = new System.Data.DataColumn("I60601EarthNR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601EarthNR);
                this.columnI60601Touch = new System.Data.DataColumn("I60601Touch", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601Touch);
                this.columnI60601TouchR = new System.Data.DataColumn("I60601TouchR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601TouchR);
                this.columnI60601TouchN = new System.Data.DataColumn("I60601TouchN", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601TouchN);
                this.columnI60601TouchNR = new System.Data.DataColumn("I60601TouchNR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601TouchNR);
                this.columnI60601TouchPE = new System.Data.DataColumn("I60601TouchPE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601TouchPE);
                this.columnI60601TouchPER = new System.Data.DataColumn("I60601TouchPER", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601TouchPER);
                this.columnI60601Pat = new System.Data.DataColumn("I60601Pat", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601Pat);
                this.columnI60601PatR = new System.Data.DataColumn("I60601PatR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601PatR);
                this.columnI60601PatN = new System.Data.DataColumn("I60601PatN", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601PatN);
                this.columnI60601PatNR = new System.Data.DataColumn("I60601PatNR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601PatNR);
                this.columnI60601PatPE = new System.Data.DataColumn("I60601PatPE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601PatPE);
                this.columnI60601PatPER = new System.Data.DataColumn("I60601PatPER", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601PatPER);
                this.columnI60601MAP1 = new System.Data.DataColumn("I60601MAP1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601MAP1);
                this.columnI60601MAP1R = new System.Data.DataColumn("I60601MAP1R", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601MAP1R);
                this.columnI60601MAP2 = new System.Data.DataColumn("I60601MAP2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601MAP2);
                this.columnI60601MAP2R = new System.Data.DataColumn("I60601MAP2R", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnI60601MAP2R);
                this.columnMeasName1 = new System.Data.DataColumn("MeasName1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasName1);
                this.columnMeasName2 = new System.Data.DataColumn("MeasName2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasName2);
                this.columnMeasName3 = new System.Data.DataColumn("MeasName3", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasName3);
                this.columnMeasName4 = new System.Data.DataColumn("MeasName4", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasName4);
                this.columnMeasName5 = new System.Data.DataColumn("MeasName5", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasName5);
                this.columnMeasValue1 = new System.Data.DataColumn("MeasValue1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasValue1);
                this.columnMeasValue2 = new System.Data.DataColumn("MeasValue2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasValue2);
                this.columnMeasValue3 = new System.Data.DataColumn("MeasValue3", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasValue3);
                this.columnMeasValue4 = new System.Data.DataColumn("MeasValue4", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasValue4);
                this.columnMeasValue5 = new System.Data.DataColumn("MeasValue5", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasValue5);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnId}, false));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnParentId.AllowDBNull = false;
                this.columnResultTotal.AllowDBNull = false;
                this.columnResultFunct.AllowDBNull = false;
                this.columnResultVisual.AllowDBNull = false;
                this.columnResultMeas.AllowDBNull = false;
                this.columnDate.AllowDBNull = false;
                this.columnTime.MaxLength = 10;
                this.columnSortingKey.MaxLength = 50;
                this.columnNote.MaxLength = 1000;
                this.columnTechName.MaxLength = 50;
                this.columnTechSurname.MaxLength = 50;
                this.columnTechLicence.MaxLength = 50;
                this.columnTechPhone.MaxLength = 50;
                this.columnTechEmail.MaxLength = 50;
                this.columnDevName.MaxLength = 50;
                this.columnDevSerialNumber.MaxLength = 50;
                this.columnDevCalibration.MaxLength = 50;
                this.columnDevValidity.MaxLength = 50;
                this.columnDevNext.MaxLength = 1000;
                this.columnRpe.MaxLength = 20;
                this.columnRpe10A.MaxLength = 20;
                this.columnU10A.MaxLength = 20;
                this.columnIdifEq.MaxLength = 20;
                this.columnIdifEqR.MaxLength = 20;
                this.columnIdifEqPE.MaxLength = 20;
                this.columnIdifEqPER.MaxLength = 20;
                this.columnIdifExt.MaxLength = 20;
                this.columnIdifTouch.MaxLength = 20;
                this.columnIdifTouchR.MaxLength = 20;
                this.columnIdirEq.MaxLength = 20;
                this.columnIdirEqR.MaxLength = 20;
                this.columnIdirEqPE.MaxLength = 20;
                this.columnIdirEqPER.MaxLength = 20;
                this.columnIdirExt.MaxLength = 20;
                this.columnIdirTouch.MaxLength = 20;
                this.columnIdirTouchR.MaxLength = 20;
                this.columnIdirPat.MaxLength = 20;
                this.columnIdirPatR.MaxLength = 20;
                this.columnIdirPatB.MaxLength = 20;
                this.columnIdirW.MaxLength = 20;
                this.columnIdirWR.MaxLength = 20;
                this.columnIaltEq.MaxLength = 20;
                this.columnIaltEqPE.MaxLength = 20;
                this.columnIaltPat.MaxLength = 20;
                this.columnRisoM_PE.MaxLength = 20;
                this.columnRisoAP_PE.MaxLength = 20;
                this.columnRisoM_AP.MaxLength = 20;
                this.columnRisoM_PE250.MaxLength = 20;
                this.columnRisoAP_PE250.MaxLength = 20;
                this.columnRisoM_AP250.MaxLength = 20;
                this.columnRisoM_PE100.MaxLength = 20;
                this.columnRisoM_W.MaxLength = 20;
                this.columnRisoW_PE.MaxLength = 20;
                this.columnIEq.MaxLength = 20;
                this.columnIEqExt.MaxLength = 20;
                this.columnUline.MaxLength = 20;
                this.columnP.MaxLength = 20;
                this.columnPExt.MaxLength = 20;
                this.columnS.MaxLength = 20;
                this.columnSExt.MaxLength = 20;
                this.columnU.MaxLength = 20;
                this.columnUo_Vrms.MaxLength = 20;
                this.columnUo_Vpp.MaxLength = 20;
                this.columnI60601Earth.MaxLength = 20;
                this.columnI60601EarthR.MaxLength = 20;
                this.columnI60601EarthN.MaxLength = 20;
                this.columnI60601EarthNR.MaxLength = 20;
                this.columnI60601Touch.MaxLength = 20;
                this.columnI60601TouchR.MaxLength = 20;
                this.columnI60601TouchN.MaxLength = 20;
                this.columnI60601TouchNR.MaxLength = 20;
                this.columnI60601TouchPE.MaxLength = 20;
                this.columnI60601TouchPER.MaxLength = 20;
                this.columnI60601Pat.MaxLength = 20;
                this.columnI60601PatR.MaxLength = 20;
                this.columnI60601PatN.MaxLength = 20;
                this.columnI60601PatNR.MaxLength = 20;
                this.columnI60601PatPE.MaxLength = 20;
                this.columnI60601PatPER.MaxLength = 20;
                this.columnI60601MAP1.MaxLength = 20;
                this.columnI60601MAP1R.MaxLength = 20;
                this.columnI60601MAP2.MaxLength = 20;
                this.columnI60601MAP2R.MaxLength = 20;
                this.columnMeasName1.MaxLength = 50;
                this.columnMeasName2.MaxLength = 50;
                this.columnMeasName3.MaxLength = 50;
                this.columnMeasName4.MaxLength = 50;
                this.columnMeasName5.MaxLength = 50;
                this.columnMeasValue1.MaxLength = 20;
                this.columnMeasValue2.MaxLength = 20;
                this.columnMeasValue3.MaxLength = 20;
                this.columnMeasValue4.MaxLength = 20;
                this.columnMeasValue5.MaxLength = 20;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MEASUREMENTRow NewMEASUREMENTRow() {
                return ((MEASUREMENTRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MEASUREMENTRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(MEASUREMENTRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MEASUREMENTRowChanged != null)) {
                    this.MEASUREMENTRowChanged(this, new MEASUREMENTRowChangeEvent(((MEASUREMENTRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MEASUREMENTRowChanging != null)) {
                    this.MEASUREMENTRowChanging(this, new MEASUREMENTRowChangeEvent(((MEASUREMENTRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MEASUREMENTRowDeleted != null)) {
                    this.MEASUREMENTRowDeleted(this, new MEASUREMENTRowChangeEvent(((MEASUREMENTRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MEASUREMENTRowDeleting != null)) {
                    this.MEASUREMENTRowDeleting(this, new MEASUREMENTRowChangeEvent(((MEASUREMENTRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveMEASUREMENTRow(MEASUREMENTRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetTisk ds = new DataSetTisk();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "MEASUREMENTDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            global::System.Xml.Schema.XmlSchema schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
    }
}

#pragma warning restore 1591
