/// <summary>
/// 聊天频道（ReqChat.Kind / ResChat.Kind）：ChatPageBattle 发世界聊天用 1、行会聊天用 2
/// </summary>
public static class ChatKind
{
    /// <summary>
    /// Guild messages are stored per Way and shown on the guild tab.
    /// </summary>
    public const int Guild = 2;
}
