namespace DataLayer
{
    /// <summary>
    /// Stuktura udavaju nazev, adresu a pod. spolecnosti - dodavatele sluzby.
    /// </summary>
    public struct TDodavatel
    {
        /// <summary>
        /// All fields are strings, so postal code, phone and tax ids keep their exact text, leading
        /// zeros included.
        /// </summary>
        public string Company;
        public string Street;
        public string City;
        public string PostCode;
        public string Country;
        public string Identifier;
        public string VatId;
        public string Name;
        public string Surname;
        public string Phone;
        public string Fax;
        public string Email;
    }
}
