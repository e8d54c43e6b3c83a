/*
 * Provides the helpers the mail windows share: binary save and load of state objects, per-user
 * encryption of files into a side file, a rounded-up size label for the attachment list, and SMTP
 * and POP3 reachability probes. EncryptFile and DecryptFile both write filePath + ".wk" and leave
 * the source file as it is, so callers read that side file afterwards. The two probes share talk,
 * which opens one TCP connection, checks the prefix of each reply line and sends QUIT before
 * closing.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ObneLor
{
  public static class Tool
  {
    /// <summary>
    /// Milliseconds; this bounds the connect wait and each socket read and write in talk.
    /// </summary>
    private const int TIMEOUT = 5000;
    /// <summary>
    /// Fixed salt for the key derivation in createAes; changing it changes the derived key and IV
    /// for every key.
    /// </summary>
    private static readonly byte[] SALT = Encoding.ASCII.GetBytes("ObneLorPoiSys");

    public static void SaveToBinaryFile(object obj, string path)
    {
      // FileMode.Create replaces any existing file at path.
      using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
        new BinaryFormatter().Serialize(fileStream, obj);
    }

    public static object LoadFromBinaryFile(string path)
    {
      // A missing file, an unreadable file or data that does not deserialize all return null, so
      // callers must check for null.
      try
      {
        using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
          return new BinaryFormatter().Deserialize(fileStream);
      }
      catch (Exception)
      {
        return null;
      }
    }

    //ログオンユーザーの鍵と key で暗号化して filePath + ".wk" に書き出す
    public static void EncryptFile(string filePath, string key)
    {
      byte[] data = File.ReadAllBytes(filePath);
      // Uses DPAPI in CurrentUser scope with the UTF-8 bytes of key as extra entropy, so the
      // output opens only under the same user and with the same key.
      File.WriteAllBytes(filePath + ".wk", ProtectedData.Protect(data, Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser));
    }

    //復号化して filePath + ".wk" に書き出す（復号できなければ書き出さない）
    //以前の版が key だけで暗号化したファイルも読む
    public static void DecryptFile(string filePath, string key)
    {
      // Deleting the old side file first means that after a failure no .wk file exists, rather
      // than a stale one.
      File.Delete(filePath + ".wk");
      try
      {
        byte[] data = File.ReadAllBytes(filePath);
        try
        {
          // DPAPI is tried first; a CryptographicException (wrong user, wrong key or data not made
          // by DPAPI) falls through to the AES path.
          data = ProtectedData.Unprotect(data, Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser);
        }
        catch (CryptographicException)
        {
          // The AES key comes from key alone; bad padding here throws, and the outer catch
          // swallows it so nothing is written.
          using (SymmetricAlgorithm aes = Tool.createAes(key))
            data = aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
        }
        File.WriteAllBytes(filePath + ".wk", data);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Derives a 32-byte key and then a 16-byte IV from one PBKDF2 stream (1000 iterations, SALT);
    /// the order of the two GetBytes calls fixes which bytes go where, and the caller owns and
    /// disposes the result.
    /// </summary>
    private static SymmetricAlgorithm createAes(string key)
    {
      SymmetricAlgorithm aes = Aes.Create();
      using (Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(key, Tool.SALT, 1000))
      {
        aes.Key = rfc2898DeriveBytes.GetBytes(32);
        aes.IV = rfc2898DeriveBytes.GetBytes(16);
      }
      return aes;
    }

    //添付ファイルの合計サイズ
    public static string displayFileSizelstTemp(ListBox lst)
    {
      // An empty list gives an empty label rather than 0KB, and paths that no longer exist add
      // nothing.
      if (lst.Items.Count == 0)
        return "";
      long size = 0;
      for (int index = 0; index < lst.Items.Count; ++index)
      {
        if (File.Exists(lst.Items[index].ToString()))
          size += new FileInfo(lst.Items[index].ToString()).Length;
      }
      // Rounds up to whole kilobytes with digit grouping: 1500 + 1000 bytes is 2500, and (2500 +
      // 1023) / 1024 = 3 gives 3KB; a single byte gives 1KB.
      return string.Format("{0:#,0}KB", (size + 1023L) / 1024L);
    }

    //SMTPサーバーが 220 で応答するか
    public static bool checkConnectSMTP(string server, string port)
    {
      // Only the greeting is checked; no commands are sent before QUIT.
      return Tool.talk(server, port, "220", new string[0]);
    }

    //POP3サーバーにログインできるか
    public static bool checkConnectPOP(string server, string port, string user, string password)
    {
      // USER and PASS must each answer +OK after the greeting, so a rejected password returns
      // false.
      return Tool.talk(server, port, "+OK", new string[2]
      {
        "USER " + user,
        "PASS " + password
      });
    }

    //接続して挨拶と各コマンドの応答が ok で始まれば true（最後に QUIT）
    private static bool talk(string server, string port, string ok, string[] commands)
    {
      // A port that is not a number fails at once, without touching the network.
      int portNo;
      if (!int.TryParse(port, out portNo))
        return false;
      try
      {
        using (TcpClient tcpClient = new TcpClient())
        {
          // BeginConnect with a bounded wait caps the connect at TIMEOUT; EndConnect then rethrows
          // a refused connection, and the catch turns that into false.
          IAsyncResult asyncResult = tcpClient.BeginConnect(server, portNo, null, null);
          if (!asyncResult.AsyncWaitHandle.WaitOne(Tool.TIMEOUT))
            return false;
          tcpClient.EndConnect(asyncResult);
          tcpClient.ReceiveTimeout = Tool.TIMEOUT;
          tcpClient.SendTimeout = Tool.TIMEOUT;
          NetworkStream stream = tcpClient.GetStream();
          StreamReader streamReader = new StreamReader(stream, Encoding.ASCII);
          StreamWriter streamWriter = new StreamWriter(stream, Encoding.ASCII);
          // Both protocols use CRLF line ends, and AutoFlush pushes each command out before the
          // matching ReadLine blocks.
          streamWriter.NewLine = "\r\n";
          streamWriter.AutoFlush = true;
          string line = streamReader.ReadLine();
          // A closed connection reads as null and counts as failure; once a reply lacks the
          // prefix, no further commands are sent.
          bool flag = line != null && line.StartsWith(ok);
          for (int index = 0; flag && index < commands.Length; ++index)
          {
            streamWriter.WriteLine(commands[index]);
            line = streamReader.ReadLine();
            flag = line != null && line.StartsWith(ok);
          }
          // QUIT is sent whatever the outcome, its reply is not read, and disposing the client
          // closes the connection.
          streamWriter.WriteLine("QUIT");
          return flag;
        }
      }
      catch (Exception)
      {
        return false;
      }
    }
  }
}
