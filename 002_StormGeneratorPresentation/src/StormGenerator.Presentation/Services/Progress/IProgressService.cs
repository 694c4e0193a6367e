/*
 * Shows and updates a busy indicator: Start, then Message, then Stop.
 */
namespace ObdeTo.StormGenerator.Presentation.Services.Progress
{
    public interface IProgressService
    {
        void Start(string message);
        void Message(string message);
        void Stop();
    }
}
