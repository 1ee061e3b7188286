// Doplnek k DataSetTisk.Designer.cs: ta cast generovaneho kodu, ktera v nem chybi (tabulky datasetu,
// InitClass/InitVars, sloupce MEASUREMENT, sloupce TECHNICIAN, radky a udalosti zmen).
#pragma warning disable 1591

namespace NortaTor {
    
    
    public partial class DataSetTisk {
        
        /// <summary>
        /// Cached typed reference to Tables["TECHNICIAN"]. InitClass sets it and InitVars re-reads
        /// it, and it becomes null once the table has been removed from the dataset.
        /// </summary>
        private TECHNICIANDataTable tableTECHNICIAN;
        
        /// <summary>
        /// Cached reference to Tables["MEASUREMENT"], kept in step with the Tables collection in
        /// the same way as tableTECHNICIAN.
        /// </summary>
        private MEASUREMENTDataTable tableMEASUREMENT;
        
        /// <summary>
        /// Backs the SchemaSerializationMode override. IncludeSchema means serialized data carries
        /// the full schema alongside the rows.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds the dataset between BeginInit and EndInit: InitClass creates both tables, then
        /// one SchemaChanged handler is attached to Tables and to Relations. The handler is
        /// attached after InitClass, so adding the two tables does not trigger it; only later
        /// changes to either collection do.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataSetTisk() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached field rather than looking the table up, so it is only as current as
        /// the last InitVars call. After the table has been removed, SchemaChanged has set it to
        /// null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TECHNICIANDataTable TECHNICIAN {
            get {
                return this.tableTECHNICIAN;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MEASUREMENTDataTable MEASUREMENT {
            get {
                return this.tableMEASUREMENT;
            }
        }
        
        /// <summary>
        /// The value lives in a private field rather than in the base class, which is why Clone has
        /// to copy it explicitly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        /// <summary>
        /// base.Clone copies the structure into a new DataSetTisk. InitVars then re-reads both
        /// typed fields by table name, so they point at the copy's own tables and not at whatever
        /// the new instance's constructor set. The serialization mode is copied by hand because it
        /// is kept outside the base state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            DataSetTisk cln = ((DataSetTisk)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing out the Tables collection; the
        /// constructor rebuilds the tables itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// The same rule applies to Relations; InitClass defines no relations at all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Writes the dataset's schema as XML into a memory stream and parses it back as an
        /// XmlSchema. Resetting Position to 0 is required: the writer leaves the stream at its end,
        /// and reading from there would find no schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Refreshes the dataset's table fields and also each table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks both tables up by name; a table that is missing leaves its field null and is
        /// skipped. When initTable is false, only the dataset-level fields are refreshed, and the
        /// tables' column fields keep their previous values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableTECHNICIAN = ((TECHNICIANDataTable)(base.Tables["TECHNICIAN"]));
            if ((initTable == true)) {
                if ((this.tableTECHNICIAN != null)) {
                    this.tableTECHNICIAN.InitVars();
                }
            }
            this.tableMEASUREMENT = ((MEASUREMENTDataTable)(base.Tables["MEASUREMENT"]));
            if ((initTable == true)) {
                if ((this.tableMEASUREMENT != null)) {
                    this.tableMEASUREMENT.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the dataset name, an empty prefix, the XML namespace and enforced constraints, then
        /// creates and adds the tables. TECHNICIAN is added first, so it sits at index 0 of Tables
        /// and MEASUREMENT at index 1. InitVars finds them by name, not by position.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DataSetTisk";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetTisk.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableTECHNICIAN = new TECHNICIANDataTable();
            base.Tables.Add(this.tableTECHNICIAN);
            this.tableMEASUREMENT = new MEASUREMENTDataTable();
            base.Tables.Add(this.tableMEASUREMENT);
        }
        
        /// <summary>
        /// Reacts only to removals. Re-reading by name turns the field of a removed table into
        /// null, so the TECHNICIAN or MEASUREMENT property then returns null instead of a detached
        /// table. Additions to either collection are ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Describes the dataset for an XmlSchemaSet: a complex type whose sequence allows any
        /// element from the dataset's namespace, plus the full dataset schema added to the set. A
        /// fresh DataSetTisk is built on every call only to obtain that schema. The schema is added
        /// without checking the set for an existing one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DataSetTisk ds = new DataSetTisk();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            xs.Add(dsSchema);
            return type;
        }
        
        /// <summary>
        /// Handler signature for the TECHNICIAN row events; the argument carries the typed row and
        /// the DataRowAction.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void TECHNICIANRowChangeEventHandler(object sender, TECHNICIANRowChangeEvent e);
        
        /// <summary>
        /// Handler signature for MEASUREMENT row events, with the typed MEASUREMENTRow in its
        /// argument.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void MEASUREMENTRowChangeEventHandler(object sender, MEASUREMENTRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TECHNICIANDataTable {
            
            /// <summary>
            /// Typed counterparts of the base RowChanging, RowChanged, RowDeleting and RowDeleted
            /// events. The overrides below raise them after the base event has run.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TECHNICIANRowChangeEventHandler TECHNICIANRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TECHNICIANRowChangeEventHandler TECHNICIANRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TECHNICIANRowChangeEventHandler TECHNICIANRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TECHNICIANRowChangeEventHandler TECHNICIANRowDeleted;
            
            /// <summary>
            /// Casts the row at the given position. An index outside 0 to Rows.Count - 1 throws
            /// from the Rows collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TECHNICIANRow this[int index] {
                get {
                    return ((TECHNICIANRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The row must come from this table's NewTECHNICIANRow and must not have been added
            /// yet. Rows.Add rejects a row that belongs to another table or is already in this one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddTECHNICIANRow(TECHNICIANRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// The copy's columns are new objects, so InitVars re-binds the column fields by name.
            /// Without that step they would still point at this table's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                TECHNICIANDataTable cln = ((TECHNICIANDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base cloning and copying create a TECHNICIANDataTable rather than a plain
            /// DataTable, which the cast in Clone relies on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TECHNICIANDataTable();
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call. The array order must match the column
            /// order from InitClass, Licence first and Signature second. A Licence longer than 50
            /// characters is rejected by the column's MaxLength when the values are assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TECHNICIANRow AddTECHNICIANRow(string Licence, byte[] Signature) {
                TECHNICIANRow rowTECHNICIANRow = ((TECHNICIANRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Licence,
                        Signature};
                rowTECHNICIANRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTECHNICIANRow);
                return rowTECHNICIANRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnLicence = base.Columns["Licence"];
                this.columnSignature = base.Columns["Signature"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnLicence = new global::System.Data.DataColumn("Licence", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicence);
                this.columnSignature = new global::System.Data.DataColumn("Signature", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignature);
                this.columnLicence.MaxLength = 50;
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema; the row joins the table only once
            /// AddTECHNICIANRow is called.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TECHNICIANRow NewTECHNICIANRow() {
                return ((TECHNICIANRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row the table builds a TECHNICIANRow, which the casts in the indexer,
            /// NewTECHNICIANRow and the event overrides depend on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TECHNICIANRow(builder);
            }
            
            /// <summary>
            /// Tells the base which row class to use when it allocates typed row arrays, for
            /// example for the result of Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TECHNICIANRow);
            }
            
            /// <summary>
            /// Each of the four overrides runs the base first, so the untyped event fires before
            /// the typed one. The typed event is raised only when it has a subscriber.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TECHNICIANRowChanged != null)) {
                    this.TECHNICIANRowChanged(this, new TECHNICIANRowChangeEvent(((TECHNICIANRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TECHNICIANRowChanging != null)) {
                    this.TECHNICIANRowChanging(this, new TECHNICIANRowChangeEvent(((TECHNICIANRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TECHNICIANRowDeleted != null)) {
                    this.TECHNICIANRowDeleted(this, new TECHNICIANRowChangeEvent(((TECHNICIANRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TECHNICIANRowDeleting != null)) {
                    this.TECHNICIANRowDeleting(this, new TECHNICIANRowChangeEvent(((TECHNICIANRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once, instead of leaving it
            /// marked Deleted as DataRow.Delete would.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveTECHNICIANRow(TECHNICIANRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Describes the table for an XmlSchemaSet: a sequence of any XSD elements, from zero
            /// to unbounded, followed by at least one diffgram element. Two fixed attributes name
            /// the dataset namespace and the table type. The dataset schema is added to the set
            /// unless the byte scan below finds it already there.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A new DataSetTisk supplies both the namespace for the fixed attribute and the
                // schema itself.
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
                attribute2.FixedValue = "TECHNICIANDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // A comparison is needed only when the set already holds schemas for this target
                // namespace; otherwise the schema is added directly.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        // Each existing schema is written into s2, which SetLength(0) empties
                        // first, so the bytes of one schema never follow another's.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            global::System.Xml.Schema.XmlSchema schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Streams of different length are skipped at once. For equal lengths,
                            // both streams are rewound and read in step while their bytes agree.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The loop body is empty; the condition does all the work,
                                // advancing both streams by one byte on each pass.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Reaching the end of s1 counts as a match. The schema is then
                                // taken as already in the set and is not added a second time.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // Both streams are closed on every path, including the early return after
                        // a match.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // When there is no match, or the namespace had no schema yet, the dataset schema
                // joins the set.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MEASUREMENTDataTable {
            
            /// <summary>
            /// Cached references to the MEASUREMENT columns, one per column name. InitVars fills
            /// them from Columns, so a field stays null when the table has no column of that name.
            /// </summary>
            private global::System.Data.DataColumn columnId;
            
            private global::System.Data.DataColumn columnParentId;
            
            private global::System.Data.DataColumn columnResultTotal;
            
            private global::System.Data.DataColumn columnResultFunct;
            
            private global::System.Data.DataColumn columnResultVisual;
            
            private global::System.Data.DataColumn columnResultMeas;
            
            private global::System.Data.DataColumn columnDate;
            
            private global::System.Data.DataColumn columnTime;
            
            private global::System.Data.DataColumn columnSortingKey;
            
            private global::System.Data.DataColumn columnNote;
            
            /// <summary>
            /// Technician and instrument details sit in every measurement row. InitClass defines no
            /// relation to the TECHNICIAN table, so a row is complete on its own.
            /// </summary>
            private global::System.Data.DataColumn columnTechName;
            
            private global::System.Data.DataColumn columnTechSurname;
            
            private global::System.Data.DataColumn columnTechLicence;
            
            private global::System.Data.DataColumn columnTechPhone;
            
            private global::System.Data.DataColumn columnTechEmail;
            
            private global::System.Data.DataColumn columnDevName;
            
            private global::System.Data.DataColumn columnDevSerialNumber;
            
            private global::System.Data.DataColumn columnDevCalibration;
            
            private global::System.Data.DataColumn columnDevValidity;
            
            private global::System.Data.DataColumn columnDevNext;
            
            /// <summary>
            /// From Rpe onward the column names match the measured-value fields of ZaznamDownl.
            /// MEASUREMENT also has MeasName3 to 5 and MeasValue3 to 5, which ZaznamDownl lacks.
            /// </summary>
            private global::System.Data.DataColumn columnRpe;
            
            private global::System.Data.DataColumn columnRpe10A;
            
            private global::System.Data.DataColumn columnU10A;
            
            private global::System.Data.DataColumn columnIdifEq;
            
            private global::System.Data.DataColumn columnIdifEqR;
            
            private global::System.Data.DataColumn columnIdifEqPE;
            
            private global::System.Data.DataColumn columnIdifEqPER;
            
            private global::System.Data.DataColumn columnIdifExt;
            
            private global::System.Data.DataColumn columnIdifTouch;
            
            private global::System.Data.DataColumn columnIdifTouchR;
            
            private global::System.Data.DataColumn columnIdirEq;
            
            private global::System.Data.DataColumn columnIdirEqR;
            
            private global::System.Data.DataColumn columnIdirEqPE;
            
            private global::System.Data.DataColumn columnIdirEqPER;
            
            private global::System.Data.DataColumn columnIdirExt;
            
            private global::System.Data.DataColumn columnIdirTouch;
            
            private global::System.Data.DataColumn columnIdirTouchR;
            
            private global::System.Data.DataColumn columnIdirPat;
            
            private global::System.Data.DataColumn columnIdirPatR;
            
            private global::System.Data.DataColumn columnIdirPatB;
            
            private global::System.Data.DataColumn columnIdirW;
            
            private global::System.Data.DataColumn columnIdirWR;
            
            private global::System.Data.DataColumn columnIaltEq;
            
            private global::System.Data.DataColumn columnIaltEqPE;
            
            private global::System.Data.DataColumn columnIaltPat;
            
            private global::System.Data.DataColumn columnRisoM_PE;
            
            private global::System.Data.DataColumn columnRisoAP_PE;
            
            private global::System.Data.DataColumn columnRisoM_AP;
            
            private global::System.Data.DataColumn columnRisoM_PE250;
            
            private global::System.Data.DataColumn columnRisoAP_PE250;
            
            private global::System.Data.DataColumn columnRisoM_AP250;
            
            private global::System.Data.DataColumn columnRisoM_PE100;
            
            private global::System.Data.DataColumn columnRisoM_W;
            
            private global::System.Data.DataColumn columnRisoW_PE;
            
            private global::System.Data.DataColumn columnIEq;
            
            private global::System.Data.DataColumn columnIEqExt;
            
            private global::System.Data.DataColumn columnUline;
            
            private global::System.Data.DataColumn columnP;
            
            private global::System.Data.DataColumn columnPExt;
            
            private global::System.Data.DataColumn columnS;
            
            private global::System.Data.DataColumn columnSExt;
            
            private global::System.Data.DataColumn columnU;
            
            private global::System.Data.DataColumn columnUo_Vrms;
            
            private global::System.Data.DataColumn columnUo_Vpp;
            
            private global::System.Data.DataColumn columnI60601Earth;
            
            private global::System.Data.DataColumn columnI60601EarthR;
            
            private global::System.Data.DataColumn columnI60601EarthN;
            
            private global::System.Data.DataColumn columnI60601EarthNR;
            
            private global::System.Data.DataColumn columnI60601Touch;
            
            private global::System.Data.DataColumn columnI60601TouchR;
            
            private global::System.Data.DataColumn columnI60601TouchN;
            
            private global::System.Data.DataColumn columnI60601TouchNR;
            
            private global::System.Data.DataColumn columnI60601TouchPE;
            
            private global::System.Data.DataColumn columnI60601TouchPER;
            
            private global::System.Data.DataColumn columnI60601Pat;
            
            private global::System.Data.DataColumn columnI60601PatR;
            
            private global::System.Data.DataColumn columnI60601PatN;
            
            private global::System.Data.DataColumn columnI60601PatNR;
            
            private global::System.Data.DataColumn columnI60601PatPE;
            
            private global::System.Data.DataColumn columnI60601PatPER;
            
            private global::System.Data.DataColumn columnI60601MAP1;
            
            private global::System.Data.DataColumn columnI60601MAP1R;
            
            private global::System.Data.DataColumn columnI60601MAP2;
            
            private global::System.Data.DataColumn columnI60601MAP2R;
            
            private global::System.Data.DataColumn columnMeasName1;
            
            private global::System.Data.DataColumn columnMeasName2;
            
            private global::System.Data.DataColumn columnMeasName3;
            
            private global::System.Data.DataColumn columnMeasName4;
            
            private global::System.Data.DataColumn columnMeasName5;
            
            private global::System.Data.DataColumn columnMeasValue1;
            
            private global::System.Data.DataColumn columnMeasValue2;
            
            private global::System.Data.DataColumn columnMeasValue3;
            
            private global::System.Data.DataColumn columnMeasValue4;
            
            private global::System.Data.DataColumn columnMeasValue5;
            
            /// <summary>
            /// Sets TableName first, then builds the columns inside BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MEASUREMENTDataTable() {
                this.TableName = "MEASUREMENT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies identity settings from an untyped table. CaseSensitive, Locale and Namespace
            /// are copied only when they differ from the owning dataset's values, so values
            /// inherited from the dataset stay inherited. Prefix and MinimumCapacity are always
            /// copied. The source table must belong to a DataSet, because table.DataSet is read
            /// without a null check. Locale is compared by its string form, so two culture objects
            /// with the same name count as equal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal MEASUREMENTDataTable(global::System.Data.DataTable table) {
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
            
            /// <summary>
            /// Deserialization constructor: the base restores the columns from the serialized data,
            /// and InitVars then binds the typed column fields to them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected MEASUREMENTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Same value as Rows.Count, offered for typed callers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event MEASUREMENTRowChangeEventHandler MEASUREMENTRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event MEASUREMENTRowChangeEventHandler MEASUREMENTRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event MEASUREMENTRowChangeEventHandler MEASUREMENTRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event MEASUREMENTRowChangeEventHandler MEASUREMENTRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MEASUREMENTRow this[int index] {
                get {
                    return ((MEASUREMENTRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddMEASUREMENTRow(MEASUREMENTRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// As with TECHNICIAN, the clone's column fields are re-bound by name so they refer to
            /// the copy's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                MEASUREMENTDataTable cln = ((MEASUREMENTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MEASUREMENTDataTable();
            }
            
            /// <summary>
            /// Binds each field by column name. These names must stay in step with the table's
            /// actual columns, or the field silently stays null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnParentId = base.Columns["ParentId"];
                this.columnResultTotal = base.Columns["ResultTotal"];
                this.columnResultFunct = base.Columns["ResultFunct"];
                this.columnResultVisual = base.Columns["ResultVisual"];
                this.columnResultMeas = base.Columns["ResultMeas"];
                this.columnDate = base.Columns["Date"];
                this.columnTime = base.Columns["Time"];
                this.columnSortingKey = base.Columns["SortingKey"];
                this.columnNote = base.Columns["Note"];
                this.columnTechName = base.Columns["TechName"];
                this.columnTechSurname = base.Columns["TechSurname"];
                this.columnTechLicence = base.Columns["TechLicence"];
                this.columnTechPhone = base.Columns["TechPhone"];
                this.columnTechEmail = base.Columns["TechEmail"];
                this.columnDevName = base.Columns["DevName"];
                this.columnDevSerialNumber = base.Columns["DevSerialNumber"];
                this.columnDevCalibration = base.Columns["DevCalibration"];
                this.columnDevValidity = base.Columns["DevValidity"];
                this.columnDevNext = base.Columns["DevNext"];
                this.columnRpe = base.Columns["Rpe"];
                this.columnRpe10A = base.Columns["Rpe10A"];
                this.columnU10A = base.Columns["U10A"];
                this.columnIdifEq = base.Columns["IdifEq"];
                this.columnIdifEqR = base.Columns["IdifEqR"];
                this.columnIdifEqPE = base.Columns["IdifEqPE"];
                this.columnIdifEqPER = base.Columns["IdifEqPER"];
                this.columnIdifExt = base.Columns["IdifExt"];
                this.columnIdifTouch = base.Columns["IdifTouch"];
                this.columnIdifTouchR = base.Columns["IdifTouchR"];
                this.columnIdirEq = base.Columns["IdirEq"];
                this.columnIdirEqR = base.Columns["IdirEqR"];
                this.columnIdirEqPE = base.Columns["IdirEqPE"];
                this.columnIdirEqPER = base.Columns["IdirEqPER"];
                this.columnIdirExt = base.Columns["IdirExt"];
                this.columnIdirTouch = base.Columns["IdirTouch"];
                this.columnIdirTouchR = base.Columns["IdirTouchR"];
                this.columnIdirPat = base.Columns["IdirPat"];
                this.columnIdirPatR = base.Columns["IdirPatR"];
                this.columnIdirPatB = base.Columns["IdirPatB"];
                this.columnIdirW = base.Columns["IdirW"];
                this.columnIdirWR = base.Columns["IdirWR"];
                this.columnIaltEq = base.Columns["IaltEq"];
                this.columnIaltEqPE = base.Columns["IaltEqPE"];
                this.columnIaltPat = base.Columns["IaltPat"];
                this.columnRisoM_PE = base.Columns["RisoM_PE"];
                this.columnRisoAP_PE = base.Columns["RisoAP_PE"];
                this.columnRisoM_AP = base.Columns["RisoM_AP"];
                this.columnRisoM_PE250 = base.Columns["RisoM_PE250"];
                this.columnRisoAP_PE250 = base.Columns["RisoAP_PE250"];
                this.columnRisoM_AP250 = base.Columns["RisoM_AP250"];
                this.columnRisoM_PE100 = base.Columns["RisoM_PE100"];
                this.columnRisoM_W = base.Columns["RisoM_W"];
                this.columnRisoW_PE = base.Columns["RisoW_PE"];
                this.columnIEq = base.Columns["IEq"];
                this.columnIEqExt = base.Columns["IEqExt"];
                this.columnUline = base.Columns["Uline"];
                this.columnP = base.Columns["P"];
                this.columnPExt = base.Columns["PExt"];
                this.columnS = base.Columns["S"];
                this.columnSExt = base.Columns["SExt"];
                this.columnU = base.Columns["U"];
                this.columnUo_Vrms = base.Columns["Uo_Vrms"];
                this.columnUo_Vpp = base.Columns["Uo_Vpp"];
                this.columnI60601Earth = base.Columns["I60601Earth"];
                this.columnI60601EarthR = base.Columns["I60601EarthR"];
                this.columnI60601EarthN = base.Columns["I60601EarthN"];
                this.columnI60601EarthNR = base.Columns["I60601EarthNR"];
                this.columnI60601Touch = base.Columns["I60601Touch"];
                this.columnI60601TouchR = base.Columns["I60601TouchR"];
                this.columnI60601TouchN = base.Columns["I60601TouchN"];
                this.columnI60601TouchNR = base.Columns["I60601TouchNR"];
                this.columnI60601TouchPE = base.Columns["I60601TouchPE"];
                this.columnI60601TouchPER = base.Columns["I60601TouchPER"];
                this.columnI60601Pat = base.Columns["I60601Pat"];
                this.columnI60601PatR = base.Columns["I60601PatR"];
                this.columnI60601PatN = base.Columns["I60601PatN"];
                this.columnI60601PatNR = base.Columns["I60601PatNR"];
                this.columnI60601PatPE = base.Columns["I60601PatPE"];
                this.columnI60601PatPER = base.Columns["I60601PatPER"];
                this.columnI60601MAP1 = base.Columns["I60601MAP1"];
                this.columnI60601MAP1R = base.Columns["I60601MAP1R"];
                this.columnI60601MAP2 = base.Columns["I60601MAP2"];
                this.columnI60601MAP2R = base.Columns["I60601MAP2R"];
                this.columnMeasName1 = base.Columns["MeasName1"];
                this.columnMeasName2 = base.Columns["MeasName2"];
                this.columnMeasName3 = base.Columns["MeasName3"];
                this.columnMeasName4 = base.Columns["MeasName4"];
                this.columnMeasName5 = base.Columns["MeasName5"];
                this.columnMeasValue1 = base.Columns["MeasValue1"];
                this.columnMeasValue2 = base.Columns["MeasValue2"];
                this.columnMeasValue3 = base.Columns["MeasValue3"];
                this.columnMeasValue4 = base.Columns["MeasValue4"];
                this.columnMeasValue5 = base.Columns["MeasValue5"];
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TECHNICIANRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning typed table, cached once in the constructor so the accessors can reach its
            /// column objects.
            /// </summary>
            private TECHNICIANDataTable tableTECHNICIAN;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TECHNICIANRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTECHNICIAN = ((TECHNICIANDataTable)(this.Table));
            }
            
            /// <summary>
            /// The getter casts the stored value. A DBNull fails the cast and is rethrown as
            /// StrongTypingException, so callers test IsLicenceNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string Licence {
                get {
                    try {
                        return ((string)(this[this.tableTECHNICIAN.LicenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Licence\' in table \'TECHNICIAN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTECHNICIAN.LicenceColumn] = value;
                }
            }
            
            /// <summary>
            /// True when the column holds DBNull, which is the case for a new row until a Licence
            /// is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLicenceNull() {
                return this.IsNull(this.tableTECHNICIAN.LicenceColumn);
            }
            
            /// <summary>
            /// Same pattern for the Signature bytes: a DBNull value becomes a
            /// StrongTypingException, so check IsSignatureNull beforehand.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte[] Signature {
                get {
                    try {
                        return ((byte[])(this[this.tableTECHNICIAN.SignatureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Signature\' in table \'TECHNICIAN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTECHNICIAN.SignatureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSignatureNull() {
                return this.IsNull(this.tableTECHNICIAN.SignatureColumn);
            }
            
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MEASUREMENTRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning MEASUREMENT table, cached at construction.
            /// </summary>
            private MEASUREMENTDataTable tableMEASUREMENT;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal MEASUREMENTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMEASUREMENT = ((MEASUREMENTDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class TECHNICIANRowChangeEvent : global::System.EventArgs {
            
            private TECHNICIANRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TECHNICIANRowChangeEvent(TECHNICIANRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TECHNICIANRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class MEASUREMENTRowChangeEvent : global::System.EventArgs {
            
            private MEASUREMENTRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MEASUREMENTRowChangeEvent(MEASUREMENTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MEASUREMENTRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
