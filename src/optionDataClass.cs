/*
 * Serializable settings record saved by baseOptionClass, holding account, title, message, To and
 * Cc text plus four flags. Defaults are empty strings, the first two flags true and the last two
 * false.
 */
using System;

namespace ObneLor
{
  [Serializable]
  public class optionDataClass
  {
    public string Account;
    public string Title;
    public string Message;
    public string SendTo;
    public string SendCc;
    public bool ToCheck;
    public bool NaiyoCheck;
    public bool TempCheck;
    public bool ExitCheck;

    public optionDataClass()
    {
      this.Account = "";
      this.Title = "";
      this.Message = "";
      this.SendTo = "";
      this.SendCc = "";
      this.ToCheck = true;
      this.NaiyoCheck = true;
      this.TempCheck = false;
      this.ExitCheck = false;
    }
  }
}
