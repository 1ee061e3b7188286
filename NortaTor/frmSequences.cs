using System.Linq;
using DataLayer;

namespace NortaTor
{
    /// <summary>
    /// Vyber postupu (sekvence mereni) z profilu.
    /// </summary>
    public class frmSequences : frmVyber
    {
        public frmSequences() : base(Texty.StrSequence, XML.NactiXMLProfil().SeznamPostupu.Select(p => p.Name))
        {
        }

        public TPostup VybranyPostup => XML.NactiXMLProfil().SeznamPostupu[VybranyIndex];
    }
}
