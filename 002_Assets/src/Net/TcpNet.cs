/*
 * Connect runs on the calling thread with a three-second limit. After that a background thread
 * reads frames and queues them under the received lock. Dispatch, called each frame by TcpNetPump,
 * empties that queue. It runs the connected callback, then the handler for each message id, the
 * receive hook and the disconnect callback, each guarded so one failing callback does not stop the
 * rest. A generation counter bumped by CloseAll marks everything from older connections, so stale
 * reader threads and late errors are ignored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

// The TCP link under SocketTcp: frames are [int32 BE length = payload + 4][int32 BE msgId][payload(DES-CBC)].
// A reader thread queues the frames; TcpNetPump (on the given transform) hands them to the handlers on the frame loop.
public class TcpNet
{
    private const int ConnectTimeoutMills = 3000;
    private static byte[] key = Encoding.Default.GetBytes("PLACEKEY");
    private static byte[] iv = Encoding.Default.GetBytes("PLACE_IV");

    private string addr;
    private int port;
    private TcpClient client;
    private NetworkStream stream;
    /// <summary>
    /// Reader threads and Lost compare their captured value with this field to discard work from a
    /// previous connection.
    /// </summary>
    private int generation;
    private readonly object sendLock = new object();
    /// <summary>
    /// The lock on this queue also guards lost, connectedPending, connectedCall and generation,
    /// which the reader thread shares.
    /// </summary>
    private readonly Queue<KeyValuePair<int, byte[]>> received = new Queue<KeyValuePair<int, byte[]>>();
    private readonly Dictionary<int, Action<byte[]>> funcs = new Dictionary<int, Action<byte[]>>();
    private Action disconnected;
    private Action receiveInvoke;
    private Action connectedCall;
    private bool connectedPending;
    private bool lost;

    public static TcpNet NewInstance(string addr, int port, Transform trans, Action connected)
    {
        var net = new TcpNet() { addr = addr, port = port };
        // The pump must exist before connecting, because the connected callback only runs from
        // Dispatch.
        trans.gameObject.AddComponent<TcpNetPump>().net = net;
        net.Connect(connected);
        return net;
    }

    public int GetNetPort()
    {
        return port;
    }

    public string GetNetAddr()
    {
        return addr;
    }

    public string GetNetUrl()
    {
        return addr + ":" + port;
    }

    public void ChangeAddrPort(string addr, int port)
    {
        this.addr = addr;
        this.port = port;
    }

    public void RegistFunc(int msgId, Action<byte[]> func)
    {
        funcs[msgId] = func;
    }

    public void OnDisconnected(Action call)
    {
        disconnected += call;
    }

    public void SetReceiveInvoke(Action call)
    {
        receiveInvoke = call;
    }

    public void Reconnect(Action connected)
    {
        Connect(connected);
    }

    public void CloseAll()
    {
        lock (received)
        {
            // Generation is bumped before the client closes. The read error that the close raises
            // in the old reader is then dropped in Lost.
            generation++;
            received.Clear();
            lost = false;
            connectedPending = false;
        }
        if (client != null)
            client.Close();
        client = null;
        stream = null;
    }

    public bool IsConnected()
    {
        return stream != null;
    }

    public void SendDataToServer(byte[] data)
    {
        // Taking the field once means a concurrent Lost, which nulls stream, cannot change it
        // mid-send.
        var s = stream;
        if (s == null)
        {
            Debug.LogWarning("TcpNet " + GetNetUrl() + " not connected, frame dropped");
            return;
        }
        try
        {
            // The lock stops concurrent senders from interleaving bytes of different frames.
            lock (sendLock)
                s.Write(data, 0, data.Length);
        }
        catch (Exception e)
        {
            Lost(generation, e.Message);
        }
    }

    private void Connect(Action connected)
    {
        CloseAll();
        int gen = generation;
        var c = new TcpClient();
        try
        {
            // A timeout or refused connection closes the client and flags loss. Dispatch turns
            // that into the disconnected callback.
            if (!c.ConnectAsync(addr, port).Wait(ConnectTimeoutMills))
                throw new TimeoutException("connect timeout");
        }
        catch (Exception e)
        {
            c.Close();
            Lost(gen, e.GetBaseException().Message);
            return;
        }
        c.NoDelay = true;
        client = c;
        stream = c.GetStream();
        lock (received)
        {
            connectedCall = connected;
            connectedPending = true;
        }
        // The thread keeps the generation read right after CloseAll, so it stops queueing once
        // another CloseAll runs.
        var reader = new Thread(() => ReadLoop(c.GetStream(), gen)) { IsBackground = true, Name = "TcpNet " + GetNetUrl() };
        reader.Start();
    }

    private void Lost(int gen, string why)
    {
        lock (received)
        {
            // A stale generation means the connection was already replaced or closed on purpose,
            // so nothing is flagged.
            if (gen != generation) return;
            Debug.LogWarning("TcpNet " + GetNetUrl() + " lost: " + why);
            lost = true;
            stream = null;
        }
    }

    private static void ReadFull(Stream s, byte[] buf)
    {
        int off = 0;
        while (off < buf.Length)
        {
            int n = s.Read(buf, off, buf.Length - off);
            if (n <= 0) throw new EndOfStreamException("closed by server");
            off += n;
        }
    }

    private void ReadLoop(NetworkStream s, int gen)
    {
        try
        {
            var head = new byte[8];
            while (true)
            {
                ReadFull(s, head);
                // The length field counts the four msgId bytes. A value of 4 therefore means an
                // empty payload, which is queued as null without decrypting; values below 4 end
                // the link.
                int len = head.FromBytesBigEnd(0) - 4;
                int msgId = head.FromBytesBigEnd(4);
                if (len < 0) throw new IOException("bad frame length " + len);
                var payload = new byte[len];
                ReadFull(s, payload);
                byte[] bytes = len == 0 ? null : payload.DecryptFromBytes(key, iv);
                lock (received)
                {
                    if (gen != generation) return;
                    received.Enqueue(new KeyValuePair<int, byte[]>(msgId, bytes));
                }
            }
        }
        catch (Exception e)
        {
            Lost(gen, e.Message);
        }
    }

    // Runs on the frame loop (TcpNetPump.Update).
    public void Dispatch()
    {
        Action connected = null;
        bool isLost;
        int gen;
        var frames = new List<KeyValuePair<int, byte[]>>();
        lock (received)
        {
            if (connectedPending)
            {
                connectedPending = false;
                connected = connectedCall;
                connectedCall = null;
            }
            // The whole queue is taken inside the lock and handlers run outside it, so the reader
            // thread never waits on game code.
            frames.AddRange(received);
            received.Clear();
            isLost = lost;
            lost = false;
            gen = generation;
        }
        if (connected != null)
            Call(connected);
        foreach (var frame in frames)
        {
            // A handler that closes or reconnects bumps generation. The rest of this batch belongs
            // to the old link and is dropped.
            if (gen != generation) break;
            if (funcs.TryGetValue(frame.Key, out Action<byte[]> func))
                Call(() => func(frame.Value));
            else
                Debug.Log("TcpNet " + GetNetUrl() + " no handler for msg " + frame.Key);
        }
        // receiveInvoke runs once per non-empty batch, not once per frame.
        if (frames.Count > 0 && receiveInvoke != null)
            Call(receiveInvoke);
        if (isLost && disconnected != null)
            Call(disconnected);
    }

    private static void Call(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }
}

public class TcpNetPump : MonoBehaviour
{
    public TcpNet net;

    void Update()
    {
        if (net != null)
            net.Dispatch();
    }
}
