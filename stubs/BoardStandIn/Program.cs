// Stand-in for the FlexRay test board (MCU + FPGA controllers), for development and tests only.
// It answers each command the way the program's code expects; it does not simulate a FlexRay bus.
//
// Usage: BoardStandIn [port] [numberOfFpgaControllers]   (defaults 40001 and 2)
// Listens on 127.0.0.1 only and serves each connection on its own thread; each connection starts
// from a fresh state. Every message received is logged as "RX <hex>", every reply as "TX <hex>".
// Each reply is written in one write as [command, payload...] with at least one payload byte,
// because the host's Client.Receiver reads the command byte and then the payload in one Read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using FlexrRayAnalyzer;

static class BoardStandIn
{
    // Host command bytes, repeated from the private const byte fields of EnteringForm
    // (src/EnteringForm.Fields.cs); 20 is written there as the literal 0x14.
    const byte CONFIG_READOUT_REQUEST = 1;
    const byte SUPPORTED_COMMANDS_AND_VERSION_REQUEST = 2;
    const byte MCU_FR_CONFIG = 3;
    const byte MCU_SLOT_DEFINITION = 4;
    const byte MCU_TX_DATA_DEFINITION = 5;
    const byte MCU_TX_DATA_DEFINITION_DONE = 6;
    const byte MCU_GO_TO_READY = 7;
    const byte MCU_SEND_WAKEUP = 8;
    const byte MCU_TX_FRAME_DATA_UPDATE = 9;
    const byte MCU_COLDSTART = 10;
    const byte MCU_JOIN = 11;
    const byte MCU_HALT = 12;
    const byte MCU_FREEZE = 13;
    const byte FPGA_FR_CONFIG = 14;
    const byte FPGA_TX_FRAME_DATA_DEFINITION = 15;
    const byte FPGA_TX_FRAME_DATA_UPDATE = 16;
    const byte FPGA_COLDSTART = 17;
    const byte FPGA_JOIN = 18;
    const byte FPGA_HALT = 19;
    const byte FPGA_RUN_TEST = 20;
    const byte AVAILABLE_TASKS_REQUEST = 21;
    const byte RUN_TASK = 22;
    const byte SUSPEND_TASK = 23;
    const byte SEND_FPGA_DESIGN_START = 24;
    const byte LOAD_FPGA_DESIGN_FROM_FLASH = 25;
    const byte SEND_FPGA_DESIGN_DATA = 26;

    const int MaxDesignPacket = 256;        // EnteringForm.ConfigFileAndFpgaDesign.cs splits the design into 256-byte packets
    const string TaskList = "IdleTask|MonitoringTask|CommTask|";

