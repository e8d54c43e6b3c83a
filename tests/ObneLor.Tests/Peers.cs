/*
 * Runs a scripted loopback server on a port the OS picks. The constructor starts listening, and a
 * background thread accepts one client at a time. For each client it sends the greeting, records
 * every received line in Lines and writes back what the reply function returns. A 354 answer
 * switches to collecting message lines up to a lone dot into Mails, then answers 250 queued. Smtp
 * and Pop supply the scripts. Dispose stops the listener, after which the blocked accept throws
 * and the swallowed exception ends the thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ObneLor.Tests
{
  // A loopback SMTP or POP3 server for one test: it answers each line from a script and notes what it was sent.
  internal class Peer : IDisposable
  {
    /// <summary>
    /// Port 0 lets the OS choose a free port, which tests read back through Port.
    /// </summary>
    private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    private readonly Func<string, string> reply;
    public readonly List<string> Lines = new List<string>();
    public readonly List<string> Mails = new List<string>();

    private Peer(string greeting, Func<string, string> reply)
    {
      this.reply = reply;
      listener.Start();
      // A background thread does not keep the test process alive while it blocks in
      // AcceptTcpClient.
      Thread thread = new Thread(() => serve(greeting));
      thread.IsBackground = true;
      thread.Start();
    }

    public string Port
    {
      get { return ((IPEndPoint) listener.LocalEndpoint).Port.ToString(); }
    }

    // SMTP; with auth it offers AUTH LOGIN and PLAIN and takes any credentials.
    public static Peer Smtp(bool auth)
    {
      // Counts the AUTH LOGIN credential lines still expected. It lives in the closure, so it is
      // shared by every connection to this peer.
      int login = 0;
      return new Peer("220 peer ESMTP", line =>
      {
        string cmd = line.ToUpperInvariant();
        // While credentials are pending, each line is taken as one. After a bare AUTH LOGIN sets
        // 2, the first line gets 334 again and the second gets 235.
        if (login > 0)
          return --login > 0 ? "334 UGFzc3dvcmQ6" : "235 ok";
        if (cmd.StartsWith("EHLO"))
          return auth ? "250-peer\r\n250 AUTH LOGIN PLAIN" : "250 peer";
        if (cmd.StartsWith("AUTH LOGIN"))
        {
          // AUTH LOGIN with an argument already carries the username, so only one more line is
          // awaited.
          login = cmd == "AUTH LOGIN" ? 2 : 1;
          return login == 2 ? "334 VXNlcm5hbWU6" : "334 UGFzc3dvcmQ6";
        }
        if (cmd.StartsWith("AUTH PLAIN"))
          return "235 ok";
        if (cmd.StartsWith("DATA"))
          return "354 go";
        return cmd.StartsWith("QUIT") ? "221 bye" : "250 ok";
      });
    }

    // POP3 that knows one user.
    public static Peer Pop(string user, string password)
    {
      return new Peer("+OK peer", line =>
      {
        // Lines must match exactly and case-sensitively; anything else, such as a wrong password,
        // gets -ERR.
        if (line == "USER " + user || line == "PASS " + password || line == "QUIT")
          return "+OK";
        return "-ERR";
      });
    }

    private void serve(string greeting)
    {
      try
      {
        while (true)
        {
          using (TcpClient client = listener.AcceptTcpClient())
          {
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
            // Both protocols end lines with CRLF, and AutoFlush sends each reply before the next
            // read blocks.
            writer.NewLine = "\r\n";
            writer.AutoFlush = true;
            writer.WriteLine(greeting);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
              lock (Lines)
                Lines.Add(line);
              string answer = reply(line);
              writer.WriteLine(answer);
              if (answer.StartsWith("354"))
              {
                StringBuilder mail = new StringBuilder();
                while ((line = reader.ReadLine()) != null && line != ".")
                  mail.Append(line).Append("\r\n");
                lock (Mails)
                  Mails.Add(mail.ToString());
                writer.WriteLine("250 queued");
              }
              // Ends only this connection, after QUIT, a 221 answer or end of stream; the outer
              // loop then waits for the next client.
              if (line == null || answer.StartsWith("221") || line == "QUIT")
                break;
            }
          }
        }
      }
      catch (Exception)
      {
      }
    }

    public void Dispose()
    {
      listener.Stop();
    }
  }
}
