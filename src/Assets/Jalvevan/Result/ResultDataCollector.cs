// The project's result collector interface (ResultDataCollectorStandalone implements it).
namespace Assets.Jalvevan.Result
{
    public interface ResultDataCollector
    {
        void AppSuspended();
        bool IsDataCollectionInProgress();
    }
}
