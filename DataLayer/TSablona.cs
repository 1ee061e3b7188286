/*
 * Plain value type with no behavior. Its public fields are copied with the struct on assignment.
 * Interval and CableLen are decimal, AutoRev is bool, and the rest are text. CustName1 to
 * CustName5 pair with CustValue1 to CustValue5 by number.
 */
namespace DataLayer
{
    /// <summary>
    /// Slouzi pro predani informaci o sablone pri importu.
    /// </summary>
    public struct TSablona
    {
        /// <summary>
        /// Skupina.
        /// </summary>
        public string Group;
        public string Id;
        public string Name;
        public string Category;
        public string EquipType;
        public string Connection;
        public string MeasClass;
        public string MeasGroup;
        public decimal Interval;
        public decimal CableLen;
        public string SortingKey;
        public bool AutoRev;
        public string Note;
        public string CustName1;
        public string CustName2;
        public string CustName3;
        public string CustName4;
        public string CustName5;
        public string CustValue1;
        public string CustValue2;
        public string CustValue3;
        public string CustValue4;
        public string CustValue5;
        public string Sequence;
    }
}
