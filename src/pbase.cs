/*
 * Keeps two kinds of data in encrypted binary files: a list of sent-message log records and a list
 * of mail account settings. To read, each holder class decrypts the file, deserializes the copy at
 * the same path with ".wk" appended, and deletes that copy. To save, it serializes over the target
 * path, encrypts to the ".wk" path, copies that back over the target and deletes the ".wk" file.
 * The account holder also finds, adds, replaces and removes accounts by Name or Address in its
 * in-memory list, which reaches disk only when saveDataFile is called.
 */
using System;
using System.IO;

namespace ObneLor
{
	public class baseLogClass
	{
		// データの格納場所
		public LogDataClass LogData;
		private const string ERROR_MSG = "予期せぬエラーが発生しました。";
		
		public const string COL_LOG_TIME	 = "送信日時";
		public const string COL_LOG_TITLE = "タイトル";
		public const string COL_LOG_TO = "To & Cc";
		public const string COL_LOG_TEMP = "添付";
		public const string COL_LOG_ERROR  = "結果";

		private const string ENC_KEY = "EW";

		
		public baseLogClass()
		{
			LogData = new LogDataClass();
		}
		
		/// <summary>
		/// A missing file counts as success and leaves LogData as a new empty list; a null
		/// deserialization result returns false and keeps the previous LogData.
		/// </summary>
		public bool readDataFile(string filePath)
		{
			//デシリアライズ
			LogDataClass msc = new LogDataClass();
			if(File.Exists(filePath))
			{
				Tool.DecryptFile(filePath, ENC_KEY);
				msc = (LogDataClass)Tool.LoadFromBinaryFile(filePath + ".wk");
				// The ".wk" file holds the decrypted contents, so it is removed as soon as the
				// object has been loaded.
				File.Delete(filePath+ ".wk");
				if(msc == null)
				{
					return false;
				}
			}
			//データ格納
			LogData = msc;
			return true;
		}
		
		public void saveDataFile(string filepath)
		{
			//シリアライズ
			Tool.SaveToBinaryFile(LogData, filepath);
			Tool.EncryptFile(filepath, ENC_KEY);
			// The encrypted ".wk" copy must overwrite the plain serialized file before ".wk" is
			// deleted, otherwise the target path would keep the unencrypted data.
			File.Copy(filepath + ".wk", filepath, true);
			File.Delete(filepath+ ".wk");
		}
	}
	
	[Serializable]
	public class LogDataClass
	{
		public System.Collections.Generic.List<SendJHClass> SendJH;
		public LogDataClass()
		{
			SendJH = new System.Collections.Generic.List<SendJHClass>();
		}
	}
	
	public class baseAccountClass
	{
		public accountDataClass accountData;		
		private const string ERROR_MSG = "予期せぬエラーが発生しました。";
		
		private const string ENC_KEY = "EW";
		
		public baseAccountClass()
		{
			accountData = new accountDataClass();
		}
		
		//アカウント登録データ読み込み
		public bool readDataFile(string filePath)
		{
			//デシリアライズ
			accountDataClass msc = new accountDataClass();
			// Same read steps as the log holder: a missing file gives an empty account list and
			// true, and a null result gives false with accountData unchanged.
			if(File.Exists(filePath))
			{
				Tool.DecryptFile(filePath, ENC_KEY);
				msc = (accountDataClass)Tool.LoadFromBinaryFile(filePath + ".wk");
				File.Delete(filePath+ ".wk");
				if(msc == null)
				{
					return false;
				}
			}
			//データ格納
			accountData = msc;
			
			//ここからSMTPチェックを入れる
			for(int i=0;i<accountData.Account.Count;i++)
			{
				// An account with both SMTP user and password non-empty gets ChkSMTP set to true;
				// any other account keeps the flag value it was loaded with.
				if(accountData.Account[i].SMTPUser != "" &&
				   accountData.Account[i].SMTPPassword != "")
				{
					accountData.Account[i].ChkSMTP = true;
				}
			}
			
			return true;
		}
		
