// The project's test life-cycle interface (implemented by ResultUploadHandler).
namespace Jalvevan
{
    public interface TestLifeCycle
    {
        void AppSuspended();
        bool IsTestInProgress();
    }
}
