/*
 * Keeps the application's profile settings in one shared, lazily loaded object that is read from
 * and written to an XML file with XmlSerializer, and supplies comparers for ordering items.
 * NactiXMLProfil loads the file once. It copies a default file from beside the executable if the
 * settings file is absent, falls back to built-in defaults on any error, sorts the four lists and
 * caches the result in a static field. Later calls return that cached object until ResetProfil
 * clears it. UlozXMLProfil writes the current object back, re-sorts its lists and then raises
 * PropertyChanged for listeners.
 */
using DataLayer.Funkce;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using static DataLayer.Funkce.ZakladniFce;

namespace DataLayer
{
    public class TrideniSpotrebicIdText : IComparer<Polozky.Spotrebic>
    {
        /// <summary>
        /// Uses culture-sensitive string.Compare on IdText alone; equal IdText values compare as 0,
        /// and List.Sort is not stable, so such entries may end up in any order.
        /// </summary>
        public int Compare(Polozky.Spotrebic x, Polozky.Spotrebic y)
        {
            return string.Compare(x.IdText, y.IdText);
        }
    }
    public class TrideniSpotrebicuTree : IComparer<Polozky.Spotrebic>
    {
        public int Compare(Polozky.Spotrebic x, Polozky.Spotrebic y)
        {
            // Orders by one joined key, e.g. TreeTotal "Lab" and IdText "0007" become "Lab_0007",
            // so entries sharing a TreeTotal sit together and are ordered by IdText.
            return string.Compare(x.TreeTotal + "_" + x.IdText, y.TreeTotal + "_" + y.IdText);
        }


    }
    public struct TPostup
    {
        public string Name;
        public List<string> ItemsList;
        public string ItemsString;

        /// <summary>
        /// default(TPostup) leaves ItemsList and ItemsString null; this constructor gives an empty
        /// list and an empty string instead.
        /// </summary>
        public TPostup(string name)
        {
            Name = name;
            ItemsList = new List<string>();
            ItemsString = "";
        }
    }

    [Serializable]
    public class XML
    {
        /// <summary>
        /// Raised only by UlozXMLProfil after a successful write and sort; loading does not raise
        /// it, and neither does a failed save.
        /// </summary>
        public event Action PropertyChanged;

        /// <summary>
        /// The four lists are re-sorted by the private comparers below each time the profile is
        /// loaded or saved.
        /// </summary>
        public List<TSablona> SeznamSablon = new();
        public List<TPostup> SeznamPostupu = new();
        public List<TTechnik> SeznamTechniku = new();
        public List<TPristroj> SeznamPristroju = new();
        public TDodavatel Dodavatel;
        /// <summary>
        /// Initializer values act as defaults: XmlSerializer builds the object through the
        /// parameterless constructor, so any element missing from the file keeps the value set
        /// here.
        /// </summary>
        public string Category = "";
        public string EquipType = "";
        public string Connection = "";
        public string MeasClass = "";
        public string MeasGroup = "";
        public string CodeCSV = "UTF-8";
        public string Language = "en";
        /// <summary>
        /// The catch block in NactiXMLProfil restates these numeric and flag values, so changing a
        /// default here means changing it there too.
        /// </summary>
        public int MaxTreeLength = 35;
        public string NewIDPrefix = "";
        public int NewIDLength = 4;
        public int AutomaticExpRevDays = 30;

        public bool AutomaticExpRev = false;


        public bool ShowExpRev = true;
        public bool Rpe = true;
        public bool Rpe10A = true;
        public bool U10A = true;

        public bool IdifEq = true;
        public bool IdifEqR = true;
        public bool IdifEqPE = true;
        public bool IdifEqPER = true;
        public bool IdifExt = true;
        public bool IdifTouch = true;
        public bool IdifTouchR = true;

        public bool IdirEq = true;
        public bool IdirEqR = true;
        public bool IdirEqPE = true;
        public bool IdirEqPER = true;
        public bool IdirExt = true;
        public bool IdirTouch = true;
        public bool IdirTouchR = true;

        public bool IdirPat = true;
        public bool IdirPatR = true;
        public bool IdirPatB = true;


        public bool IdirW = true;
        public bool IdirWR = true;


        public bool IaltEq = true;
        public bool IaltEqPE = true;
        public bool IaltPat = true;


