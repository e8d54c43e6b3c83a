/*
 * Loads and saves an optionDataClass object as an encrypted binary file, with a sibling file
 * ending in .wk as the working copy. A missing file gives default settings.
 */
using System.IO;

namespace ObneLor
{
  public class baseOptionClass
  {
    private const string ERROR_MSG = "予期せぬエラーが発生しました。";
    private const string ENC_KEY = "EW";
    public optionDataClass optData;

    public baseOptionClass()
    {
      this.optData = new optionDataClass();
    }

    public bool readDataFile(string filePath)
    {
      optionDataClass obj;
      if (File.Exists(filePath))
      {
        // The decrypted data is read from the .wk file, which is then deleted.
        Tool.DecryptFile(filePath, ENC_KEY);
        obj = (optionDataClass) Tool.LoadFromBinaryFile(filePath + ".wk");
        File.Delete(filePath + ".wk");
        // If deserialization yields null, the settings already loaded stay unchanged and the
        // caller gets false.
        if (obj == null)
          return false;
      }
      else
        obj = new optionDataClass();
      this.optData = obj;
      return true;
    }

    public void saveDataFile(string filepath)
    {
      // The plain data is written first. Encryption leaves its output in the .wk file, which then
      // overwrites the plain file.
      Tool.SaveToBinaryFile(this.optData, filepath);
      Tool.EncryptFile(filepath, ENC_KEY);
      File.Copy(filepath + ".wk", filepath, true);
      File.Delete(filepath + ".wk");
    }
  }
}
