/*
 * Hosts a single-instance named pipe that one local client connects to, reads message-mode
 * requests and hands each completed request, split on spaces, to RestFacade, then writes back the
 * resulting ReturnCode as ASCII digits followed by a NUL. Run creates the pipe and waits for the
 * client. It then either answers the first request with the preset NoRZConnection code without
 * parsing it, or enters the read-execute-reply cycle. ReadFromClient loops over reads and replies,
 * so one connection serves requests back to back until the client sends /Exit or Close or a
 * read returns zero bytes. Every blocking pipe call is bounded by Program.Timeout, and any failure
 * sets ReturnCode and unwinds to Run, whose finally disposes the pipe.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using Torderel.Framework.Diagnostics;

namespace Torderel.Pws.Lug.DalvaTor
{
    internal class PipeServer
    {
        /// <summary>
        /// Serves as both the pipe's in/out buffer size and the chunk size of each read, so a
        /// request longer than 1024 bytes arrives over several reads that ReadFromClient joins.
        /// </summary>
        private static readonly int _bufferSize = 1024;
        /// <summary>
        /// Suffix of the pipe name, so a client can connect only if it knows this value; Program
        /// passes its first command-line argument or a fresh Guid.
        /// </summary>
        private readonly string _pipeNameSuffix;
        /// <summary>
        /// Created in CreateNamedPipe and disposed either in Run's finally or in ShutDown; both
        /// paths check for null because creation can fail before it is assigned.
        /// </summary>
        private NamedPipeServerStream _pipeServer;

        public PipeServer(string pipeNameSuffix)
        {
            _pipeNameSuffix = pipeNameSuffix;
        }

        public RestApiFacade RestFacade { get; set; }

        /// <summary>
        /// Program may preset this to NoRZConnection before Run, which switches Run to the
        /// no-service reply. Run also returns it as the process result.
        /// </summary>
        public ReturnCode ReturnCode { get; set; }

        /// <summary>
        /// Returns only after the whole connection has ended, by exit, disconnect or exception,
        /// with ReturnCode holding the last request's code or the failure code set below.
        /// </summary>
        internal ReturnCode Run()
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                try
                {
                    CreateNamedPipe();
                    WaitForClientConnection();
                    // NoRZConnection is only ever set from outside before Run, never by the
                    // request cycle itself.
                    if (ReturnCode == ReturnCode.NoRZConnection)
                    {
                        Console.WriteLine("Keine RZ Verbindung...");
                        ReadFromClientAndImmediatelySendReturnCode();
                    }
                    else
                    {
                        ReadFromClient(new PipeMessage());
                    }
                }
                catch (TimeoutException e)
                {
                    // The inner methods rewrite the code to ProcessFailed in their own catch
                    // blocks while rethrowing, so this is where a timeout gets ProcessTimeout
                    // back.
                    ReturnCode = ReturnCode.ProcessTimeout;
                    Console.WriteLine("Timeoutexception: {0}", e.Message);
                    Tracer.ErrorException(TraceCategories.Error, e);
                }
                catch (Exception e)
                {
                    ReturnCode = ReturnCode.ProcessFailed;
                    Console.WriteLine("Exception: {0}", e.Message);
                    Tracer.ErrorException(TraceCategories.Error, e);
                }
                finally
                {
                    // Null when CreateNamedPipe threw before the constructor returned, for example
                    // when the current user has no SID.
                    if (_pipeServer != null)
                    {
                        _pipeServer.Close();
                        _pipeServer.Dispose();
                        Console.WriteLine("Disposed...");
                    }
                }
            }

            return ReturnCode;
        }

        /// <summary>
        /// Lets Program tear the pipe down after a setup failure; Disconnect is called only when a
        /// client is actually attached.
        /// </summary>
        public void ShutDown()
        {
            if (_pipeServer == null)
            {
                return;
            }

            if (_pipeServer.IsConnected)
            {
                _pipeServer.Disconnect();
            }

            _pipeServer.Close();
            _pipeServer.Dispose();
        }

        private void CreateNamedPipe()
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                var pipeName = @"pws//lug//dco//" + _pipeNameSuffix;
                // The ACL grants read/write to the current user's SID alone and makes it owner, so
                // other accounts cannot open the pipe; a null SID aborts with
                // InvalidOperationException before any pipe exists.
                var sid = WindowsIdentity.GetCurrent().User;
                var ps = new PipeSecurity();
                var pr = new PipeAccessRule(
                    sid ?? throw new InvalidOperationException(),
                    PipeAccessRights.ReadWrite,
                    AccessControlType.Allow);
                ps.AddAccessRule(pr);
                ps.SetOwner(sid);
                // One server instance allows a single client at a time, and Message mode keeps
                // each client write as one message so IsMessageComplete can tell where a request
                // ends.
                _pipeServer = new NamedPipeServerStream(pipeName,
                    PipeDirection.InOut,
                    1,
                    PipeTransmissionMode.Message,
                    PipeOptions.None,
                    _bufferSize,
                    _bufferSize,
                    ps,
                    HandleInheritability.None);
            }
        }

        private void WaitForClientConnection()
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                try
                {
                    Console.WriteLine("Warte auf Verbindung des Clients...");
                    // WaitForConnection has no timeout of its own, so it runs on a worker task and
                    // Wait bounds it by Program.Timeout milliseconds; on timeout the worker task
                    // is left behind and the exception ends Run.
                    if (!Task.Run(() => { _pipeServer.WaitForConnection(); }).Wait(Program.Timeout))
                    {
                        ReturnCode = ReturnCode.ProcessTimeout;
                        throw new TimeoutException(
                            "Verbindungsabbruch da sich kein Client innerhalb des Zeitlimits am Server angemeldet hat.");
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception: {0}", e.Message);
                    ReturnCode = ReturnCode.ProcessFailed;
                    throw;
                }
            }
        }

        private void ReadFromClientAndImmediatelySendReturnCode()
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                try
                {
                    Console.WriteLine("Warte auf Nachricht des Clients...");
                    // The bytes read are discarded; only the arrival of a message matters, because
                    // the reply is the preset code whatever was asked.
                    if (!Task.Run(() => _pipeServer.Read(new byte[_bufferSize], 0, _bufferSize)).Wait(Program.Timeout))
                    {
                        ReturnCode = ReturnCode.ProcessTimeout;
                        throw new TimeoutException(
                            "Verbindungsabbruch da das Zeitlimit zum Nachrichten lesen überschritten wurde.");
                    }

                    // Send the reply to the client.
                    var reply = Encoding.ASCII.GetBytes((int) ReturnCode + "\0");
                    // The code's numeric value is sent in the same digits-plus-NUL format as
                    // ReadFromClient. ReadFromClient then goes on to read the next request through
                    // the normal cycle.
                    WriteToClient(reply);
                    ReadFromClient(new PipeMessage());
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception: {0}", e.InnerException);
                    ReturnCode = ReturnCode.ProcessFailed;
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads chunks of at most _bufferSize bytes into pipeMessage. While the pipe reports the
        /// message incomplete, it reads again into the same pipeMessage so the chunks accumulate
        /// in its StringBuilder. Example: a 2500-byte request arrives as reads of 1024, 1024 and
        /// 452 bytes, and only the third read triggers the service call.
        /// </summary>
        private void ReadFromClient(PipeMessage pipeMessage)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                try
                {
                    while (_pipeServer.IsConnected)
                    {
                        Console.WriteLine("Warte auf Nachricht des Clients...");
                        var readMessage = Task.Run(() => _pipeServer.Read(pipeMessage.Buffer, 0, _bufferSize));
                        if (!readMessage.Wait(Program.Timeout))
                        {
                            ReturnCode = ReturnCode.ProcessTimeout;
                            throw new TimeoutException(
                                "Verbindungsabbruch da das Zeitlimit zum Nachrichten lesen überschritten wurde.");
                        }

                        var value = readMessage.Result;
                        // A zero-byte read means the client closed its end, so the server disconnects
                        // without replying and the loop ends.
                        if (value > 0)
                        {
                            var chars = Encoding.ASCII.GetString(pipeMessage.Buffer, 0, value);
                            // Trailing NULs are removed so a NUL-terminated request compares and
                            // splits as plain text.
                            var data = chars.TrimEnd('\0');
                            // The exit words are matched against this chunk alone, before it is
                            // appended, so they end the connection only when sent as a message of
                            // their own.
                            if (data.Equals("/Exit") || data.Equals("Close"))
                            {
                                Console.WriteLine("Client hat /Exit geschickt und beendet Verbindung.");
                                Stop();
                            }
                            else
                            {
                                pipeMessage.StringBuilder.Append(data);

                                if (!_pipeServer.IsMessageComplete)
                                {
                                    Console.WriteLine("Nachricht des Clients empfangen. Noch nicht komplett, weiter gehts.");
                                }
                                else
                                {
                                    Console.WriteLine(
                                        "Nachricht des Clients fertig empfangen. Sende an RZ.");
                                    // Each space-separated token is one -key:value argument for the
                                    // facade, for example -request:GetMeta.
                                    var arguments = pipeMessage.StringBuilder.ToString().Split(' ');
                                    ReturnCode = RestApiCall(arguments);
                                    // Example: a code with value 3 is sent as the two bytes '3' and 0.
                                    var reply = Encoding.ASCII.GetBytes((int) ReturnCode + "\0");
                                    WriteToClient(reply);
                                    pipeMessage = new PipeMessage();
                                }
                            }
                        }
                        else
                        {
                            Stop();
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception: {0}", e.Message);
                    ReturnCode = ReturnCode.ProcessFailed;
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends one reply within Program.Timeout; the calling read loop then reads the next
        /// request, so the call stack does not grow while the client stays connected until it
        /// exits or disconnects.
        /// </summary>
        private void WriteToClient(byte[] reply)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                try
                {
                    Console.WriteLine("Nachricht an den Client senden...");
                    if (!Task.Run(() => { _pipeServer.Write(reply, 0, reply.Length); }).Wait(Program.Timeout))
                    {
                        ReturnCode = ReturnCode.ProcessTimeout;
                        throw new TimeoutException(
                            "Verbindungsabbruch da das Zeitlimit zum Nachrichten schreiben überschritten wurde.");
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception: {0}", e.Message);
                    ReturnCode = ReturnCode.ProcessFailed;
                    throw;
                }
            }
        }

        /// <summary>
        /// Flush pushes out any pending reply before Disconnect drops the client; the read loop
        /// of ReadFromClient then ends, because the pipe is no longer connected.
        /// </summary>
        private void Stop()
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                try
                {
                    Console.WriteLine("Beende Server...");
                    _pipeServer.Flush();
                    _pipeServer.Disconnect();
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception: {0}", e.Message);
                    ReturnCode = ReturnCode.ProcessFailed;
                    throw;
                }
            }
        }

        private ReturnCode RestApiCall(string[] args)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                return RestFacade.ExecuteRequest(args);
            }
        }

        /// <summary>
        /// Holds the state of a single request: the buffer is reused for every chunk and the
        /// StringBuilder joins them. A new instance starts each request so text never carries over.
        /// </summary>
        private class PipeMessage
        {
            public readonly byte[] Buffer;
            public readonly StringBuilder StringBuilder;

            public PipeMessage()
            {
                Buffer = new byte[_bufferSize];
                StringBuilder = new StringBuilder();
            }
        }
    }
}
