/*
 * Declares four parameterless events, each paired with a Trigger method, letting one component
 * signal others to refresh data or toggle the tester toolbar.
 */
namespace MineVik.Services.Sync;

public interface ISyncService
{
    event Action RefreshMyInfoEvent;

    void TriggerRefreshMyInfo();
    
    event Action RefreshPerformanceTierGroupItemEvent;

    void TriggerRefreshPerformanceTierGroupItem();
    
    event Action TesterToolbarExpandToggle;

    void TriggerTesterToolbarExpandToggle();
    
    event Action RefreshGlobalMessage;

    void TriggerRefreshGlobalMessage();
}
