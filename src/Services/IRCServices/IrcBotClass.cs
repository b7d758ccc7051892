/*
 * Opens one TLS connection to an IRC server and runs a fixed sign-in script over it. The script
 * sends PASS and NICK, answers the server's first PING, sends USER, sends JOIN three times, pings
 * the server and posts a joined message to the channel. It all runs synchronously inside
 * fIrcBotStart, with fixed 1200 ms sleeps between some steps and one line read after most writes.
 * The public stream, writer and reader fields stay open afterwards, so other code can keep talking
 * on the same connection, and the integer running flag reports whether the whole script finished.
 * Dispose closes the stream, writer and reader once.
 */
using DorraFen.Core.Data;
using DorraFen.Core.ConfigurationModels;
using Newtonsoft.Json;
using AutoMapper;
using Serilog;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net.Sockets;
using System.IO;

namespace DorraFen.Core.Services.IRCServices
{
    public class IrcBotClass : IDisposable
    {
        /// <summary>
        /// Running state kept as an int: 1 only after every step of fIrcBotStart has completed, 0
        /// otherwise.
        /// </summary>
        private int _IrcBotRunning = 0;
        private bool _disposed = false;
        public StreamWriter _IrcBotStreamWriter = default!;
        public StreamReader _IrcBotStreamReader = default!;
        public SslStream _sslStream = default!;
        /// <summary>
        /// Retry count passed in by the caller; here it is used only in log messages.
        /// </summary>
        private readonly int _CurrentRetryCount = 0;
        public string _server = default!;
        private int _port = default!;
        private string _user = default!;
        public string _nickname = default!;
        public string _channel = default!;
        public IrcBotClass(string server, int port, string user, string nick, string channel, int RetryCount)
        {
            _server = server;
            _port = port;
            _user = user;
            _nickname = nick;
            _channel = channel;
            _CurrentRetryCount = RetryCount;
        }
        /// <summary>
        /// Returns the running flag as 0 or 1 rather than as a bool.
        /// </summary>
        public int fIsBotRunning()
        {
            return _IrcBotRunning;
        }
        /// <summary>
        /// Clears the running flag without touching the connection, and always returns 1.
        /// </summary>
        public int fSetBotNotRunning()
        {
            _IrcBotRunning = 0;
            return 1;
        }
        /// <summary>
        /// Certificate callback for the SslStream: the server certificate is accepted only when the
        /// platform reported no policy errors, so a host name mismatch or an untrusted chain fails
        /// the handshake.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate? certificate, X509Chain? chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Runs the whole connect-and-join sequence on the calling thread and blocks it for at
        /// least about 4.8 seconds of sleeps: 1200 ms before the handshake plus three 1200 ms waits
        /// before JOIN. It never throws, because any exception clears the running flag and is
        /// logged. Early returns on a stream that cannot read or write, or on a missing PING, also
        /// leave the flag at 0.
        /// </summary>
        public void fIrcBotStart()
        {
            Log.Information("IrcBotClass fIrcBotStart111 START _nickname: " + _nickname + "   _CurrentRetryCount: " + _CurrentRetryCount.ToString());
            TcpClient sslSocket;
            string inputLine = "";

            try
            {
                // The flag is cleared first, so a caller polling fIsBotRunning during a restart
                // sees 0 until the sequence completes.
                _IrcBotRunning = 0;
    
                string sSendString = "";

                sslSocket = new TcpClient(_server, _port);
                _sslStream = new SslStream(sslSocket.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);

                // 1. Attempt TLS 1.2 encrypted connection

                SslClientAuthenticationOptions sslClientAuthenticationOptions = new SslClientAuthenticationOptions
                {
                    TargetHost = _server,
                    EnabledSslProtocols = System.Security.Authentication.SslProtocols.Tls12,
                    CertificateRevocationCheckMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck
                };
                _sslStream = new SslStream(sslSocket.GetStream(), false,
                                               new RemoteCertificateValidationCallback(ValidateServerCertificate),
                                               null);

                sslSocket.GetStream().Flush();
                _sslStream.Flush();

                // Wait a bit before sending authentication to ensure the socket is ready
                System.Threading.Thread.Sleep(1200); // 1200 ms delay

                try
                {
                    // The handshake is limited to TLS 1.2 with revocation checking turned off, and
                    // the certificate is matched against the server name given as TargetHost.
                    _sslStream.AuthenticateAsClient(sslClientAuthenticationOptions);
                }
                catch (Exception ee)
                {
                    // A failed handshake is only logged here; the IsAuthenticated check below then
                    // skips every IRC step, so the method returns with the flag still at 0.
                    Log.Error("ERROR IrcBotClass SSL/TLS Authentication failed. Ignoring and proceeding _nickname: " + _nickname + "  Exception: " + ee.Message);
                    System.Threading.Thread.Sleep(1200); // 1200 ms delay
                }

                Log.Information("IrcBotClass fIrcBotStart333 GoodConx StartUserPass _nickname: " + _nickname + "  _sslStream.IsAuthenticated: " + _sslStream.IsAuthenticated.ToString() + "  _CurrentRetryCount: " + _CurrentRetryCount.ToString());

                if (_sslStream.IsAuthenticated)
                {
                    // 2. Prepare to send IRC details

                    _IrcBotStreamWriter = new StreamWriter(_sslStream) { AutoFlush = true };
                    // The writer flushes after every line, and the reader and writer share the one
                    // SslStream, so reads and writes interleave in exactly the order written
                    // below.
                    _IrcBotStreamReader = new StreamReader(_sslStream);

                    // 3. Send IRC Password and Nickname

                    if (_sslStream.CanWrite == true)
                    {
                        // IRC registration order requires PASS to go before NICK and USER.
                        _IrcBotStreamWriter.WriteLine("PASS YOUR_IRC_PASSWORD");
                        _IrcBotStreamWriter.Flush();

                        _IrcBotStreamWriter.WriteLine("NICK " + _nickname);
                        _IrcBotStreamWriter.Flush();
                    }
                    else
                    {
                        Log.Error("ERROR IrcBotClass fIrcBotStart333e _iIrcBotSslStream CanWrite=FALSE PASS/NICK! _nickname: " + _nickname + "   inputLine: " + inputLine);
                        return;
                    }


                    // 4. Get Pong back after Pass and Nickname

                    if (_sslStream.CanRead == true)
                    {
                        // Lines before the server's PING, such as notices, are skipped. Null or
                        // empty means the server sent nothing usable, and sign-in stops.
                        inputLine = _IrcBotStreamReader.ReadLine();
                        while (!string.IsNullOrEmpty(inputLine) && !inputLine.StartsWith("PING"))
                            inputLine = _IrcBotStreamReader.ReadLine();
                        if (string.IsNullOrEmpty(inputLine))
                        {
                            Log.Error("ERROR IrcBotClass fIrcBotStart444b RETURN Received NULL inputLine! from PASS");
                            return;
                        }
                    }
                    else
                    {
                        Log.Error("ERROR IrcBotClass fIrcBotStart444c _iIrcBotSslStream CanRead=FALSE RETURN Cant get PONG! _nickname: " + _nickname + "   inputLine: " + inputLine);
                        return;
                    }

                    // 5. Send Pong and User

                    if (_sslStream.CanWrite == true)
                    {
                        // Splitting on ':' takes the text after the first colon as the PING token,
                        // so "PING :abc123" gives "PONG abc123". A PING with no colon, or with
                        // nothing after it, sends neither PONG nor USER, but the method carries
                        // on.
                        string[] parts2 = inputLine.Split(':');
                        if (parts2.Length > 1 && parts2[1].Length > 0)
                        {
                            //  USER <your-username> * * :<your-real-name>
                            _IrcBotStreamWriter.WriteLine("PONG " + parts2[1]);
                            _IrcBotStreamWriter.Flush();

                            // USER uses the nickname as the user name, with the fixed real name
                            // after the colon.
                            _IrcBotStreamWriter.WriteLine("USER " + _nickname + " * * :test-user" + "\r\n");
                            _IrcBotStreamWriter.Flush();
                        }
                    }

                    // 6. Get reply back after Pong and User

                    if (_sslStream.CanRead == true)
                    {
                        // Only one reply line is read here; an empty one is logged but does not
                        // stop the sequence.
                        inputLine = _IrcBotStreamReader.ReadLine();
                        if (string.IsNullOrEmpty(inputLine))
                            Log.Error("ERROR IrcBotClass fIrcBotStart: Received NULL inputLine PONG USER");
                    }

                    // 7. Send Join Channel

                    for (int i = 0; i < 3; i++) //just send it a few times
                    {
                        // Each of the three rounds waits 1200 ms, sends JOIN and consumes one
                        // line. Up to three server lines are therefore read whether or not they
                        // relate to the join; an empty line is logged and the loop goes on.
                        System.Threading.Thread.Sleep(1200); // 1200 ms delay
                        if (_sslStream.CanWrite == true)
                        {
                            _IrcBotStreamWriter.WriteLine("JOIN " + _channel);
                            _IrcBotStreamWriter.Flush();
                        }
                        if (_sslStream.CanRead == true)
                        {
                            inputLine = _IrcBotStreamReader.ReadLine();
                            if (string.IsNullOrEmpty(inputLine))
                            {
                                Log.Error("ERROR IrcBotClass fIrcBotStart: Received NULL inputLine JOIN _nickname: " + _nickname + "    _channel: " + _channel);
                            }
                        }
                    }

                    // 8. Send PING

                    if (_sslStream.CanWrite == true)
                    {
                        // The reply to this PING is not read here; it is left for whoever next
                        // reads from _IrcBotStreamReader.
                        _IrcBotStreamWriter.WriteLine("PING " + _server);
                        _IrcBotStreamWriter.Flush();
                    }

                    // 9. Send "has joined IRC channel to IRC

                    if (_sslStream.CanWrite == true)
                    {
                        // Announces the bot in the channel: nick "bot1" and channel "#ops" give
                        // "PRIVMSG #ops : bot1 has joined IRC channel #ops ".
                        sSendString = "PRIVMSG " + _channel + " : " + _nickname + " has joined IRC channel " + _channel + " ";
                        _IrcBotStreamWriter.WriteLine(sSendString);
                        _IrcBotStreamWriter.Flush();
                    }

                    Log.Information("IrcBotClass fIrcBotStart999 END! _IrcBotRunning=1 _nickname: " + _nickname + "   _CurrentRetryCount: " + _CurrentRetryCount.ToString());

                    // The flag is set only here, after every write above, so a value of 1 means
                    // the full script ran without an exception.
                    _IrcBotRunning = 1;
                }

            }
            catch (Exception e)
            {
                // Any exception ends up here, including a refused TCP connect or a stream dropped
                // during a read. Streams already created stay in the fields until Dispose.
                _IrcBotRunning = 0;
                Log.Error("ERROR IrcBotClass Exception _nickname: " + _nickname + " e.Message: " + e.Message);
                return;
            }

        }
        /// <summary>
        /// Disposes the stream, writer and reader on the first call; later calls do nothing. The
        /// running flag is left unchanged.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                // Dispose of managed resources
                _sslStream?.Dispose();
                _IrcBotStreamWriter?.Dispose();
                _IrcBotStreamReader?.Dispose();

                _disposed = true;
            }
        }


    }


}
