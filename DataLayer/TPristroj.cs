/*
 * Plain record of four text fields: name, serial number, calibration and validity.
 */
namespace DataLayer
{
    public struct TPristroj
    {
        public string Name;
        public string SerialNumber;
        public string Calibration;
        public string Validity;
    }
}
