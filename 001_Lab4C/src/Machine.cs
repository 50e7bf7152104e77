/*
 * Runs one peer station on a LAN. It discovers the other stations through UDP multicast
 * heartbeats, elects a coordinator, and links the stations into a logical ring that passes text
 * messages from hop to hop. Each instance uses two sockets. The server socket is bound to a fixed
 * port and joined to the multicast group, and it collects heartbeats into stationList. The client
 * socket sits on an OS-chosen port; it sends heartbeats and receives successor assignments and
 * ring messages. The constructor only prepares the sockets, and start() must run before anything
 * else because it creates stationList and starts the receive loops and timers. Timer threads and
 * socket callbacks share stationList, so changes to it happen under lockObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;

namespace lab4
{
    internal class Machine
    {
        /// <summary>
        /// Set to true by checkCoordinatorOnTimer or selectCoordinator, and nothing here sets it
        /// back to false. It selects the heartbeat flag and decides whether this station assigns
        /// successors in makeRing.
        /// </summary>
        private bool isCoordinator;
        private IPAddress local_ipv4;
        private IPAddress multicastIp;
        /// <summary>
        /// The local address plus the client socket's port. Heartbeats leave from the client
        /// socket, so this is the endpoint under which this station appears in every stationList,
        /// including its own.
        /// </summary>
        private IPEndPoint localEndPoint;
        /// <summary>
        /// The successor in the ring. It stays null until a ringInfo packet arrives or makeRing
        /// assigns it, and while it is null sendMessage and forwarding do nothing.
        /// </summary>
        private IPEndPoint nextStation;
        private Socket clientUdpSocket;
        private Socket serverUdpSocket;
        private Dictionary<StationEndPoint, DateTime> stationList; //station and the time it was last seen
        private Timer checkTimer;
        private Timer sendTimer;
        private Timer coordinatorCheckTimer;
        public int localClientPort { get; private set; }

        public event OnStationsListChangedHandler OnStationsListChanged;
        public event OnCoordinatorChangedHandler OnCoordinatorChanged;
        public event OnMessageReceivedHandler OnMessageReceived;
        public event OnNextPointChangedHandler OnNextPointChanged;
        public event OnForwardingHandler OnForwarding;
        private object lockObject = new object();
        /// <summary>
        /// Every station binds this same port and sends heartbeats to the group on it.
        /// </summary>
        private readonly int serverPort = 55111;
        /// <summary>
        /// Each socket has its own 64 KiB buffer, the largest UDP datagram, because the two receive
        /// callbacks can run at the same time.
        /// </summary>
        private byte[] udpClientBuf = new byte[1024 * 64];
        private byte[] udpServerBuf = new byte[1024 * 64];

        public Machine(IPAddress ipv4, IPAddress multicastIp)
        {
            this.local_ipv4 = ipv4;
            this.multicastIp = multicastIp;

            //create the server udp socket
            this.serverUdpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // ReuseAddress must be set before Bind so that several instances on one host can all
            // bind serverPort.
            serverUdpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            serverUdpSocket.Bind(new IPEndPoint(this.local_ipv4, this.serverPort));
            // Joining the group after Bind makes multicast heartbeats arrive on the given
            // interface.
            serverUdpSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(multicastIp, ipv4));

            //create the client  udp socket
            this.clientUdpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Sends outgoing multicast through the chosen local interface rather than the system
            // default.
            clientUdpSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, this.local_ipv4.GetAddressBytes());
            // Port 0 lets the OS pick a free port, which is read back on the next line.
            clientUdpSocket.Bind(new IPEndPoint(this.local_ipv4, 0));
            this.localClientPort = ((IPEndPoint)clientUdpSocket.LocalEndPoint).Port;
            this.localEndPoint = new IPEndPoint(this.local_ipv4, this.localClientPort);
        }

        public void start()
        {
            // stationList only exists after this line, so the timers and receive handlers that use
            // it are started below it.
            stationList = new Dictionary<StationEndPoint, DateTime>();

            //Client receiving loop
            //Socket's receive callback
            EndPoint fromClientEP = new IPEndPoint(IPAddress.Any, 0);
            clientUdpSocket.BeginReceiveFrom(
                udpClientBuf,
                0,
                udpClientBuf.Length,
                SocketFlags.None,
                ref fromClientEP,
                new AsyncCallback(DoReceiveFromClients),
                clientUdpSocket);

            //Server receiving loop
            //Socket's receive callback
            EndPoint fromServerEP = new IPEndPoint(IPAddress.Any, 0);
            serverUdpSocket.BeginReceiveFrom(
                udpServerBuf,
                0,
                udpServerBuf.Length,
                SocketFlags.None,
                ref fromServerEP,
                new AsyncCallback(DoReceiveOnServer),
                serverUdpSocket);

            // Heartbeats go out every 500 ms. The coordinator check waits 3500 ms so that
            // heartbeats from other stations can arrive first.
            startSendTimer();
            startCoordinatorCheckTimer();
        }

        private void startCoordinatorCheckTimer()
        {
            // Fires once in effect, because its handler stops the timer and hands over to the 1500
            // ms checkTimer.
            this.coordinatorCheckTimer = new Timer(3500);
            this.coordinatorCheckTimer.Elapsed += checkCoordinatorOnTimer;
            this.coordinatorCheckTimer.Enabled = true;
        }

        private void startCheckTimer()
        {
            this.checkTimer = new Timer(1500);
            this.checkTimer.Elapsed += checkOnTimer;
            this.checkTimer.Enabled = true;
        }

        private void startSendTimer()
        {
            this.sendTimer = new Timer(500);
            this.sendTimer.Elapsed += sendOnTimer;
            this.sendTimer.Enabled = true;
        }

        private void sendOnTimer(object sender, ElapsedEventArgs e)
        {
            if (clientUdpSocket == null)
                return;
            // A heartbeat is a single byte, and receiveOnServer reads it back as a PacketFlags
            // value.
            byte type = isCoordinator ? (byte)PacketFlags.notificationCoordinator : (byte)PacketFlags.notificationStation;
            EndPoint multicastEndpoint = new IPEndPoint(multicastIp, serverPort);
            clientUdpSocket.SendTo(new byte[] { type }, multicastEndpoint);
        }

        private void checkCoordinatorOnTimer(object sender, ElapsedEventArgs e)
        {
            // The lock covers only the if statement. When the only station heard so far is this
            // one's own heartbeat, it makes itself coordinator without an election.
            lock (lockObject)
            if (this.stationList.Count == 1 && this.stationList.First().Key.endPoint.Equals(this.localEndPoint))
            {
                this.isCoordinator = true;
                this.stationList.First().Key.isCoordinator = true;
                this.OnCoordinatorChanged(sender, this.localEndPoint, true);
            }
            this.coordinatorCheckTimer.Stop();
            this.startCheckTimer();
        }

        private void checkOnTimer(object sender, ElapsedEventArgs e)
        {
            // Runs every 1500 ms. An entry whose last heartbeat is more than 5000 ms old is
            // dropped: for example, one last seen 5.2 s ago is removed, while one seen 4.9 s ago
            // stays and counts toward coordinator_exists if it is flagged.
            if (this.stationList == null || this.stationList.Count == 0)return;
            // Expired keys are collected first because removing entries from a Dictionary while
            // enumerating it throws.
            Dictionary<StationEndPoint, DateTime> removingItems = new Dictionary<StationEndPoint, DateTime>();
            lock (lockObject)
            {
                bool list_has_changed = false;
                bool coordinator_exists = false;
                foreach (var sep in this.stationList)
                {
                    if ((DateTime.Now - sep.Value).TotalMilliseconds > 5000)
                    {
                        removingItems.Add(sep.Key, sep.Value);
                        list_has_changed = true;
                    } else
                    {
                        if (sep.Key.isCoordinator)
                            coordinator_exists = true;
                    }
                }

                foreach (var item in removingItems.Keys)
                        this.stationList.Remove(item);

                // selectCoordinator locks lockObject again while it is already held here, which
                // works because Monitor locks are re-entrant.
                if (!coordinator_exists)
                    this.selectCoordinator();

                if (list_has_changed)
                {
                    // The election above may already have rebuilt the ring. This branch covers a
                    // surviving coordinator that lost members.
                    if (coordinator_exists && isCoordinator)
                        makeRing();
                    this.OnStationsListChanged(sender, this.stationList.Keys.ToList());
                }
            }
        }

        private void selectCoordinator()
        {
            if (this.stationList == null || this.stationList.Count == 0)return;
            lock (lockObject)
            {
                StationEndPoint coord = this.stationList.Keys.First();
                foreach (var sep in this.stationList.Keys)
                {
                    if (sep.endPoint.Address.Address < coord.endPoint.Address.Address)
                        coord = sep;
                    else if (sep.endPoint.Address.Address == coord.endPoint.Address.Address)
                    {
                        if (sep.endPoint.Port < coord.endPoint.Port)
                            coord = sep;
                    }
                }

                if (coord.endPoint.Equals(this.localEndPoint))
                {
                    this.isCoordinator = true;
                    this.OnCoordinatorChanged(this, this.localEndPoint, true);
                }

                if (this.isCoordinator)
                    makeRing();
            }
        }

        /// <summary>
        /// Called with lockObject held. It shuffles the stations, and the resulting key order
        /// defines the ring: entry i's successor is i+1, and the last entry wraps to entry 0. Take
        /// shuffled A, B, C with coordinator B: A is sent B's endpoint, B stores C locally, and C
        /// is sent A. Each station other than the coordinator is sent a packet built from its
        /// successor's endpoint at the client endpoint it heartbeats from.
        /// </summary>
        private void makeRing()
        {
            this.stationList = this.stationList.Shuffle();
            StationEndPoint[] stations = this.stationList.Keys.ToArray();
            Packet packet;
            for (int i = 0; i < stations.Length - 1; i++)
            {
                if(this.localEndPoint.Equals( stations[i].endPoint) && isCoordinator)
                {
                    this.nextStation = stations[i + 1].endPoint;
                    this.OnNextPointChanged(this, nextStation);
                    continue;
                }
                packet = new Packet(stations[i + 1].endPoint);
                var data = packet.GetRawData();
                // Five copies spaced 3 ms apart make up for UDP loss. A duplicate only rewrites
                // the same nextStation at the receiver.
                for (int k = 0; k < 5; k++)
                {
                    System.Threading.Thread.Sleep(3);
                    this.clientUdpSocket.SendTo(data, stations[i].endPoint);
                }
            }

            // The wrap-around link, from the last shuffled station back to the first, handled the
            // same way as in the loop.
            if (this.localEndPoint.Equals(stations[stations.Length - 1].endPoint) && isCoordinator){
                this.nextStation = stations[0].endPoint;
                this.OnNextPointChanged(this, nextStation);
                return;
            }
            packet = new Packet(stations[0].endPoint);
            var datab = packet.GetRawData();
            for (int k = 0; k < 5; k++)
            {
                System.Threading.Thread.Sleep(3);
                this.clientUdpSocket.SendTo(datab, stations[stations.Length - 1].endPoint);
            }

        }

        /// <summary>
        /// Closing the sockets makes the pending BeginReceiveFrom calls complete with an error,
        /// which ends both receive loops through their outer catch. The timers are stopped but not
        /// disposed.
        /// </summary>
        public void closeSocket()
        {
            if (clientUdpSocket != null)
                clientUdpSocket.Close();
            if (serverUdpSocket != null)
                serverUdpSocket.Close();
            if(sendTimer != null)
                sendTimer.Stop();
            if (checkTimer != null)
                checkTimer.Stop();
            if(coordinatorCheckTimer != null)
                coordinatorCheckTimer.Stop();
        }

        /// <summary>
        /// Sends raw UTF-16 text to the group. receiveOnServer ignores any datagram whose first
        /// byte is not a heartbeat flag.
        /// </summary>
        public void sendMulticast(String message)
        {
            byte[] data = Encoding.Unicode.GetBytes(message);
            EndPoint multicastEndpoint = new IPEndPoint(multicastIp, serverPort);
            clientUdpSocket.SendTo(data, multicastEndpoint);
        }

        /// <summary>
        /// A message to this station is delivered at once. Otherwise the text is wrapped with its
        /// source and destination and handed only to the successor, and each station along the ring
        /// forwards it until the destination matches.
        /// </summary>
        public void sendMessage(IPEndPoint endPoint, string textMessage) 
        {
            
            if (this.localEndPoint.Equals(endPoint))
            { //wiadomość do samego siebie
                this.OnMessageReceived(this, textMessage);
                return;
            }
            if (this.nextStation == null || this.stationList.Count == 1)
            { //nie ma następnika
                return;
            }
            byte[] messageData = Encoding.Unicode.GetBytes(textMessage);
            Message message = new Message(localEndPoint, endPoint, messageData);
            Packet packet = new Packet(message);
            clientUdpSocket.SendTo(packet.GetRawData(), nextStation);
        }

        //received on unicast client port
        private void DoReceiveFromClients(IAsyncResult iar)
        {
            try
            {
                Socket Sender = (Socket)iar.AsyncState;
                EndPoint tempRemoteEP = new IPEndPoint(IPAddress.Any, 0);
                int recv = Sender.EndReceiveFrom(iar, ref tempRemoteEP);
                byte[] buffer = new byte[recv];
                Array.Copy(udpClientBuf, buffer, recv);

                try
                {
                    receiveFromClients(buffer, (IPEndPoint)tempRemoteEP);
                }
                catch (Exception)
                {
                }

                EndPoint fromClientEP = new IPEndPoint(IPAddress.Any, 0);
                clientUdpSocket.BeginReceiveFrom(udpClientBuf, 0, udpClientBuf.Length, SocketFlags.None, ref fromClientEP,
                new AsyncCallback(DoReceiveFromClients), clientUdpSocket);
            }
            catch (Exception)
            {
            }
        }

        private void receiveFromClients(byte[] data, IPEndPoint endPoint)
        {
            // Messages addressed elsewhere are forwarded as the original bytes, unchanged, so each
            // hop only needs destAddr. A ringInfo packet replaces the successor.
            Packet packet = Packet.GetPacket(data);
            if (packet.flag == PacketFlags.message)
            {
                Message message = packet.message;
                if (this.localEndPoint.Equals(message.destAddr))
                {//otrzymaliśmy wiadomość
                    string textMessage = Encoding.Unicode.GetString(message.messageData);
                    this.OnMessageReceived(this, textMessage);
                }
                else
                {//przekaż dalej
                    if (this.nextStation == null)
                        return;
                    clientUdpSocket.SendTo(data, nextStation);
                    this.OnForwarding(this, this.nextStation);
                }
            }
            else if (packet.flag == PacketFlags.ringInfo)
            {//informacja o kolejnym 
                this.nextStation = packet.nextEndPoint;
                this.OnNextPointChanged(this, this.nextStation);
            }
        }

        //received on multicast server port
        private void DoReceiveOnServer(IAsyncResult iar)
        {
            try
            {
                Socket Sender = (Socket)iar.AsyncState;
                EndPoint tempRemoteEP = new IPEndPoint(IPAddress.Any, 0);
                int recv = Sender.EndReceiveFrom(iar, ref tempRemoteEP);
                byte[] buffer = new byte[recv];
                Array.Copy(udpServerBuf, buffer, recv);

                try
                {
                    receiveOnServer(buffer, (IPEndPoint)tempRemoteEP);
                }
                catch (Exception)
                {
                }

                EndPoint fromClientEP = new IPEndPoint(IPAddress.Any, 0);
                serverUdpSocket.BeginReceiveFrom(udpServerBuf, 0, udpServerBuf.Length, SocketFlags.None, ref fromClientEP,
                new AsyncCallback(DoReceiveOnServer), serverUdpSocket);
            }
            catch (Exception)
            {
            }
        }

        private void receiveOnServer(byte[] data, IPEndPoint endPoint)
        {
            // An empty datagram throws here, and DoReceiveOnServer catches it. endPoint is the
            // sender's client-socket endpoint.
            PacketFlags flag = (PacketFlags)data[0];
            if (flag != PacketFlags.notificationStation && flag != PacketFlags.notificationCoordinator)
                return;
            bool isCoord = (flag == PacketFlags.notificationCoordinator);
            var sep = new StationEndPoint(endPoint, isCoord);
            lock (lockObject)
            {
                if (this.stationList.ContainsKey(sep))
                {
                    // Remove followed by Add swaps in the new key object, so the stored entry
                    // carries the flag from the latest heartbeat. The indexer path below keeps the
                    // original key object and only refreshes the time.
                    if (isCoordinator)
                    {
                        this.stationList.Remove(sep);
                        this.stationList.Add(sep, DateTime.Now);
                    }
                    else
                        this.stationList[sep] = DateTime.Now; // aktualizuj ostatnie pojawienie się
                }
                else
                {

                    // A newly heard station is announced, and the coordinator rebuilds the ring to
                    // include it, except when the new entry is this station itself.
                    this.stationList.Add(sep, DateTime.Now);
                    this.OnStationsListChanged(this, this.stationList.Keys.ToList());
                    if (this.localEndPoint.Equals(endPoint))// jeśli do samego siebie to nie twórz pierścienia
                        return;
                    if (isCoordinator)
                        makeRing();
                }
            }
        }

      
    }
}
