// Stand-in for the game's servers: one TCP server speaking the client's frames
// [int32 BE length = payload + 4][int32 BE msgId][payload = DES-CBC(Proto.Marshal(message))].
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CommonProtocol;
using Serializer;

namespace GameServer
{
    public class FrameServer
    {
        private static byte[] key = Encoding.Default.GetBytes("PLACEKEY");
        private static byte[] iv = Encoding.Default.GetBytes("PLACE_IV");

        public readonly string Name;
        protected readonly World world;
        private readonly Dictionary<int, Action<Session, byte[]>> handlers = new Dictionary<int, Action<Session, byte[]>>();
        private readonly List<Session> sessions = new List<Session>();
        private TcpListener listener;

        public FrameServer(string name, World world)
        {
            Name = name;
            this.world = world;
        }

        // Registers the handler of a request id; the request is unmarshalled before the call, under the world lock.
        public void On<TReq>(Enum msgId, Action<Session, TReq> handler) where TReq : ISerializable, new()
        {
            handlers[Convert.ToInt32(msgId)] = (session, bytes) =>
            {
                TReq req = new TReq();
                Proto.Unmarshal(bytes, ref req);
                handler(session, req);
            };
        }

        public FrameServer Start(string addr, int port)
        {
            listener = new TcpListener(IPAddress.Parse(addr), port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = Name + " accept" }.Start();
            Log("listening on " + addr + ":" + port);
            return this;
        }

        public void Stop()
        {
            listener?.Stop();
            foreach (var s in Sessions())
                s.Close();
        }

        public List<Session> Sessions()
        {
            lock (sessions)
                return new List<Session>(sessions);
        }

        public void Log(string line)
        {
            Console.WriteLine("[" + Name + "] " + line);
        }

        protected virtual void OnClosed(Session session)
        {
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                client.NoDelay = true;
                var session = new Session(this, client);
                lock (sessions)
                    sessions.Add(session);
                new Thread(() => ReadLoop(session)) { IsBackground = true, Name = Name + " session" }.Start();
            }
        }

        private void ReadLoop(Session session)
        {
            try
            {
                var stream = session.Client.GetStream();
                var head = new byte[8];
                while (true)
                {
                    ReadFull(stream, head);
                    int len = head.FromBytesBigEnd(0) - 4;
                    int msgId = head.FromBytesBigEnd(4);
                    var payload = new byte[len];
                    ReadFull(stream, payload);
                    byte[] bytes = len == 0 ? null : payload.DecryptFromBytes(key, iv);
                    lock (world.Sync)
                        Handle(session, msgId, bytes);
                }
            }
            catch (Exception)
            {
            }
            session.Close();
            lock (sessions)
                sessions.Remove(session);
            lock (world.Sync)
                OnClosed(session);
        }

        private void Handle(Session session, int msgId, byte[] bytes)
        {
            if (!handlers.TryGetValue(msgId, out Action<Session, byte[]> handler))
            {
                Log("no handler for msg " + msgId);
                session.Error(msgId, "暂未开放", 1);
                return;
            }
            try
            {
                handler(session, bytes);
            }
            catch (Exception e)
            {
                Log("msg " + msgId + ": " + e);
                session.Error(msgId, "服务器错误", 1);
            }
        }

        private static void ReadFull(Stream s, byte[] buf)
        {
            int off = 0;
            while (off < buf.Length)
            {
                int n = s.Read(buf, off, buf.Length - off);
                if (n <= 0) throw new EndOfStreamException();
                off += n;
            }
        }

        public static byte[] Frame(int msgId, ISerializable message)
        {
            byte[] bytes = Proto.Marshal(message).EncryptFromBytes(key, iv);
            byte[] data = new byte[bytes.Length + 8];
            (bytes.Length + 4).IntoBytesBigEnd().CopyTo(data, 0);
            msgId.IntoBytesBigEnd().CopyTo(data, 4);
            bytes.CopyTo(data, 8);
            return data;
        }
    }

    public class Session
    {
        public readonly FrameServer Server;
        public readonly TcpClient Client;
        public string Account;
        public Role Role;
        public string ChatUserId;
        private readonly object sendLock = new object();

        public Session(FrameServer server, TcpClient client)
        {
            Server = server;
            Client = client;
        }

        public void Send(Enum msgId, ISerializable message)
        {
            Send(Convert.ToInt32(msgId), message);
        }

        public void Send(int msgId, ISerializable message)
        {
            var data = FrameServer.Frame(msgId, message);
            try
            {
                lock (sendLock)
                    Client.GetStream().Write(data, 0, data.Length);
            }
            catch (Exception)
            {
                Close();
            }
        }

        // An error frame (CommonProtocol.MsgIdErrorInfo) about the request rpcId; level as Extend.RegisterErrorMsg reads it.
        public void Error(int rpcId, string info, int level)
        {
            Send(MsgIdCommonProtocol.MsgIdErrorInfo, new ErrorCode() { RpcCode = rpcId, Code = 1, Info = info, Level = level });
        }

        public void Error(Enum rpcId, string info, int level)
        {
            Error(Convert.ToInt32(rpcId), info, level);
        }

        public void Close()
        {
            Client.Close();
        }
    }
}
