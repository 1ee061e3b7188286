/*
 * Plain record. Copying it copies the Signature array reference, not the bytes.
 */
namespace DataLayer
{
    public struct TTechnik
    {
        public string Name;
        public string Surname;
        public string Licence;
        public string Phone;
        public string Email;
        public byte[] Signature;
        public bool NotShow;
    }
}