		public void saveDataFile(string filepath)
		{
			//シリアライズ
			Tool.SaveToBinaryFile(accountData, filepath);
			Tool.EncryptFile(filepath, ENC_KEY);
			File.Copy(filepath + ".wk", filepath, true);
			File.Delete(filepath+ ".wk");
		}
		
		//設定の存在チェック
		public bool checkAccountData(string name)
		{
			// True when any stored account's Name equals name exactly, using case-sensitive string
			// equality.
			bool rtn = false;
			for(int i=0;i<accountData.Account.Count;i++)
			{
				if(name == accountData.Account[i].Name){
					rtn = true;
					break;
				}
			}
			return rtn;
		}
		
		//データ取得
		public accountClass getAccountData(string name)
		{
			// With no Name match, the result is a fresh default account rather than null; a match
			// returns the stored list element itself, so edits to it change accountData.
			accountClass rtn = new accountClass();
			for(int i=0;i<accountData.Account.Count;i++)
			{
				if(name == accountData.Account[i].Name){
					rtn = accountData.Account[i];
					break;
				}
			}
			return rtn;
		}
		
		public accountClass getAccountDataSMTP(string address)
		{
			// Same lookup keyed on Address instead of Name: the first match wins, otherwise a
			// default account is returned.
			accountClass rtn = new accountClass();
			for(int i=0;i<accountData.Account.Count;i++)
			{
				if(address == accountData.Account[i].Address){
					rtn = accountData.Account[i];
					break;
				}
			}
			return rtn;
		}
		
		public accountClass getAccountClass(string address,
		                                string name,
		                                string server,
		                                string port,
		                                string user,
		                                string pass,
		                                bool chkPop,
		                                bool chkSmtp,
		                                string popserver,
		                                string popport,
		                                string popuser,
		                                string poppass,
		                                string popsleep)
		{
			// Parameters map positionally: server, port, user and pass fill the SMTP fields, and
			// the pop-prefixed ones fill the POP3 fields.
			accountClass rtn = new accountClass();
			rtn.Address = address;
			rtn.Name = name;
			rtn.SMTPServer = server;
			rtn.SMTPPort = port;
			rtn.SMTPUser = user;
			rtn.SMTPPassword = pass;
			rtn.ChkPoP3 = chkPop;
			rtn.ChkSMTP = chkSmtp;
			rtn.PoP3Server = popserver;
			rtn.PoP3Port = popport;
			rtn.PoP3User = popuser;
			rtn.PoP3Password = poppass;
			rtn.PoP3SleepTime = popsleep;
			return rtn;
		}
		
		public accountClass copyAccountClass(accountClass ac)
		{
			// A field-by-field copy, so assigning to the result's fields leaves ac and the stored
			// list untouched.
			accountClass rtn = new accountClass();
			rtn.Address      = ac.Address;
			rtn.Name         = ac.Name;
			rtn.SMTPServer   = ac.SMTPServer;
			rtn.SMTPPort     = ac.SMTPPort;
			rtn.SMTPUser     = ac.SMTPUser;
			rtn.SMTPPassword = ac.SMTPPassword;
			rtn.ChkPoP3      = ac.ChkPoP3;
			rtn.ChkSMTP      = ac.ChkSMTP;
			rtn.PoP3Server   = ac.PoP3Server;
			rtn.PoP3Port     = ac.PoP3Port;
			rtn.PoP3User     = ac.PoP3User;
			rtn.PoP3Password = ac.PoP3Password;
			rtn.PoP3SleepTime= ac.PoP3SleepTime;
			return rtn;
		}
		
