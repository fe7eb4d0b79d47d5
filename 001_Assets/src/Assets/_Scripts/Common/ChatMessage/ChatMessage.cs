/*
 * Message IDs for chat traffic; ChangeTroop follows AssignToServer, so it equals 501.
 */
namespace Chat
{
    public enum MsgId
    {
        _,              //        = 0

        AssignToServer = 500,   //请求分配聊天服务器，通知游戏服
        ChangeTroop,    //改变群，通知游戏服

        Chat = 520,             //聊天信息
        
        PlayerOnlineState = 604,    //查询玩家在线状态

        PlayerOnlineStateNotify = 1700,
    }
}
