// Stand-in for the two outside HTTP servers the program talks to, which these machines cannot reach:
// the SMS gateway (SendSMS.SendMessage posts to /api/msgSend.php) and the e-invoicing
// (ZATCA) gateway (FrmBill / FrmPointOfSellNew share_single send GET /generate_invoice_api?...).
// Start: mono Gateways.exe --port 8085 --sms-user U --sms-pass P [--seller NAME] [--out DIR]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

static class Program
{
    static string smsUser = "", smsPass = "", seller = "", outDir = ".";
    static readonly List<string> messages = new List<string>();

    static int Main(string[] args)
    {
        int port = 8085;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--sms-user": smsUser = args[i + 1]; break;
                case "--sms-pass": smsPass = args[i + 1]; break;
                case "--seller": seller = args[i + 1]; break;
                case "--out": outDir = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }
        Directory.CreateDirectory(outDir);
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("Gateways listening on http://127.0.0.1:" + port + "/");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string path = context.Request.Url.AbsolutePath;
            string answer;
            int status = 200;
            if (context.Request.HttpMethod == "POST" && path == "/api/msgSend.php")
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.ASCII).ReadToEnd();
                answer = Sms(Fields(body.Replace('+', ' ')));
            }
            else if (context.Request.HttpMethod == "GET" && path == "/sms/messages")
            {
                lock (messages) answer = string.Concat(messages.Select(m => m + "\n"));
            }
            else if (context.Request.HttpMethod == "GET" && path == "/generate_invoice_api")
            {
                string raw = context.Request.RawUrl;
                int q = raw.IndexOf('?');
                answer = Zatca(Fields(q < 0 ? "" : raw.Substring(q + 1)));
            }
            else
            {
                status = 404;
                answer = "not found";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    /// <summary>Splits name=value pairs on '&amp;' and unescapes them, keeping their order.</summary>
    static List<KeyValuePair<string, string>> Fields(string text)
    {
        var fields = new List<KeyValuePair<string, string>>();
        foreach (string pair in text.Split('&'))
        {
            if (pair.Length == 0) continue;
            int eq = pair.IndexOf('=');
            string name = eq < 0 ? pair : pair.Substring(0, eq);
            string value = eq < 0 ? "" : pair.Substring(eq + 1);
            fields.Add(new KeyValuePair<string, string>(Uri.UnescapeDataString(name), Uri.UnescapeDataString(value)));
        }
        return fields;
    }

    static string Get(List<KeyValuePair<string, string>> fields, string name)
    {
        foreach (var f in fields) if (f.Key == name) return f.Value;
        return null;
    }

    /// <summary>
    /// The SMS gateway: answers the result code SendSMS.TestResult maps. 19 without applicationType,
    /// 4 wrong user (the "mobile" field), 5 wrong password, 16 no sender, 15 an empty or malformed
    /// number (each of the comma-separated numbers must be 8 to 15 digits), 17 no text or text that
    /// is not UCS-2 hex; otherwise 1, and the message is kept, one line per number.
    /// </summary>
    static string Sms(List<KeyValuePair<string, string>> f)
    {
        if (string.IsNullOrEmpty(Get(f, "applicationType"))) return "19";
        if (Get(f, "mobile") != smsUser) return "4";
        if (Get(f, "password") != smsPass) return "5";
        string sender = Get(f, "sender") ?? "";
        if (sender.Length == 0) return "16";
        string[] numbers = (Get(f, "numbers") ?? "").Split(',').Select(n => n.Trim()).ToArray();
        if (numbers.Any(n => !Regex.IsMatch(n, "^[0-9]{8,15}$"))) return "15";
        string hex = Get(f, "msg") ?? "";
        if (hex.Length == 0 || hex.Length % 4 != 0 || !Regex.IsMatch(hex, "^[0-9A-Fa-f]+$")) return "17";
        StringBuilder text = new StringBuilder();
        for (int i = 0; i < hex.Length; i += 4)
            text.Append((char)Convert.ToInt32(hex.Substring(i, 4), 16));
        lock (messages)
        {
            foreach (string number in numbers)
            {
                string line = number + "\t" + sender + "\t" + Escape(text.ToString());
                messages.Add(line);
                File.AppendAllText(Path.Combine(outDir, "sms-messages.txt"), line + "\n", new UTF8Encoding(false));
            }
        }
        return "1";
    }

    static string Escape(string s)
    {
        return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
    }

    /// <summary>
    /// The e-invoicing gateway: "true,&lt;qr&gt;,&lt;hash&gt;" or "false,&lt;reason&gt;". The query carries the
    /// VAT number in "vat", the lines in "product" as "-(seq,name,qty,price,bodytotal,totalwithtax"
    /// repeated, total_before = the sum of bodytotal, tax_value = the sum of totalwithtax and
    /// final = total_before + tax_value, as share_single composes them.
    /// </summary>
    static string Zatca(List<KeyValuePair<string, string>> f)
    {
        foreach (string name in new[] { "vat", "invoice_no", "date", "time", "total_before", "tax_value", "final", "product" })
            if (string.IsNullOrEmpty(Get(f, name))) return "false," + name + " is missing";
        var totals = new Dictionary<string, double>();
        foreach (string name in new[] { "total_before", "tax_value", "final" })
        {
            if (!double.TryParse(Get(f, name), NumberStyles.Float, CultureInfo.InvariantCulture, out double v))
                return "false," + name + " is not a number";
            totals[name] = v;
        }
        string product = Get(f, "product");
        if (!product.StartsWith("-(")) return "false,product is malformed";
        string[] lines = product.Substring(2).Split(new[] { "-(" }, StringSplitOptions.None);
        double bodySum = 0, taxSum = 0;
        for (int i = 0; i < lines.Length; i++)
        {
            string[] parts = lines[i].Split(',');
            int n = parts.Length;
            double[] amounts = new double[4];
            if (n < 6 || parts[0] != (i + 1).ToString()
                || Enumerable.Range(0, 4).Any(k => !double.TryParse(parts[n - 4 + k], NumberStyles.Float, CultureInfo.InvariantCulture, out amounts[k])))
                return "false,product line " + (i + 1) + " is malformed";
            bodySum += amounts[2];
            taxSum += amounts[3];
        }
        if (Math.Abs(bodySum - totals["total_before"]) > 0.01) return "false,total_before is not the sum of the lines";
        if (Math.Abs(taxSum - totals["tax_value"]) > 0.01) return "false,tax_value is not the sum of the lines";
        if (Math.Abs(totals["total_before"] + totals["tax_value"] - totals["final"]) > 0.01) return "false,final is not total_before + tax_value";

        // The phase-1 QR as FrmBill.encodeQrText builds it: tag, one length byte, value bytes.
        var tlv = new List<byte>();
        string[] values = { seller, Get(f, "vat"), Get(f, "date") + "T" + Get(f, "time") + "Z", Get(f, "final").Replace(",", ""), Get(f, "tax_value").Replace(",", "") };
        for (int tag = 1; tag <= 5; tag++)
        {
            byte[] value = Encoding.UTF8.GetBytes(values[tag - 1]);
            if (value.Length > 255) return "false,field " + tag + " of the QR is too long";
            tlv.Add((byte)tag);
            tlv.Add((byte)value.Length);
            tlv.AddRange(value);
        }
        string fieldsText = string.Join("&", f.Select(p => p.Key + "=" + p.Value));
        string hash;
        using (SHA256 sha = SHA256.Create())
            hash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(fieldsText)));
        return "true," + Convert.ToBase64String(tlv.ToArray()) + "," + hash;
    }
}
