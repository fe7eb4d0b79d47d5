namespace LoginSer
{
    /// <summary>
    /// Every value is explicit, so member order does not affect ids.
    /// </summary>
    public enum MsgId
    {
        EMsgAll = 0,		//ALL = 0 //请求的消息ID只能小于1000的保留请求消息编号
        
        SDKLogin = 1999,

        LoginToSer = 2000,					//登录请求 
        ChooseGameSer = 2001,				//选服
        RegisterNewUser = 2002,		//新创建用户账号，这个只能登录服响应
        ChangePwd = 2003	,//修改密码

        Bulletin = 2004, //公告

        NewClientNotify = 12000,        //多版本更新提示
    }
}