		/// <summary>
		/// Returns true only when all 13 fields are equal, so true means "no difference"; the
		/// groups return false at the first mismatch.
		/// </summary>
		public bool diffAccountClass(accountClass ac1,accountClass ac2)
		{
			if(ac1.Address != ac2.Address || ac1.Name != ac2.Name){
				return false;
			}
			if(ac1.SMTPServer   != ac2.SMTPServer   ||
			   ac1.SMTPPort     != ac2.SMTPPort     ||
			   ac1.SMTPUser     != ac2.SMTPUser     ||
			   ac1.SMTPPassword != ac2.SMTPPassword){
				return false;
			}
			if(ac1.ChkPoP3      != ac2.ChkPoP3      ||
			   ac1.ChkSMTP      != ac2.ChkSMTP      ||
			   ac1.PoP3Server   != ac2.PoP3Server   ||
			   ac1.PoP3Port     != ac2.PoP3Port){
				return false; 
			}
			if(ac1.PoP3User      != ac2.PoP3User      ||
			   ac1.PoP3Password  != ac2.PoP3Password  ||
			   ac1.PoP3SleepTime != ac2.PoP3SleepTime){
				return false;
			}
			return true;
		}
		
		//登録データ更新（プロパティ登録）
		public void updateAccountData(accountClass ac)
		{
		    // Name is the key: the first account with the same Name has every other field
		    // overwritten; with no match, ac itself rather than a copy is appended.
		    bool boolAdd = true;
			for(int i=0; i<accountData.Account.Count; i++)
			{
				if(ac.Name == accountData.Account[i].Name)
				{
					accountData.Account[i].Address = ac.Address;
					accountData.Account[i].SMTPServer = ac.SMTPServer;
					accountData.Account[i].SMTPPort = ac.SMTPPort;
					accountData.Account[i].SMTPUser = ac.SMTPUser;
					accountData.Account[i].SMTPPassword = ac.SMTPPassword;
					accountData.Account[i].ChkPoP3 = ac.ChkPoP3;
					accountData.Account[i].PoP3Server = ac.PoP3Server;
					accountData.Account[i].PoP3Port = ac.PoP3Port;
					accountData.Account[i].PoP3User = ac.PoP3User;
					accountData.Account[i].PoP3Password = ac.PoP3Password;
					accountData.Account[i].PoP3SleepTime = ac.PoP3SleepTime;
					accountData.Account[i].ChkSMTP = ac.ChkSMTP;
					boolAdd = false; 
					break;
				}
			}
			if(boolAdd){
				accountData.Account.Add(ac);
			}
		}
		
		//アカウントデータ削除
		public void deleteAccountData(string name)
		{
			for(int i=0;i<accountData.Account.Count;i++)
			{
				if(name == accountData.Account[i].Name)
				{
					// Only the first account with this Name is removed, and breaking right after
					// RemoveAt stops the loop from running on shifted indexes.
					accountData.Account.RemoveAt(i);
					break;
				}
			}
		}
	}
	
	[Serializable]
	public class accountDataClass
	{
		public System.Collections.Generic.List<accountClass> Account;
		
		public accountDataClass()
		{
			Account = new System.Collections.Generic.List<accountClass>();
		}
	}
	
	[Serializable]
	public class accountClass
	{
		public string Name;
		public string Address;
		public string SMTPServer;
		public string SMTPPort;
		public string SMTPUser;
		public string SMTPPassword;
		public string PoP3Server;
		public string PoP3Port;
		public string PoP3User;
		public string PoP3Password;
		public string PoP3SleepTime;
		public bool ChkPoP3;
		public bool ChkSMTP;
		/// <summary>
		/// These defaults are what a lookup miss returns: empty strings, ports "25" and "110",
		/// PoP3SleepTime "300", and both flags false.
		/// </summary>
		public accountClass()
		{
			Name         = "";
			Address      = "";
			SMTPServer   = "";
			SMTPPort     = "25";
			SMTPUser     = "";
			SMTPPassword = "";
			PoP3Server   = "";
			PoP3Port     = "110";
			PoP3User     = "";
			PoP3Password = "";
			PoP3SleepTime= "300";
			ChkPoP3      = false;
			ChkSMTP      = false;
		}
	}
}
