/*
 * Adds message framing, optional encryption and typed callbacks on top of a TcpNet connection.
 * SendDataToServer fills a new request, serializes it, encrypts it when needCode is set, and
 * prefixes a length and message id. It can also show a loading mask that ends when a reply with
 * the same id is handled. RegistFunc turns raw reply bytes for an id back into a typed object and
 * first ends any masks waiting on that id. SendAndListen registers the reply handler and then
 * sends, and the other members forward straight to TcpNet.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.Net.Sockets;
using LogicSer;
using Serializer;

public class SocketTcp
{
    /// <summary>
    /// Frame header is a 4-byte length followed by a 4-byte message id, both big-endian.
    /// </summary>
    private static int TCPMsgIdLen = 4;
    private static int TCPDataLen = 4;
    private byte[] key = Encoding.Default.GetBytes("PLACEKEY");
    private byte[] iv = Encoding.Default.GetBytes("PLACE_IV");
    /// <summary>
    /// When true, the serialized body is encrypted with key and iv before framing.
    /// </summary>
    private bool needCode = true;
    /// <summary>
    /// Loading-mask callbacks waiting on a message id; ListenMsgIdWait adds them and
    /// InvokeWaitingEvent consumes them.
    /// </summary>
    private Dictionary<int,List<Action<bool>>> waitingEvent = new Dictionary<int, List<Action<bool>>>();

    private TcpNet netSupport;

    #region static

    public static SocketTcp NewInstance(string addr,int port,Transform trans,Action connected=null){
        return new SocketTcp(){  netSupport = TcpNet.NewInstance(addr,port,trans,connected) };
    }

    public int GetNetPort(){
        return netSupport.GetNetPort();
    }
    
    public string GetNetAddr(){
        return netSupport.GetNetAddr();
    }

    public string GetNetUrl(){
        return netSupport.GetNetUrl();
    }

    public void ChangeAddrPort(string addr, int port)
    {
        netSupport.ChangeAddrPort(addr, port);
    }
    
    #endregion

    public void InvokeWaitingEvent(int id,bool error)
    {
        if (waitingEvent.TryGetValue(id, out List<Action<bool>> events))
        {
            // The entry is removed before invoking, so each waiting callback runs at most once; an
            // unknown id does nothing.
            waitingEvent.Remove(id);
            foreach (Action<bool> @event in events)
            {
                @event?.Invoke(error);
            }
        }
    }

    public void RegistFunc<T>(Enum msgId, Action<T> func_ = null) where T : ISerializable,new ()
    {
        // Unboxing through object works only for enums whose underlying type is int; any other
        // underlying type throws InvalidCastException.
        int msgIdInt =(int)(object) msgId;
        netSupport.RegistFunc(msgIdInt, delegate (byte[] bytes)
        {
            // Waiting masks end with error false before decoding, even when the bytes are null.
            InvokeWaitingEvent(msgIdInt, false);
            if (bytes == null)
            {
                func_?.Invoke(default);
                return;
            }
            T obj=default(T);
            Proto.Unmarshal(bytes, ref obj);
            // If Unmarshal leaves obj null, an empty new T is passed instead, so non-null bytes
            // never reach the handler as null.
            if (obj == null)
            {
                obj = new T();
            }
            func_?.Invoke(obj);
        });
    }

    public void ListenMsgIdWait(int id,Action<bool>action)
    {
        if (waitingEvent.TryGetValue(id, out List<Action<bool>> events)) { events.Add(action); return; }
        waitingEvent[id] = new List<Action<bool>>() { action };
    }

    public void SendDataToServer<T>(Enum msgId_,Action<T> val=null,bool needWait=false) where T : ISerializable,new ()
    {
        int msgId = (int)(object)msgId_;
        T t = new T();
        val?.Invoke(t);
        byte[] bytes=needCode?Proto.Marshal(t).EncryptFromBytes(key,iv):Proto.Marshal(t);
        // The length counts the body plus the 4-byte id but not itself. Example: a 20-byte body
        // gives length 24 and a 28-byte frame of [24][id][body].
        byte[] bytes0 = (bytes.Length + TCPMsgIdLen).IntoBytesBigEnd();
        byte[] bytes1 = msgId.IntoBytesBigEnd();
        byte[] data = new byte[bytes.Length + TCPMsgIdLen + TCPDataLen];
        bytes0.CopyTo(data, 0);
        bytes1.CopyTo(data, bytes0.Length);
        bytes.CopyTo(data, bytes0.Length + bytes1.Length);
        netSupport.SendDataToServer(data);
        if (needWait)
        {
            // The mask is ended by the next handled reply with this id, through InvokeWaitingEvent
            // in RegistFunc.
            var node=TipsManager.GetInstance().Loading("connecting...".ColorText("white"),10f);
            ListenMsgIdWait(msgId, delegate (bool _) { node.EndMask(); });
        }
    }

    public void SendAndListen<T1,T2>(Enum msgId,Action<T1> req,Action<T2> res,bool needWait=false)
        where T1: ISerializable, new()
        where T2: ISerializable,new()
    {
        // The reply handler is registered before the request goes out.
        RegistFunc<T2>(msgId, res);
        SendDataToServer<T1>(msgId, req, needWait);
    }

    public void SendAndListen<T1, T2>(Enum msgId, Action<T2> res, bool needWait = false)
        where T1 : ISerializable, new()
        where T2 : ISerializable, new()
    {
        RegistFunc<T2>(msgId, res);
        SendDataToServer<T1>(msgId, null, needWait);
    }

    public void OnDisconnected(Action call)
    {
        netSupport.OnDisconnected(call);
    }

    public void Reconnect(Action connted=null){
        netSupport.Reconnect(connted);
    }

    public void CloseAll()
    {
        netSupport.CloseAll();
    }

    public void SetReceiveInvoke(Action call)
    {
        netSupport.SetReceiveInvoke(call);
    }
}
