/*
 * Common message IDs: error notice 100, GM control request 101, response 1001.
 */
namespace CommonProtocol
{
    public enum MsgIdCommonProtocol
    {
        MsgIdAll = 0,

        MsgIdErrorInfo = 100, //错误提示
        MsgIdReqGMControl = 101, //GM实时控制
        MsgIdResGMControl = 1001,
    }
}
