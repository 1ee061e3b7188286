using DataLayer;
using DataLayer.Polozky;

namespace UserControls
{
    /// <summary>
    /// Raised after the controls have been copied into the record; s is the same instance the
    /// control holds.
    /// </summary>
    public delegate void SpotrebicSaveClickedDelegate(object sender, Spotrebic s);

    /// <summary>
    /// Raised on Escape, and after an F12 save, so the host can close the editor.
    /// </summary>
    public delegate void SpotrebicEscapeClickedDelegate();

    /// <summary>
    /// Asks the host whether idText is free for the appliance with this id; false stops the save.
    /// </summary>
    public delegate bool SpotrebicUnikatniIdTextDelegate(string idText, int id);

    /// <summary>
    /// Asks the host for its open database. The control declares the event but never raises it.
    /// </summary>
    public delegate SQL SpotrebicReturnSqlDelegate();
}
