using System.Text;

/// <summary>
/// MD5 of a string's UTF-8 bytes, as upper-case hex like ExtendCSharp.MD5Hash.
/// </summary>
public class MD5Manager
{
    public string MD5Encrypt(string text)
    {
        return Encoding.UTF8.GetBytes(text).MD5Hash();
    }
}