    static int fpgaCount;
    static bool designUploaded;             // kept for the whole process, so load-from-flash works after a reconnect

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 40001;
        fpgaCount = args.Length > 1 ? int.Parse(args[1]) : 2;
        if (fpgaCount < 0 || fpgaCount > 255) throw new ArgumentOutOfRangeException(nameof(args), "numberOfFpgaControllers must be 0..255");

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        WriteLine($"BoardStandIn listening on 127.0.0.1:{port}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new System.Threading.Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            client.NoDelay = true;
            try { new Session(client.Client, client.GetStream()).Run(); }
            catch (IOException) { }         // the host closed or reset the connection
            catch (SocketException) { }
        }
    }

    static void WriteLine(string line)
    {
        Console.Out.WriteLine(line);
        Console.Out.Flush();
    }

    static string Hex(byte[] bytes) => string.Join(" ", bytes.Select(b => b.ToString("X2")));
    static uint Be32(IList<byte> b, int i) => (uint)(b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]);
    static int Be16(IList<byte> b, int i) => b[i] << 8 | b[i + 1];

    /// <summary>
    /// Length of the message at the start of buf, worked out from how the host builds it.
    /// wait = -1: the length is exact, wait until all of it is there. Otherwise the length is only
    /// an upper bound (the host's own length field can be one byte too long, or is missing); then
    /// the message is what has arrived, after waiting up to wait ms for more (only for messages the
    /// host sends one at a time, waiting for our reply, so nothing else can follow them).
    /// </summary>
    static (int len, int wait) Frame(List<byte> buf)
    {
        int n = buf.Count;
        switch (buf[0])
        {
            case CONFIG_READOUT_REQUEST: case SUPPORTED_COMMANDS_AND_VERSION_REQUEST:
            case MCU_TX_DATA_DEFINITION_DONE: case MCU_GO_TO_READY: case MCU_SEND_WAKEUP:
            case MCU_COLDSTART: case MCU_JOIN: case MCU_HALT: case MCU_FREEZE:
            case AVAILABLE_TASKS_REQUEST: case LOAD_FPGA_DESIGN_FROM_FLASH:
                return (1, -1);
            case MCU_FR_CONFIG:                 // [3, 21 words BE]
                return (1 + 21 * 4, -1);
            case MCU_SLOT_DEFINITION:           // [4, word0 = row<<8 | total slots, one word per slot]
                return n < 5 ? (5, -1) : (1 + 4 * (1 + buf[4]), 200);
            case MCU_TX_DATA_DEFINITION:        // [5, length rounded up to even, mode, payload]
                return n < 3 ? (3, -1) : (3 + buf[1], 200);
            case MCU_TX_FRAME_DATA_UPDATE:      // [9, word = slot | cycle code<<11 | 16-bit words<<18, payload]
                return n < 5 ? (5, -1) : (5 + 2 * (int)(Be32(buf, 1) >> 18), 0);
            case FPGA_FR_CONFIG:                // [14, ctrl, 35 words BE]
                return (2 + 35 * 4, -1);
            case FPGA_TX_FRAME_DATA_DEFINITION: // [15, ctrl, word0, trigger words, payload of word0 bits 16-23 bytes]
            {
                if (n < 6) return (6, -1);
                uint w = Be32(buf, 2);
                int words = (w >> 28) switch { 4 => 3, 5 or 6 => 2, _ => 1 };
                return (2 + 4 * words + (int)((w >> 16) & 0xFF), -1);
            }
            case FPGA_TX_FRAME_DATA_UPDATE:     // [16, interface, word = id | size<<11, payload of size bytes]
                return n < 6 ? (6, -1) : (6 + (int)(Be32(buf, 2) >> 11), -1);
            case FPGA_COLDSTART: case FPGA_JOIN: case FPGA_HALT:
                return (2, -1);                 // [cmd, ctrl]
            case SEND_FPGA_DESIGN_START:        // [24, file length 4 BE, packet count 2 BE]
                return (7, -1);
            case SEND_FPGA_DESIGN_DATA:         // [26, packet number 2 BE, up to 256 data bytes]
                return n < 3 ? (3, -1) : (3 + MaxDesignPacket, 200);
            default:                            // unknown (and 20, 22, 23, which the host never builds)
                return (n, 0);
        }
    }

    sealed class Session
    {
        readonly Socket socket;
        readonly NetworkStream stream;
        List<uint> slotWords = new List<uint>();    // words of the last MCU slot package (4)
        bool mcuActive;
        byte cycle;
        bool uploading;
        long uploadLength, uploadReceived;
        int uploadPackets, nextPacket;

        public Session(Socket socket, NetworkStream stream) { this.socket = socket; this.stream = stream; }

        public void Run()
        {
            var buf = new List<byte>();
            var chunk = new byte[8192];
            while (true)
            {
                int read = stream.Read(chunk, 0, chunk.Length);
                if (read == 0) return;
                buf.AddRange(chunk.Take(read));
                while (buf.Count > 0)
                {
                    var (len, wait) = Frame(buf);
                    if (len > buf.Count)
                    {
                        if (wait < 0) break;    // exact length: read the rest first
                        if (wait > 0 && socket.Poll(wait * 1000, SelectMode.SelectRead) && socket.Available > 0) break;
                        len = buf.Count;
                    }
                    byte[] msg = buf.GetRange(0, len).ToArray();
                    buf.RemoveRange(0, len);
                    Handle(msg);
                }
            }
        }

        void Reply(device_2_host_commands command, params byte[] payload)
        {
            byte[] message = new byte[1 + payload.Length];
            message[0] = (byte)command;
            payload.CopyTo(message, 1);
            stream.Write(message, 0, message.Length);
            WriteLine("TX " + Hex(message));
        }

        void Handle(byte[] m)
        {
            WriteLine("RX " + Hex(m));
            switch (m[0])
            {
                case CONFIG_READOUT_REQUEST:
                    Reply(device_2_host_commands.NUMBER_OF_FPGAS_IN_SYSTEM, (byte)fpgaCount);
                    break;
                case SUPPORTED_COMMANDS_AND_VERSION_REQUEST:
                {
                    // [major 1, minor 0, count, ids]: every command 1..26, 20 included.
                    var payload = new List<byte> { 1, 0, 26 };
                    for (byte id = 1; id <= 26; id++) payload.Add(id);
                    Reply(device_2_host_commands.SUPPORTED_COMMANDS, payload.ToArray());
                    break;
                }
                case MCU_FR_CONFIG:
                    mcuActive = false;
                    Reply(device_2_host_commands.HOST_SENT_DEVICE_CONFIGURATION_PACKAGE, 0);
                    break;
                case MCU_SLOT_DEFINITION:
                    slotWords = new List<uint>();
                    for (int i = 1; i + 4 <= m.Length; i += 4) slotWords.Add(Be32(m, i));
                    Reply(device_2_host_commands.HOST_REQUESTS_DEVICE_SLOT_DEFINITIONS, 0);
                    break;
                case MCU_TX_DATA_DEFINITION:
                    Reply(device_2_host_commands.CONSTRUCTED_FIRST_FMCU_SLOTS, 0);
                    break;
                case MCU_TX_DATA_DEFINITION_DONE:
                    Reply(device_2_host_commands.ALL_MCU_SLOTS_REPORTED_TO_HOST, 0);
                    break;
                case MCU_COLDSTART:
                case MCU_JOIN:
                    mcuActive = true;
                    Reply(device_2_host_commands.MCU_STARTUP_SUCCESSFUL, 0);
                    break;
                case MCU_HALT:
                case MCU_FREEZE:
                    mcuActive = false;
                    break;
                case MCU_TX_FRAME_DATA_UPDATE:
                    if (mcuActive && m.Length >= 5) Reply(device_2_host_commands.RECORD_STATE_UPDATE, Record(m));
                    break;
                // The FPGA manager (FPGAStatusForm.fpgaDispatcher) reads the controller index in
                // data[0] and the codes 8 (parameters confirmed), 23 (buffer configured) and
                // 18 (start succeeded); ProtocolCommands.cs names these codes after MCU replies.
                case FPGA_FR_CONFIG:
                    Reply(device_2_host_commands.MCU_SENDS_STACK_USAGE, m[1]);
                    break;
                case FPGA_TX_FRAME_DATA_DEFINITION:
                    Reply(device_2_host_commands.FPGA_STATUS_REPORT, m[1]);
                    break;
                case FPGA_COLDSTART:
                case FPGA_JOIN:
                    Reply(device_2_host_commands.MCU_SENDS_ERROR_COUNTERS, m[1]);
                    break;
                case AVAILABLE_TASKS_REQUEST:
                    Reply(device_2_host_commands.MCU_SENDS_TASK_LIST, Encoding.UTF8.GetBytes(TaskList));
                    break;
                case SEND_FPGA_DESIGN_START:
                    uploadLength = Be32(m, 1);
                    uploadPackets = Be16(m, 5);
                    uploadReceived = 0;
                    nextPacket = 1;
                    uploading = true;
                    Reply(device_2_host_commands.FIBEX_SENDING_SUCCESS, 0);   // the host waits for this before the first packet
                    break;
                case SEND_FPGA_DESIGN_DATA:
                {
                    int packet = Be16(m, 1), bytes = m.Length - 3;
                    bool ok = uploading && packet == nextPacket && packet <= uploadPackets
                              && uploadReceived + bytes <= uploadLength
                              && (packet < uploadPackets || uploadReceived + bytes == uploadLength);
                    if (ok)
                    {
                        uploadReceived += bytes;
                        nextPacket++;
                        if (packet == uploadPackets) { designUploaded = true; uploading = false; }
                    }
                    else uploading = false;     // the host gives up on a failure; a new start is needed
                    Reply(ok ? device_2_host_commands.FIBEX_SENDING_SUCCESS : device_2_host_commands.FIBEX_SENDING_FAIL, 0);
                    break;
                }
                case LOAD_FPGA_DESIGN_FROM_FLASH:
                    Reply(designUploaded ? device_2_host_commands.FIBEX_SENDING_SUCCESS : device_2_host_commands.FIBEX_SENDING_FAIL, 0);
                    break;
                default:                        // 7, 8, 16, 19 and anything unknown: no reply
                    break;
            }
        }

        /// <summary>
        /// RECORD_STATE_UPDATE payload for a frame data update [9, word, payload]:
        /// [status, slot id bits 0-7, slot id bits 8-10 | channel (0x20 A, 0x10 B), cycle, payload].
        /// The slot id is word bits 0-10; the channel is not in the word or in the transmit
        /// definitions (5), so it comes from the slot package (4): the word for that slot id,
        /// bits 18-19 (1 = A, 2 = B, 3 = both), preferring words marked as MCU slots (bit 27).
        /// A slot missing from the package is reported on both channels.
        /// </summary>
        byte[] Record(byte[] m)
        {
            int slotId = (int)(Be32(m, 1) & 0x7FF);
            uint? slot = slotWords.Skip(1).Where(w => (w & 0x7FF) == slotId)
                                  .OrderByDescending(w => (w >> 27) & 1).Select(w => (uint?)w).FirstOrDefault();
            uint selector = slot.HasValue ? (slot.Value >> 18) & 3 : 3;
            byte channel = (byte)(((selector & 1) != 0 ? 0x20 : 0) | ((selector & 2) != 0 ? 0x10 : 0));
            var record = new List<byte> { 0, (byte)slotId, (byte)(((slotId >> 8) & 0x07) | channel), cycle };
            cycle = (byte)((cycle + 1) % 64);
            record.AddRange(m.Skip(5));
            return record.ToArray();
        }
    }
}
