/*
 * Holds shared integer error-code constants.
 */
namespace DataCollect.Helper
{
    public class ErrorCodeNameSpace
    {
        public const int ErrorCode_TryUseOverTime = 0x9901;
    }
}
