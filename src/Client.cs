using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FlexrRayAnalyzer
{
    /// <summary>
    /// Owns one TCP connection to the test device. Replies arrive on the receiver thread, and
    /// writes go out on the sender thread.
    /// </summary>
    public sealed class Client : IDisposable
    {

        // Delegate for sever data received.
        public event EventHandler<Command> DataReceived;

        TcpClient _client;
        NetworkStream _stream;
        Receiver _receiver;
        Sender _sender;
        EnteringForm ef;
        

        public void SendData(byte[] data)
        {
            _sender.SendData(data);
        }

        /// <summary>
        /// Connects in the constructor, so this throws if the device cannot be reached. The sender
        /// thread starts here, but the receiver waits for StartReceiver.
        /// </summary>
        public Client(IPAddress ip, int port, EnteringForm eF)
        {
            ef = eF;
            _client = new TcpClient(ip.ToString(), port);
            // Disables Nagle batching so short command packets are written out at once rather than
            // held back.
            _client.NoDelay = true;
            _stream = _client.GetStream();
            _receiver = new Receiver(_stream);
            _sender = new Sender(_stream);
            // Wiring happens before StartReceiver, so no reply can be raised without a subscriber
            // chain in place.
            _receiver.DataReceived += OnDataReceived;
        }

        /// <summary>
        /// Must be called only once, because Thread.Start throws if the thread was already started.
        /// </summary>
        public void StartReceiver()
        {
            _receiver.StartReceiver();
        }

        #region Receiver.    
        /// <summary>
        /// Private class receiver that hear the sever, when date received the event DataReceived is dischard.
        /// </summary>
        sealed class Receiver
        {
            NetworkStream _stream;
            Thread _thread;
            byte[] receiveBuffer = new byte[1024];
            volatile bool stopped;
            internal event EventHandler<Command> DataReceived;
            


            /// <summary>
            /// The thread is created here but not started, so that subscribers can attach first.
            /// </summary>
            internal Receiver(NetworkStream stream)
            {
                _stream = stream;
                _thread = new Thread(Run);
                _thread.IsBackground = true;
            }

            public void StartReceiver()
            {
                _thread.Start();
            }

            /// <summary>
            /// Ends the thread before the connection is closed. A thread that waits in a handler
            /// (e.g. for the UI thread) ends once the handler returns.
            /// </summary>
            internal void Stop()
            {
                stopped = true;
                if (_thread.IsAlive) _thread.Join(1000);
            }

            private void Run()
            {
                while (!stopped)
                {

                    if (_stream.DataAvailable)
                    {
                        // The first byte of each reply is taken as the command code, and the rest
                        // of the read becomes the payload.
                        byte[] commandBuffer = new byte[1];
                        _stream.Read(commandBuffer, 0, commandBuffer.Length);


                        // Reads up to 1024 bytes; while that fills the buffer and more of the
                        // reply is there, the buffer grows and the reply is read on, so that it
                        // stays one event.
                        int numberOfBytesRead = _stream.Read(receiveBuffer, 0, receiveBuffer.Length);
                        while (numberOfBytesRead == receiveBuffer.Length && _stream.DataAvailable)
                        {
                            Array.Resize(ref receiveBuffer, receiveBuffer.Length * 2);
                            numberOfBytesRead += _stream.Read(receiveBuffer, numberOfBytesRead, receiveBuffer.Length - numberOfBytesRead);
                        }
                        Command cmd = new Command(numberOfBytesRead);
                        Array.Copy(receiveBuffer, cmd.data, numberOfBytesRead);
                        cmd.command = commandBuffer[0];

                        // notify event
                        DataReceived(this, cmd);
                    }
                }
            }
        }
        #endregion

        #region Sender
        /// <summary>
        /// Private class used by client to send data to the server,
        /// </summary>
        sealed class Sender
        {
            NetworkStream _stream;
            Thread _thread;
            byte[] transmitBuffer;
            volatile bool newData;
            volatile bool stopped;

            /// <summary>
            /// Only the latest buffer is kept. A second call before the sender thread writes
            /// replaces the first.
            /// </summary>
            internal void SendData(byte[] data)
            {
                transmitBuffer = data;
                newData = true;
            }

            internal Sender(NetworkStream stream)
            {

                newData = false;
                _stream = stream;
                _thread = new Thread(Run);
                _thread.IsBackground = true;
                _thread.Start();
                
            }

            /// <summary>
            /// Ends the thread once a write in progress is done.
            /// </summary>
            internal void Stop()
            {
                stopped = true;
                if (_thread.IsAlive) _thread.Join(1000);
            }

            private void Run()
            {
                while(!stopped)
                {
                    if(newData)
                    {
                        // Cleared before the write, so a send made while the write runs (e.g.
                        // the next message in reply to this one) is not lost.
                        newData = false;
                        _stream.Write(transmitBuffer, 0, transmitBuffer.Length);
                    }
                }
            }
        }
        #endregion

        public void Dispose()
        {
            // The threads end first, so neither of them uses the stream after it is closed.
            _receiver.Stop();
            _sender.Stop();
            _client.Close();
        }
        /// <summary>
        /// Re-raises the event with the Client as sender. Copying the handler first avoids a race
        /// with unsubscription.
        /// </summary>
        void OnDataReceived(object sender, Command e)
        {
            var handler = DataReceived;
            if (null != handler) handler(this, e);
        }
    }
}
