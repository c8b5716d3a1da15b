/*
 * sends over loopback to a OneShotServer, which reads one request, writes Answer and returns what
 * it read through its Request task; a null Ui.Click result means no other form, such as a message
 * box, opened.
 */
namespace poster.Tests {
   using System;
   using System.Windows.Forms;
   using Xunit;

   public class SendTests
   {
      const String Answer = "HTTP/1.0 200 OK\r\nX-Served: loopback\r\nContent-Length: 5\r\n\r\nhello";

      [Fact]
      public void SendPostDeliversTheRequestAndShowsTheResponse()
      {
         using (OneShotServer server = new OneShotServer(Answer))
         using (Poster form = Ui.Open())
         {
            Ui.FillPost(form, "http://127.0.0.1:" + server.Port + "/path");
            Assert.Null(Ui.Click(form, "butSend"));
            // Result blocks until the server has read the whole request, judged by its
            // Content-Length, and written the answer
            String request = server.Request.Result;
            Assert.StartsWith("POST /path HTTP/1.1\r\n", request);
            Assert.EndsWith("\r\n\r\na=1&b=2", request);
            Assert.Contains("Content-Type: application/x-www-form-urlencoded\r\n", request);
            Assert.Contains("X-Test: yes\r\n", request);
            String result = Ui.Get<TextBox>(form, "txtResult").Text;
            // the Post send shows the status description after Response Code, then the headers and
            // body
            Assert.StartsWith("Response Code: OK\r\n", result);
            Assert.Contains("X-Served: loopback", result);
            Assert.EndsWith("hello", result);
            Assert.Equal("tabResponse", Ui.Get<TabControl>(form, "tabControl1").SelectedTab.Name);
         }
      }

      [Fact]
      public void SendRawPostDeliversTheTextAndShowsTheAnswer()
      {
         String raw = "POST /raw HTTP/1.1\r\nContent-Length: 3\r\n\r\nx=1";
         // the keep-alive server waits for the client to end its side and faults after three idle
         // seconds, so Result also proves the raw send closed its half
         using (OneShotServer server = new OneShotServer(Answer, true))
         using (Poster form = Ui.Open())
         {
            Ui.FillRaw(form, "127.0.0.1", server.Port, raw);
            Assert.Null(Ui.Click(form, "butSendRaw"));
            Assert.Equal(raw, server.Request.Result);
            // unlike the Post send, the raw answer is shown exactly as received
            Assert.Equal(Answer, Ui.Get<TextBox>(form, "txtResult").Text);
            Assert.Equal("tabResponse", Ui.Get<TabControl>(form, "tabControl1").SelectedTab.Name);
         }
      }

      [Fact]
      public void SendRawResetsTheButtonAfterAnError()
      {
         int closedPort;
         // after Dispose nothing listens on this port, so the connection fails
         using (OneShotServer closed = new OneShotServer(Answer))
         {
            closedPort = closed.Port;
         }
         using (Poster form = Ui.Open())
         {
            Ui.FillRaw(form, "127.0.0.1", closedPort, "POST / HTTP/1.0\r\n\r\n");
            Assert.NotNull(Ui.Click(form, "butSendRaw"));
            Button button = Ui.Get<Button>(form, "butSendRaw");
            // the failure still restores the button's caption and enables it
            Assert.Equal("Send Raw Post", button.Text);
            Assert.True(button.Enabled);
         }
      }

      [Fact]
      public void SendsWithMissingInputShowAMessageAndSendNothing()
      {
         using (OneShotServer server = new OneShotServer(Answer))
         using (Poster form = Ui.Open())
         {
            Ui.Get<TextBox>(form, "txtURL").Text = "http://127.0.0.1:" + server.Port + "/path";
            Assert.NotNull(Ui.Click(form, "butSend"));
            // Wait(300) returning false means no request reached the server
            Assert.False(server.Request.Wait(300));

            Ui.FillRaw(form, "", server.Port, "POST / HTTP/1.0\r\n\r\n");
            Assert.NotNull(Ui.Click(form, "butSendRaw"));
            Assert.False(server.Request.Wait(300));
            // the form stays on the raw tab after the missing-host message
            Assert.Equal("tabRaw", Ui.Get<TabControl>(form, "tabControl1").SelectedTab.Name);
         }
      }
   }
}
