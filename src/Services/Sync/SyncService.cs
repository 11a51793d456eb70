/*
 * Lets components signal each other through four parameterless events, each paired with a trigger
 * method that raises it. Handlers run synchronously on the caller's thread, and a trigger with no
 * subscribers does nothing.
 */
namespace MineVik.Services.Sync
{
    public class SyncService : ISyncService
    {
        public event Action RefreshMyInfoEvent;
        public void TriggerRefreshMyInfo()
        {
            RefreshMyInfoEvent?.Invoke();
        }

        public event Action RefreshPerformanceTierGroupItemEvent;
        public void TriggerRefreshPerformanceTierGroupItem()
        {
            RefreshPerformanceTierGroupItemEvent?.Invoke();
        }

        public event Action TesterToolbarExpandToggle;
        public void TriggerTesterToolbarExpandToggle()
        {
            TesterToolbarExpandToggle?.Invoke();
        }

        public event Action RefreshGlobalMessage;
        public void TriggerRefreshGlobalMessage()
        {
            RefreshGlobalMessage?.Invoke();
        }
    }
}
