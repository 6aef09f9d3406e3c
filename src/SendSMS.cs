/*
 * Sends a text message through an HTTP form-post gateway and turns its reply codes into readable
 * text. SendMessage loads the stored SMS account settings, takes the first entry, hex-encodes the
 * message body with ConvertToUnicode, and posts it together with the credentials, sender and
 * numbers. The string it returns is meant for TestResult, which maps known codes to Arabic
 * messages. ConvertToUnicode relies on convertToUnicode and fourDigits to emit four hex digits for
 * each UTF-16 code unit.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;


public class SendSMS
{
    public static string SendMessage(string numbers, string msg)
    {
        // Fill must run before lstData is read. Only the first settings entry supplies the account
        // name, password and sender.
        tbSMSSettings.Fill();
        tbSMSSettings tb = tbSMSSettings.lstData[0];

        string responseStr = string.Empty;
        try
        {
            HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(accountant.Properties.Settings.Default.SmsGatewayUrl);

            httpWReq.Method = "POST";
            httpWReq.ContentType = "application/x-www-form-urlencoded";

            // The body is sent as hex digits, four for each UTF-16 unit; for example "Hi" becomes
            // "00480069".
            msg = ConvertToUnicode(msg);
            // Every value is percent-escaped, and null settings or numbers are sent as empty
            // values. applicationType is a fixed field sent with every request.
            string postData = "mobile=" + Uri.EscapeDataString(tb.Username ?? string.Empty) + "&password=" + Uri.EscapeDataString(tb.password ?? string.Empty) + "&numbers=" + Uri.EscapeDataString(numbers ?? string.Empty) + "&sender=" + Uri.EscapeDataString(tb.Sender ?? string.Empty) + "&msg=" + Uri.EscapeDataString(msg) + "&applicationType=24";

            // After escaping, postData holds only ASCII characters, so its character count equals
            // the byte count the ASCII writer produces, which keeps ContentLength correct.
            httpWReq.ContentLength = postData.Length;
            StreamWriter sw = new StreamWriter(httpWReq.GetRequestStream(), Encoding.ASCII);
            sw.Write(postData);
            // Closing the writer flushes and ends the request body, and this must happen before
            // GetResponse is called.
            sw.Close();

            // The raw response body is returned unchanged; it is the code that TestResult
            // interprets.
            StreamReader sr = new StreamReader(httpWReq.GetResponse().GetResponseStream());
            responseStr = sr.ReadToEnd();
            sr.Close();
        }
        catch (Exception ex)
        {
            // Any failure, including network and HTTP errors, is shown in a message box, and the
            // method then returns an empty string instead of throwing.
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return responseStr;
    }

    /// <summary>
    /// Maps a gateway reply code to an Arabic explanation. "1" gives the success text, and each
    /// listed positive or negative code gives a specific error text. Any other reply, including the
    /// empty string SendMessage returns on failure, is returned as it is.
    /// </summary>
    public static string TestResult(string res)
    {
        string retMsg = string.Empty;

        switch (res)
        {
            case "1":
                retMsg = "لقد تمت العملية بنجاح";
                break;
            case "2":
                retMsg = "إن رصيدك لدى موبايلي قد إنتهى ولم يعد به أي رسائل. (لحل المشكلة قم بشحن رصيدك من الرسائل لدى موبايلي. لشحن رصيدك إتبع تعليمات شحن الرصيد";
                break;
            case "3":
                retMsg = "إن رصيدك الحالي لا يكفي لإتمام عملية الإرسال. (لحل المشكلة قم بشحن رصيدك من الرسائل لدى موبايلي. لشحن رصيدك إتبع تعليمات شحن الرصيد";
                break;
            case "4":
                retMsg = "إن إسم المستخدم الذي إستخدمته للدخول إلى حساب الرسائل غير صحيح (تأكد من أن إسم المستخدم الذي إستخدمته هو نفسه الذي تستخدمه عند دخولك إلى موقع موبايلي.";
                break;
            case "5":
                retMsg = "هناك خطأ في كلمة المرور (تأكد من أن كلمة المرور التي تم إستخدامها هي نفسها التي تستخدمها عند دخولك موقع موبايلي,إذا نسيت كلمة المرور إضغط على رابط نسيت كلمة المرور لتصلك رسالة على جوالك برقم المرور الخاص بك";
                break;
            case "6":
                retMsg = "إن صفحة الإرسال لاتجيب في الوقت الحالي (قد يكون هناك طلب كبير على الصفحة أو توقف مؤقت للصفحة فقط حاول مرة أخرى أو تواصل مع الدعم الفني إذا إستمر الخطأ";
                break;
            case "12":
                retMsg = "إن حسابك بحاجة إلى تحديث يرجى مراجعة الدعم الفني";
                break;
            case "13":
                retMsg = "إن إسم المرسل الذي إستخدمته في هذه الرسالة لم يتم قبوله. (يرجى إرسال الرسالة بإسم مرسل آخر أو تعريف إسم المرسل لدى موبايلي";
                break;
            case "14":
                retMsg = "إن إسم المرسل الذي إستخدمته غير معرف لدى موبايلي. (يمكنك تعريف إسم المرسل من خلال صفحة إضافة إسم مرسل";
                break;
            case "15":
                retMsg = "يوجد رقم جوال خاطئ في الأرقام التي قمت بالإرسال لها. (تأكد من صحة الأرقام التي تريد الإرسال لها وأنها بالصيغة الدولية";
                break;
            case "16":
                retMsg = "الرسالة التي قمت بإرسالها لا تحتوي على إسم مرسل. (أدخل إسم مرسل عند إرسالك الرسالة";
                break;
            case "17":
                retMsg = "لم يتم ارسال نص الرسالة. الرجاء التأكد من ارسال نص الرسالة والتأكد من تحويل الرسالة الى يوني كود (الرجاء التأكد من استخدام الدالة(";
                break;
            case "18":
                retMsg = "الارسال متوقف حاليا";
                break;
            case "19":
                retMsg = "applicationType غير موجودة في الرابط";
                break;
            case "-1":
                retMsg = "لم يتم التواصل مع خادم (Server الإرسال موبايلي بنجاح. (قد يكون هناك محاولات إرسال كثيرة تمت معا , أو قد يكون هناك عطل مؤقت طرأ على الخادم إذا إستمرت المشكلة يرجى التواصل مع الدعم الفني";
                break;
            case "-2":
                retMsg = "لم يتم الربط مع قاعدة البيانات (Database التي تحتوي على حسابك وبياناتك لدى موبايلي. (قد يكون هناك محاولات إرسال كثيرة تمت معا , أو قد يكون هناك عطل مؤقت طرأ على الخادم إذا إستمرت المشكلة يرجى التواصل مع الدعم الفني";
                break;
            default:
                retMsg = res.ToString();
                break;
        }

        return retMsg;
    }

    /// <summary>
    /// Builds the hex form one character at a time, so the output is four times the input length
    /// and an empty input gives an empty string. A surrogate pair is handled as two code units,
    /// each giving its own four digits.
    /// </summary>
    public static string ConvertToUnicode(string val)
    {
        string temp = string.Empty;
        for (int i = 0; i < val.Length; i++)
        {
            temp += convertToUnicode(Convert.ToChar(val.Substring(i, 1)));
        }
        return temp;
    }

    private static string convertToUnicode(char ch)
    {
        UnicodeEncoding encoding = new UnicodeEncoding();
        byte[] msg = encoding.GetBytes(Convert.ToString(ch));
        // GetBytes yields two bytes, low byte first and with no byte order mark. Writing msg[1]
        // before msg[0] gives big-endian order, so 'A' yields bytes 41 00 and the string "0041".
        string st = fourDigits(msg[1].ToString("X2") + msg[0].ToString("X2"));
        return st;
    }

    /// <summary>
    /// Left-pads a hex string to four characters, so "41" becomes "0041". An empty input, or one
    /// longer than four characters, yields an empty string.
    /// </summary>
    private static string fourDigits(string val)
    {
        string res = "";
        switch (val.Length)
        {
            case 1:
                res = "000" + val;
                break;
            case 2:
                res = "00" + val;
                break;
            case 3:
                res = "0" + val;
                break;
            case 4:
                res = val;
                break;
        }
        return res;
    }
}
