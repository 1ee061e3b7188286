using System.Linq;
using DataLayer;

namespace NortaTor
{
    /// <summary>
    /// Vyber sablony z profilu (serazene podle skupiny a Id, jak je profil radi).
    /// </summary>
    public class frmTemplates : frmVyber
    {
        public frmTemplates() : base("Šablony", XML.NactiXMLProfil().SeznamSablon.Select(s => s.Group + " | " + s.Name))
        {
        }

        public TSablona VybranaSablona => XML.NactiXMLProfil().SeznamSablon[VybranyIndex];
    }
}