        public bool RisoM_PE = true;
        public bool RisoAP_PE = true;
        public bool RisoM_AP = true;

        public bool RisoM_PE250 = true;
        public bool RisoAP_PE250 = true;
        public bool RisoM_AP250 = true;

        public bool RisoM_PE100 = true;
        public bool RisoM_W = true;
        public bool RisoW_PE = true;

        public bool IEq = true;
        public bool IEqExt = true;

        public bool Uline = true;

        public bool P = true;
        public bool PExt = true;

        public bool S = true;
        public bool SExt = true;

        public bool U = true;
        public bool Uo_Vrms = true;
        public bool Uo_Vpp = true;

        public bool FilterWeld = true;
        public bool FilterMedi = true;
        public bool FilterMedi60601 = true;
        public bool FilterUserMeas = true;



        /// <summary>
        /// Cached shared profile; being static, it is neither written to nor read from the XML
        /// file.
        /// </summary>
        private static XML instance;
        /// <summary>
        /// Joins by plain concatenation, so the path is well formed only if GetMainDirectory ends
        /// in a separator, e.g. "C:/App/" gives "C:/App/settings/profile.xml".
        /// </summary>
        public static string GetCesta()
        {
            return GetMainDirectory() + "settings/profile.xml";
        }

        /// <summary>
        /// Template file next to the executable; NactiXMLProfil copies it to GetCesta when no user
        /// profile exists yet.
        /// </summary>
        public static string GetCestaDefault()
        {
            return System.Windows.Forms.Application.StartupPath + @"/profile.xml";
        }


        /// <summary>
        /// Group then Id joined by a space, e.g. Group "A" and Id "10" compare as "A 10".
        /// </summary>
        private class TrideniSablona : IComparer<TSablona>
        {
            public int Compare(TSablona x, TSablona y)
            {
                return string.Compare(x.Group + " " + x.Id, y.Group + " " + y.Id);
            }
        }

        private class TrideniPostup : IComparer<TPostup>
        {
            public int Compare(TPostup x, TPostup y)
            {
                return string.Compare(x.Name, y.Name);
            }
        }
        private class TrideniTechnik : IComparer<TTechnik>
        {
            public int Compare(TTechnik x, TTechnik y)
            {
                // The joined key puts Surname before Name, so technicians are listed by surname
                // first.
                return string.Compare(x.Surname + " " + x.Name, y.Surname + " " + y.Name);
            }
        }
        private class TrideniPristroj : IComparer<TPristroj>
        {
            public int Compare(TPristroj x, TPristroj y)
            {
                return string.Compare(x.Name + " " + x.SerialNumber, y.Name + " " + y.SerialNumber);
            }
        }

        /// <summary>
        /// Sorts each list in place; because List.Sort is not stable, items with equal keys can
        /// change their relative order.
        /// </summary>
        private void SortingXML()
        {
            SeznamSablon.Sort(new TrideniSablona());
            SeznamPostupu.Sort(new TrideniPostup());
            SeznamTechniku.Sort(new TrideniTechnik());
            SeznamPristroju.Sort(new TrideniPristroj());
        }


