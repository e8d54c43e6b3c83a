/*
 * Decodes the parts of a raw mail string captured by Peer. Subject reads the first base64 encoded
 * word of the Subject header. Body and Attachment both call part, which cuts the mail at the first
 * boundary parameter and returns the bytes of the first piece whose header holds a given mark,
 * undoing base64 or quoted-printable.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace ObneLor.Tests
{
  // Reads back the parts of a mail that the loopback SMTP peer received.
  internal static class Mime
  {
    private static readonly Encoding Jis = Encoding.GetEncoding(50220);

    public static string Subject(string mail)
    {
      // Multiline lets ^ match at any line start, and the lazy group stops at the first ?=, so
      // only one encoded word is read.
      Match m = Regex.Match(mail, @"^Subject: =\?iso-2022-jp\?B\?(.*?)\?=", RegexOptions.Multiline | RegexOptions.IgnoreCase);
      return Jis.GetString(Convert.FromBase64String(m.Groups[1].Value));
    }

    public static string Body(string mail)
    {
      return Jis.GetString(part(mail, "charset=iso-2022-jp"));
    }

    public static string Attachment(string mail)
    {
      return Encoding.UTF8.GetString(part(mail, "attachment"));
    }

    private static byte[] part(string mail, string mark)
    {
      string boundary = Regex.Match(mail, "boundary=\"?([^\"\r\n;]+)").Groups[1].Value;
      foreach (string piece in mail.Split(new[] { "--" + boundary }, StringSplitOptions.None))
      {
        int split = piece.IndexOf("\r\n\r\n");
        if (split < 0)
          continue;
        // Quotes are removed so that charset="iso-2022-jp" in a header still matches the mark.
        string head = piece.Substring(0, split).ToLowerInvariant().Replace("\"", "");
        if (!head.Contains(mark))
          continue;
        string body = piece.Substring(split + 4);
        if (head.Contains("base64"))
          return Convert.FromBase64String(body.Trim());
        if (!head.Contains("quoted-printable"))
          return Encoding.ASCII.GetBytes(body);
        List<byte> bytes = new List<byte>();
        // Soft line breaks are dropped before decoding, and an escape such as =3D then becomes the
        // single byte 0x3D.
        body = body.Replace("=\r\n", "");
        for (int i = 0; i < body.Length; i++)
        {
          if (body[i] == '=' && i + 2 < body.Length)
          {
            bytes.Add(byte.Parse(body.Substring(i + 1, 2), NumberStyles.HexNumber));
            i += 2;
          }
          else
            bytes.Add((byte) body[i]);
        }
        return bytes.ToArray();
      }
      throw new InvalidOperationException("no part with " + mark);
    }
  }
}
