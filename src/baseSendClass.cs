/*
 * Keeps a history of mail recipients, Temp file strings, subjects and bodies in a SendHistoryClass
 * held by baseSendClass. It saves and loads that history as a serialized file passed through
 * Tool's encrypt and decrypt calls with a fixed key. getSendDataClass turns To and CC texts, one
 * address per line, into SendNameClass lists, filling each name from the history and moving each
 * address to the front of it. The update methods for Temp, subjects and bodies keep one counted
 * entry per distinct string and move it to the end of its list. copySendJHClass and
 * diffSendJHClass copy and compare the sender, recipient, subject, body and Temp parts of a
 * SendJHClass. Call readDataFile before using the history if saved data should be restored;
 * saveDataFile writes whatever the update calls have built up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
namespace ObneLor
{
    /// <summary>
    /// Holds the history in sendHisData. Every lookup and update method below reads or changes that
    /// one object, so replacing it in readDataFile changes what they all see.
    /// </summary>
    public class baseSendClass
    {
        /// <summary>
        /// Starts as an empty history. readDataFile replaces it, and it reaches disk only when
        /// saveDataFile is called.
        /// </summary>
        public SendHistoryClass sendHisData;
        public baseSendClass()
        {
            sendHisData = new SendHistoryClass();
        }
        private const string ERROR_MSG = "予期せぬエラーが発生しました。";
        /// <summary>
        /// The same key goes to both Tool.DecryptFile and Tool.EncryptFile, so a file written by
        /// saveDataFile is read back with this value.
        /// </summary>
        private const string ENC_KEY = "EW";
        //Read バイナリファイル読み込みメソッド
        public bool readDataFile(string filePath)
        {
            SendHistoryClass s = new SendHistoryClass();
            // If the file does not exist, s stays a new empty history and the method returns true,
            // so a first run starts with no history.
            if (File.Exists(filePath))
            {
                //ファイルを復号化する
                Tool.DecryptFile(filePath, ENC_KEY);

                //StreamをSendHistoryClassにデシリアライズする
                s = (SendHistoryClass)Tool.LoadFromBinaryFile(filePath + ".wk");
                // The work file is deleted before the null check, so it is removed whether loading
                // produced data or not.
                File.Delete(filePath + ".wk");

                // On a null result sendHisData keeps its previous contents and false is returned.
                if (s == null)
                {
                    return false;
                }
            }
            sendHisData = s;
            return true;
        }

        //Save バイナリファイル保存メソッド
        public void saveDataFile(string filepath)
        {
            // Order matters: the serialized data is written to filepath first. The encrypt call is
            // then expected to leave its output in filepath plus ".wk", which is copied over
            // filepath and then deleted.
            Tool.SaveToBinaryFile(sendHisData, filepath);
            Tool.EncryptFile(filepath, ENC_KEY);
            File.Copy(filepath + ".wk", filepath, true);
            File.Delete(filepath + ".wk");
        }

        public const string COL_SEND_ADDRESS = "アドレス";
        public const string COL_SEND_CC = "CC";
        public const string COL_SEND_NAME = "名前";

        /// <summary>
        /// Builds one send record from two multi-line texts and, as a side effect, updates the
        /// address history for every address. Example: To "a\r\nb" and CC "c" give SendDataTo a, b
        /// and SendDataCc c. CC is processed first, each list runs backwards, and updateSend moves
        /// each address to the front, so the history then starts a, b, c.
        /// </summary>
        public SendDataClass getSendDataClass(string sendToTxt, string sendCcTxt)
        {
            SendDataClass ret = new SendDataClass();

            // Turning CRLF into LF before splitting gives one entry per line for both line-ending
            // styles.
            string[] mail_cc_array = sendCcTxt.Replace("\r\n", "\n").Split('\n');

            // Walking backwards while inserting at index 0 keeps the list in the same order as the
            // text.
            for (int i = mail_cc_array.Length - 1; i >= 0; i--)
            {
                // ASCII spaces and full-width spaces are stripped everywhere in the line, not only
                // at the ends, so " a b " becomes "ab". Lines left empty are skipped, while tabs
                // are kept.
                if (mail_cc_array[i].Replace(" ", "").Replace("　", "") != "")
                {
                    SendNameClass ssc = new SendNameClass();
                    ssc.SendAddress = mail_cc_array[i].Replace(" ", "").Replace("　", "");
                    // The name is taken from the history; an address not yet there gets an empty
                    // name.
                    ssc.SendName = getSendName(ssc.SendAddress);
                    updateSend(ssc.SendAddress);

                    ret.SendDataCc.Insert(0, ssc);
                }
            }

            string[] mail_to_array = sendToTxt.Replace("\r\n", "\n").Split('\n');

            for (int i = mail_to_array.Length - 1; i >= 0; i--)
            {
                if (mail_to_array[i].Replace(" ", "").Replace("　", "") != "")
                {
                    SendNameClass ssc = new SendNameClass();
                    ssc.SendAddress = mail_to_array[i].Replace(" ", "").Replace("　", "");
                    ssc.SendName = getSendName(ssc.SendAddress);
                    updateSend(ssc.SendAddress);

                    ret.SendDataTo.Insert(0, ssc);
                }
            }

            ret.SendTime = DateTime.Now;
            // Each new record starts with Count 1.
            ret.Count = 1;
            return ret;
        }
        /// <summary>
        /// Adds CRLF after each address, so addresses a, b give "a\r\nb\r\n", and an empty list
        /// gives an empty string.
        /// </summary>
        public string getSendDataTable(List<SendNameClass> dataList)
        {
            string ret = "";
            if (dataList.Count == 0)
            {
                return ret;
            }

            for (int i = 0; i < dataList.Count; i++)
            {
                ret += dataList[i].SendAddress + "\r\n";
            }

            return ret;
        }
        /// <summary>
        /// Unlike getSendDataClass, this only parses: it fills address and time but not names, and
        /// it leaves the history untouched.
        /// </summary>
        public List<SendNameClass> getSendNameClass(string sendTxt)
        {
            List<SendNameClass> ret = new List<SendNameClass>();
            // Exactly empty input returns null, but text made only of blank lines returns an empty
            // list, so callers see both results.
            if (sendTxt == "")
            {
                return null;
            }

            string[] mail_to_array = sendTxt.Replace("\r\n", "\n").Split('\n');

            for (int i = 0; i < mail_to_array.Length; i++)
            {
                if (mail_to_array[i].Replace(" ", "").Replace("　", "") != "")
                {
                    SendNameClass ssc = new SendNameClass();
                    ssc.SendAddress = mail_to_array[i].Replace(" ", "").Replace("　", "");
                    ssc.SendTime = DateTime.Now;

                    ret.Add(ssc);
                }
            }

            return ret;
        }
        /// <summary>
        /// Linear search for the first history entry whose address is exactly equal
        /// (case-sensitive); returns an empty string when none matches.
        /// </summary>
        private string getSendName(string address)
        {
            string ret = "";
            for (int j = 0; j < sendHisData.Send.Count; j++)
            {
                if (address == sendHisData.Send[j].SendAddress)
                {
                    ret = sendHisData.Send[j].SendName;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies the sender address and name, SMTP server and port, recipients, subject, body and
        /// Temp strings. The user, password, POP3, flag and time fields keep their constructor
        /// defaults.
        /// </summary>
        public SendJHClass copySendJHClass(SendJHClass sendMoto)
        {
            SendJHClass sendSaki = new SendJHClass();
            sendSaki.FromAddress = sendMoto.FromAddress;
            sendSaki.FromName = sendMoto.FromName;
            sendSaki.FromSMTPServer = sendMoto.FromSMTPServer;
            sendSaki.FromSMTPPort = sendMoto.FromSMTPPort;

            // The same SendNameClass objects are added to the new lists, so editing a recipient in
            // the copy also changes it in sendMoto.
            for (int i = 0; i < sendMoto.Send.SendDataTo.Count; i++)
            {
                sendSaki.Send.SendDataTo.Add(sendMoto.Send.SendDataTo[i]);
            }
            for (int i = 0; i < sendMoto.Send.SendDataCc.Count; i++)
            {
                sendSaki.Send.SendDataCc.Add(sendMoto.Send.SendDataCc[i]);
            }

            sendSaki.Subject = sendMoto.Subject;
            sendSaki.Body = sendMoto.Body;

            for (int i = 0; i < sendMoto.Temp.Count; i++)
            {
                sendSaki.Temp.Add(sendMoto.Temp[i]);
            }

            return sendSaki;
        }
        /// <summary>
        /// Returns true when the two objects match on the fields copySendJHClass copies, and false
        /// at the first difference.
        /// </summary>
        public bool diffSendJHClass(SendJHClass send1, SendJHClass send2)
        {
            if (send1.FromAddress != send2.FromAddress) { return false; }
            if (send1.FromName != send2.FromName) { return false; }
            if (send1.FromSMTPServer != send2.FromSMTPServer) { return false; }
            if (send1.FromSMTPPort != send2.FromSMTPPort) { return false; }

            if (send1.Send.SendDataTo.Count != send2.Send.SendDataTo.Count) { return false; }
            if (send1.Send.SendDataCc.Count != send2.Send.SendDataCc.Count) { return false; }

            // Recipients are compared position by position, so the same addresses in another order
            // count as different. Only address and name are checked, not time or count.
            for (int i = 0; i < send1.Send.SendDataTo.Count; i++)
            {
                if (send1.Send.SendDataTo[i].SendAddress != send2.Send.SendDataTo[i].SendAddress) { return false; }
                if (send1.Send.SendDataTo[i].SendName != send2.Send.SendDataTo[i].SendName) { return false; }
            }
            for (int i = 0; i < send1.Send.SendDataCc.Count; i++)
            {
                if (send1.Send.SendDataCc[i].SendAddress != send2.Send.SendDataCc[i].SendAddress) { return false; }
                if (send1.Send.SendDataCc[i].SendName != send2.Send.SendDataCc[i].SendName) { return false; }
            }

            if (send1.Subject != send2.Subject) { return false; }
            if (send1.Body != send2.Body) { return false; }

            if (send1.Temp.Count != send2.Temp.Count) { return false; }
            for (int i = 0; i < send1.Temp.Count; i++)
            {
                if (send1.Temp[i] != send2.Temp[i]) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Moves address to the front of the history, keeping its stored name and stamping the
        /// current time; a new address goes to the front with an empty name. Example: history b, a
        /// and updateSend("a") gives a, b with a's old name.
        /// </summary>
        public void updateSend(string address)
        {
            string name = "";
            int i;
            for (i = 0; i < sendHisData.Send.Count; i++)
            {
                if (address == sendHisData.Send[i].SendAddress)
                {
                    name = sendHisData.Send[i].SendName;
                    // Removing and then re-inserting keeps one entry per address as long as every
                    // insertion goes through here.
                    sendHisData.Send.RemoveAt(i);
                    break;
                }
            }

            SendNameClass add = new SendNameClass();
            add.SendAddress = address;
            add.SendName = name;
            add.SendTime = DateTime.Now;
            sendHisData.Send.Insert(0, add);
        }
        /// <summary>
        /// Changes only the first matching entry and does nothing when the address is not in the
        /// history. Order and time stay as they are.
        /// </summary>
        public void updateSendName(string address, string name)
        {
            for (int i = 0; i < sendHisData.Send.Count; i++)
            {
                if (address == sendHisData.Send[i].SendAddress)
                {
                    sendHisData.Send[i].SendName = name;
                    break;
                }
            }
        }
        /// <summary>
        /// Keeps a use count per distinct file string: an existing entry is removed and re-added at
        /// the end with its count plus one, and a new string is added with count 1. Example: two
        /// calls with the same file leave one entry with Count 2 at the end.
        /// </summary>
        public void updateTemp(string file)
        {
            TempDataClass add = new TempDataClass();
            int count = 0;
            for (int i = 0; i < sendHisData.Temp.Count; i++)
            {
                if (file == sendHisData.Temp[i].List)
                {
                    count = sendHisData.Temp[i].Count;
                    sendHisData.Temp.RemoveAt(i);
                    break;
                }
            }
            count++;

            add.List = file;
            add.SendTime = DateTime.Now;
            add.Count = count;
            // Appending means the most recently used entry is last here, the opposite of
            // updateSend, which inserts at the front.
            sendHisData.Temp.Add(add);
        }
        /// <summary>
        /// Same count-and-move-to-end rule as updateTemp, applied to subjects. Matching is exact,
        /// so subjects differing only in spacing are separate entries.
        /// </summary>
        public void updateSubject(string subject)
        {
            SubjectDataClass add = new SubjectDataClass();
            int count = 0;
            for (int i = 0; i < sendHisData.Subject.Count; i++)
            {
                if (subject == sendHisData.Subject[i].List)
                {
                    count = sendHisData.Subject[i].Count;
                    sendHisData.Subject.RemoveAt(i);
                    break;
                }
            }
            count++;

            add.List = subject;
            add.SendTime = DateTime.Now;
            add.Count = count;
            sendHisData.Subject.Add(add);
        }

        /// <summary>
        /// Same rule again for bodies, comparing the whole body text exactly.
        /// </summary>
        public void updateBody(string body)
        {
            BodyDataClass add = new BodyDataClass();
            int count = 0;
            for (int i = 0; i < sendHisData.Body.Count; i++)
            {
                if (body == sendHisData.Body[i].List)
                {
                    count = sendHisData.Body[i].Count;
                    sendHisData.Body.RemoveAt(i);
                    break;
                }
            }
            count++;

            add.List = body;
            add.SendTime = DateTime.Now;
            add.Count = count;
            sendHisData.Body.Add(add);
        }
    }

    /// <summary>
    /// Root object written by saveDataFile and read by readDataFile. It and every type it holds are
    /// marked Serializable for that binary round-trip.
    /// </summary>
    [Serializable]
    public class SendHistoryClass
    {
        public List<TempDataClass> Temp;
        public List<SendNameClass> Send;
        public List<SubjectDataClass> Subject;
        public List<BodyDataClass> Body;

        /// <summary>
        /// All four lists are created here, so a newly constructed history can be added to at once.
        /// </summary>
        public SendHistoryClass()
        {
            Temp = new List<TempDataClass>();
            Send = new List<SendNameClass>();
            Subject = new List<SubjectDataClass>();
            Body = new List<BodyDataClass>();
        }
    }
    /// <summary>
    /// One Temp history entry: List holds the file string, Count how often updateTemp has seen it,
    /// and SendTime when it last did.
    /// </summary>
    [Serializable]
    public class TempDataClass
    {
        public string List;
        public DateTime SendTime;
        public int Count;
        public TempDataClass()
        {
            List = "";
            SendTime = new DateTime();
            Count = 0;
        }
    }
    /// <summary>
    /// Used both as a history entry in SendHistoryClass.Send and as a recipient in SendDataClass
    /// lists.
    /// </summary>
    [Serializable]
    public class SendNameClass
    {
        public string SendAddress;
        public string SendName;
        public DateTime SendTime;
        public int Count;
        public SendNameClass()
        {
            SendAddress = "";
            SendName = "";
            SendTime = new DateTime();
            Count = 0;
        }
    }
    [Serializable]
    public class SubjectDataClass
    {
        public string List;
        public DateTime SendTime;
        public int Count;
        public SubjectDataClass()
        {
            List = "";
            SendTime = new DateTime();
            Count = 0;
        }
    }
    [Serializable]
    public class BodyDataClass
    {
        public string List;
        public DateTime SendTime;
        public int Count;
        public BodyDataClass()
        {
            List = "";
            SendTime = new DateTime();
            Count = 0;
        }
    }
    /// <summary>
    /// The recipient lists of one send as built by getSendDataClass, with To and CC each kept in
    /// text order.
    /// </summary>
    [Serializable]
    public class SendDataClass
    {
        public List<SendNameClass> SendDataTo;
        public List<SendNameClass> SendDataCc;
        public DateTime SendTime;
        public int Count;
        public SendDataClass()
        {
            SendDataTo = new List<SendNameClass>();
            SendDataCc = new List<SendNameClass>();
            SendTime = new DateTime();
            Count = 0;
        }
    }
    /// <summary>
    /// Describes one mail: sender and server settings, recipients, subject, body and Temp strings.
    /// Ports and the POP3 sleep time are held as strings, so diffSendJHClass compares FromSMTPPort
    /// as text.
    /// </summary>
    [Serializable]
    public class SendJHClass
    {
        public string FromAddress;
        public string FromName;
        public string FromSMTPServer;
        public string FromSMTPPort;
        public string FromSMTPUser;
        public string FromSMTPPassword;
        public string FromPOP3Server;
        public string FromPOP3Port;
        public string FromPOP3User;
        public string FromPOP3Password;
        public string FromPOP3SleepTime;
        public bool FromPOPBeforeCK;
        public bool FromSMTPCK;
        public SendDataClass Send;
        public string Subject;
        public string Body;
        public List<string> Temp;
        public bool ErrorFlg;
        public DateTime sendTime;
        public SendJHClass()
        {
            FromAddress = "";
            FromName = "";
            FromSMTPServer = "";
            FromSMTPPort = "";
            FromSMTPUser = "";
            FromSMTPPassword = "";
            FromPOP3Server = "";
            FromPOP3Port = "";
            FromPOP3User = "";
            FromPOP3Password = "";
            FromPOP3SleepTime = "";
            FromPOPBeforeCK = false;
            FromSMTPCK = false;
            Send = new SendDataClass();
            Subject = "";
            Body = "";
            Temp = new List<string>();
            ErrorFlg = false;
            sendTime = new DateTime();
        }
    }
}
