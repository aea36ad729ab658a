// Stand-in for the outside chat-bot service the game server's visitor bot asks (its setting
// bots.visitor.ask.url): it answers each POST of the form "username=…&question=…" with a plain-text
// reply, the line the bot then says, built from the question it was asked.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace BotsVisitorAsk
{
    public static class Program
    {
        /// <summary>Serves at the prefix given (http://127.0.0.1:30002/ without one) until Enter.</summary>
        public static void Main(string[] args)
        {
            HttpListener listener = Start(args.Length > 0 ? args[0] : "http://127.0.0.1:30002/");
            Console.WriteLine("Answering at " + listener.Prefixes.First() + "; Enter stops.");
            Console.ReadLine();
            listener.Close();
        }

        /// <summary>Starts answering at the prefix; closing the listener stops it.</summary>
        public static HttpListener Start(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(Answer, listener);
            return listener;
        }

        /// <summary>The reply to a question: the question said back as understood.</summary>
        public static string Reply(string question) => "You asked: " + question.Trim();

        private static void Answer(IAsyncResult result)
        {
            var listener = (HttpListener)result.AsyncState;
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(Answer, listener);
            }
            catch (Exception)
            {
                return;
            }
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.ASCII))
                body = reader.ReadToEnd();
            string question = body.Split('&').Select(pair => pair.Split(new[] { '=' }, 2))
                .Where(pair => pair[0] == "question").Select(pair => Uri.UnescapeDataString(pair.Length > 1 ? pair[1].Replace('+', ' ') : "")).FirstOrDefault();
            byte[] reply = Encoding.UTF8.GetBytes(Reply(question ?? ""));
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }
    }
}
