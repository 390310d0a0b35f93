/*
 * Posts text to the Bot API sendMessage method with Form1's token and chat id, and TELEGRAM_API
 * can replace the default server address.
 */
using System;
using System.Collections.Specialized;
using System.Net;

namespace FolderChecker
{
    static class telegram
    {
        public static void send(string text)
        {
            string api = Environment.GetEnvironmentVariable("TELEGRAM_API") ?? "https://api.telegram.org";
            new WebClient().UploadValuesAsync(new Uri(api + "/bot" + Form1.token + "/sendMessage"),
                new NameValueCollection { { "chat_id", Form1.chatId }, { "text", text } });
        }
    }
}
