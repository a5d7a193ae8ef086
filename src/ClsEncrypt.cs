using System.Security.Cryptography;
using System.Text;

public class ClsEncrypt
{
    #region 加密
    // DES with the 8-character key as key and IV; each byte of the result as three digits.
    public string EncryptToNum(string vText, string vKey, string vType)
    {
        byte[] TempKey = Encoding.UTF8.GetBytes(vKey);
        byte[] TempText = Encoding.UTF8.GetBytes(vText);
        string TempNum = "";
        foreach (byte vByte in new DESCryptoServiceProvider().CreateEncryptor(TempKey, TempKey).TransformFinalBlock(TempText, 0, TempText.Length))
        {
            TempNum += vByte.ToString("000");
        }
        return TempNum;
    }
    #endregion
}