        public static XML NactiXMLProfil()
        {
            // Only the first call, or the first after ResetProfil, touches the disk; every other
            // call returns the cached object.
            if (instance == null)
            {
                string errInfo = "";

                var x = new XmlSerializer(typeof(XML));
                XML profil;
                try
                {
                    // If the default file is also missing or the settings folder does not exist,
                    // File.Copy throws and the catch below supplies built-in defaults.
                    if (!File.Exists(GetCesta()))
                    {
                        File.Copy(GetCestaDefault(), GetCesta(), true);
                    }
                    using (FileStream fs = new FileStream(GetCesta(), FileMode.Open, FileAccess.Read))
                    {
                        profil = (XML)x.Deserialize(fs);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a malformed file, ends here; the fallback object is
                    // not written back, so the unreadable file stays until UlozXMLProfil
                    // overwrites it.
                    profil = new XML();

                    if (profil.SeznamSablon == null) { profil.SeznamSablon = new List<TSablona>(); }
                    if (profil.SeznamPostupu == null) { profil.SeznamPostupu = new List<TPostup>(); }
                    if (profil.SeznamTechniku == null) { profil.SeznamTechniku = new List<TTechnik>(); }
                    if (profil.SeznamPristroju == null) { profil.SeznamPristroju = new List<TPristroj>(); }

                    if (profil.Dodavatel.Company == "") { profil.Dodavatel = new TDodavatel(); }
                    if (profil.Category == null) { profil.Category = ""; }
                    if (profil.EquipType == null) { profil.EquipType = ""; }
                    if (profil.Connection == null) { profil.Connection = ""; }
                    if (profil.MeasClass == null) { profil.MeasClass = ""; }
                    if (profil.MeasGroup == null) { profil.MeasGroup = ""; }
                    if (profil.CodeCSV == null) { profil.CodeCSV = "UTF-8"; }
                    if (profil.Language == null) { profil.Language = "en"; }
                    // These assignments run unconditionally and repeat the field initializer
                    // values.
                    profil.MaxTreeLength = 35;
                    profil.NewIDPrefix = "";
                    profil.NewIDLength = 4;
                    profil.AutomaticExpRevDays = 30;

                    profil.AutomaticExpRev = false;

                    profil.ShowExpRev = true;

                    profil.Rpe = true;
                    profil.Rpe10A = true;
                    profil.U10A = true;
                    profil.IdifEq = true;
                    profil.IdifEqR = true;
                    profil.IdifEqPE = true;
                    profil.IdifEqPER = true;
                    profil.IdifExt = true;
                    profil.IdifTouch = true;
                    profil.IdifTouchR = true;
                    profil.IdirEq = true;
                    profil.IdirEqR = true;
                    profil.IdirEqPE = true;
                    profil.IdirEqPER = true;
                    profil.IdirExt = true;
                    profil.IdirTouch = true;
                    profil.IdirTouchR = true;
                    profil.IdirPat = true;
                    profil.IdirPatR = true;
                    profil.IdirPatB = true;
                    profil.IdirW = true;
                    profil.IdirWR = true;
                    profil.IaltEq = true;
                    profil.IaltEqPE = true;
                    profil.IaltPat = true;
                    profil.RisoM_PE = true;
                    profil.RisoAP_PE = true;
                    profil.RisoM_AP = true;
                    profil.RisoM_PE250 = true;
                    profil.RisoAP_PE250 = true;
                    profil.RisoM_AP250 = true;
                    profil.RisoM_PE100 = true;
                    profil.RisoM_W = true;
                    profil.RisoW_PE = true;
                    profil.IEq = true;
                    profil.IEqExt = true;
                    profil.Uline = true;
                    profil.P = true;
                    profil.PExt = true;
                    profil.S = true;
                    profil.SExt = true;
                    profil.U = true;
                    profil.Uo_Vrms = true;
                    profil.Uo_Vpp = true;
                    profil.FilterWeld = true;
                    profil.FilterMedi = true;
                    profil.FilterMedi60601 = true;
                    profil.FilterUserMeas = true;

                    errInfo = "profile.xml error: " + ex.Message;
                }
                // Runs on both the deserialized and the fallback profile, so callers always get
                // sorted lists.
                profil.SortingXML();

                instance = profil;

                if (errInfo != "")
                {
                    // Logged after caching, so a broken file is reported once per load rather than
                    // on every call.
                    Logger.Inst().LogError(errInfo);
                }
            }
            return instance;
        }


        public void UlozXMLProfil()
        {
            try
            {
                XmlSerializer x = new XmlSerializer(this.GetType());
                // FileMode.Create truncates any existing file before writing.
                using (FileStream fs = new FileStream(GetCesta(), FileMode.Create, FileAccess.Write))
                {
                    x.Serialize(fs, this);
                }
                // Sorting follows the write, so the file keeps the list order the object had at
                // save time, while memory is sorted afterwards.
                SortingXML();

                PropertyChanged?.Invoke();

            }
            catch (Exception ex)
            {
                // On failure neither the sort nor PropertyChanged runs; the user sees a message
                // box and the log gets two entries, the generic message and the exception text.
                HlaseniMBoxError(Texty.MsgErrProfilSave);
                Funkce.Logger.Inst().LogError(Texty.MsgErrProfilSave);
                Funkce.Logger.Inst().LogError(ex.Message);
            }
        }

        public void ResetProfil()
        {
            // Only clears the cache: the next NactiXMLProfil call rereads the file into a new
            // object, while existing references and PropertyChanged subscribers stay on the old
            // one.
            instance = null;
        }
    }
}
