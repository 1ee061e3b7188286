/*
 * Contract for the objects stored in tree node Tags, giving their kind, text and id, alongside the
 * enums for node kinds, icons and result states.
 */
using DataLayer.Polozky;

namespace DataLayer
{
    public interface INode
    {
        NodeType NodeType { get; }
        string NodeText { get; }
        int NodeId { get; }
    }

    public enum StrukturaIkon
    {
        spoNormalFailed,
        spoNormalPassed,
        spoNormalN_A,
        spoVyrazenyFailed,
        spoVyrazenyPassed,
        spoVyrazenyN_A,
        spoExpired,
        merFailed,
        merPassed,
        zakaznik,
        umisteni,
        empty,
    }

    public enum NodeType
    {
        Zakaznik,
        Umisteni,
        Spotrebic,
        Mereni,
        Empty,
    }

    /// <summary>
    /// The values 0, 1 and 2 follow the same order as the result codes in VysledekZkouskyText.
    /// </summary>
    public enum MeasState
    {
        Nevyhovuje,
        Vyhovuje,
        Neprovedeno,
    }
}
