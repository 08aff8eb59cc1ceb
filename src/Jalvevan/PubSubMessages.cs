// The result-upload message codes (MessageKit), taken from the code registry.
namespace Jalvevan
{
    public enum PubSubMessages
    {
        RESULT_SUBMITTED_WITH_FAILURE = TestEvent.UPLOAD_FAILED,
        RESULT_SUBMITTED_SUCCESSFULLY = TestEvent.UPLOAD_SUCCESS,
        RESULT_DATA_COLLECTOR_READY = ResultDataCollectorEvent.READY,
        SUBMIT_RESULT = ResultDataCollectorEvent.COMPLETED
    }
}
