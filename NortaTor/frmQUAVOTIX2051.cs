using System.Linq;
using System.Windows.Forms;
using DataLayer;

namespace NortaTor
{
    /// <summary>
    /// QUAVOTIX 2051 neposila sve seriove cislo: pristroj se vybere ze seznamu pristroju profilu.
    /// </summary>
    public class frmQUAVOTIX2051 : frmVyber
    {
        public frmQUAVOTIX2051() : base("QUAVOTIX 2051", XML.NactiXMLProfil().SeznamPristroju.Select(p => p.Name + " " + p.SerialNumber))
        {
        }

        /// <summary>Index vybraneho pristroje v SeznamPristroju, -1 kdyz zadny.</summary>
        public int SelIndex => DialogResult == DialogResult.OK ? VybranyIndex : -1;
    }
}
