// Stand-in for the Evviren access-control server. It speaks the AlneVik SDK's own records and framing,
// answers every request the SDK sends from an in-memory state seeded from a data file, and pushes
// heartbeats and the status and event records the SDK subscribes to.
// Start: mono EvvirenServer.exe <port> [<data file>]   (listens on 127.0.0.1 only)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace EvvirenServer
{
    public partial class Server
    {
        private readonly ServerData data;
        private readonly List<Client> clients = new List<Client>();
        private TcpListener listener;

        public Server(ServerData data)
        {
            this.data = data;
        }

        public int Port { get; private set; }

        public static void Main(string[] args)
        {
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "evviren-data.json");
            Server server = new Server(ServerData.Load(file));
            server.Start(int.Parse(args[0]));
            Console.WriteLine("Evviren stand-in listening on 127.0.0.1:{0}", server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (data)
            {
                foreach (Client client in clients.ToList())
                    client.Close();
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    Client client = new Client(listener.AcceptTcpClient());
                    lock (data)
                        clients.Add(client);
                    new Thread(() => ReadLoop(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void ReadLoop(Client client)
        {
            byte[] buffer = new byte[65536];
            try
            {
                int read;
                while ((read = client.Stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    client.Framing.Receive(ref buffer, read);
                    while (client.Framing.PacketCount > 0)
                    {
                        RecordFile request = RecordFile.Load(client.Framing.TakePacket());
                        if (request != null)
                        {
                            lock (data)
                                Handle(client, request);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (data)
                clients.Remove(client);
            client.Close();
        }

        private void Handle(Client client, RecordFile request)
        {
            if (client.Identifier == null)
            {
                SerializedObject login = request as SerializedObject;
                if (login != null && login.Kind == SerializedObject.ObjectKind.Named)
                    Login(client, (NamedRecord)login);
                return;
            }
            switch (request.Type)
            {
                case RecordFile.RecordType.Object:
                    HandleObject(client, (SerializedObject)request);
                    break;
                case RecordFile.RecordType.Message:
                    HandleRegistry(client, (EvvirenMessage)request);
                    break;
                case RecordFile.RecordType.ReservationData:
                    HandleReservations(client, (ReservationMessage)request);
                    break;
                case RecordFile.RecordType.Header:
                    HandleGeneralEvents(client, (HeaderRecord)request);
                    break;
                case RecordFile.RecordType.Item:
                    HandleVirtualSystem(client, (VirtualSystemMessage)request);
                    break;
                case RecordFile.RecordType.CardAccess:
                    HandleCardEvents(client, (CardAccessRecord)request);
                    break;
                case RecordFile.RecordType.Record:
                    HandleDevices(client, (Record)request);
                    break;
                case RecordFile.RecordType.EventQueue:
                    HandleEventQueue(client, (EventQueueRecord)request);
                    break;
            }
        }

        private void Login(Client client, NamedRecord login)
        {
            if (!data.Identifiers.Contains(login.Name))
            {
                Final(client, login.Size, ModeEntry.ModeKind.Error);
                return;
            }
            client.Identifier = login.Name;
            ModeRecord attach = new ModeRecord(1);
            attach.Kind = SerializedObject.ObjectKind.Attach;
            attach.Size = login.Size;
            attach.Text = data.Version;
            client.Send(attach);
            client.HeartBeat = new Timer(state => client.Send(new TimestampRecord(0) { Ticks = DateTime.Now.Ticks }), null, data.HeartBeatMilliseconds, data.HeartBeatMilliseconds);
        }

        private void HandleObject(Client client, SerializedObject request)
        {
            if (request.Kind != SerializedObject.ObjectKind.List)
                return;
            // the control channel objects of a unit (0 for all)
            int unitId = ((ExtendedKindRecord)request).Width;
            foreach (Device channel in data.ControlChannels.Where(x => unitId == 0 || x.UnitId == unitId))
            {
                TimestampedRecord item = new TimestampedRecord(Codes.ItemKind.ControlChannel, channel.UnitId, channel.Id, channel.Name);
                item.Size = request.Size;
                client.Send(item);
            }
            Final(client, request.Size, ModeEntry.ModeKind.Success, 2);
        }

        /// <summary>
        /// The final reply to a request: <paramref name="count"/> replies for the calls that wait twice.
        /// </summary>
        private void Final(Client client, int requestId, ModeEntry.ModeKind mode, int count = 1)
        {
            for (int i = 0; i < count; i++)
                client.Send(new ModeEntry(mode, 0) { Size = requestId });
        }

        private void Final(Client client, int requestId, bool success, int count = 1)
        {
            Final(client, requestId, success ? ModeEntry.ModeKind.Success : ModeEntry.ModeKind.Error, count);
        }

        /// <summary>
        /// Sends <paramref name="record"/> to each client that has <paramref name="subscription"/>.
        /// </summary>
        private void Publish(string subscription, RecordFile record)
        {
            foreach (Client client in clients.Where(x => x.Subscriptions.Contains(subscription)))
                client.Send(record);
        }

        private class Client
        {
            public Client(TcpClient tcp)
            {
                Tcp = tcp;
                Stream = tcp.GetStream();
            }

            public TcpClient Tcp { get; }
            public Stream Stream { get; }
            public LengthPrefixFilter Framing { get; } = new LengthPrefixFilter();
            public string Identifier { get; set; }
            public Timer HeartBeat { get; set; }
            public HashSet<string> Subscriptions { get; } = new HashSet<string>();

            public void Send(RecordFile record)
            {
                byte[] bytes = record.Serialize();
                bytes = Framing.Wrap(ref bytes);
                try
                {
                    lock (this)
                        Stream.Write(bytes, 0, bytes.Length);
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }

            public void Close()
            {
                if (HeartBeat != null)
                    HeartBeat.Dispose();
                Tcp.Close();
            }
        }
    }
}
