/*
 * Progress window contract: SetValue reports progress against a maximum, and CancelClick signals
 * cancellation.
 */
namespace DataLayer.Workers
{
    public interface IStatusWindow
    {
        void SetValue(int value, int maximum);
        void SetFinished();
        void Start();
        void Akce(System.Delegate action);
        event System.EventHandler CancelClick;

    }
}
