//forms are made one test at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace poster.Tests {
   using System;
   using System.Diagnostics;
   using System.Globalization;
   using System.IO;
   using System.Net;
   using System.Net.Sockets;
   using System.Text;
   using System.Text.RegularExpressions;
   using System.Threading.Tasks;
   using System.Windows.Forms;
   using Xunit;

   //helpers that drive a shown poster form as a user would
   static class Ui
   {
      public static Poster Open()
      {
         Poster form = new Poster();
         form.Show();
         Application.DoEvents();
         return form;
      }

      public static T Get<T>(Form form, String name) where T : Control
      {
         return (T)form.Controls.Find(name, true)[0];
      }

      //the post data rows a/1 and b/2 and the custom header row X-Test/yes
      public static void FillPost(Form form, String url)
      {
         Get<TextBox>(form, "txtURL").Text = url;
         Get<DataGridView>(form, "dgPostData").Rows.Add("a", "1");
         Get<DataGridView>(form, "dgPostData").Rows.Add("b", "2");
         Get<DataGridView>(form, "dgHeader").Rows.Add("X-Test", "yes");
      }

      //the raw tab's host, port and request text
      public static void FillRaw(Form form, String host, int port, String raw)
      {
         Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
         Get<TextBox>(form, "txtHost").Text = host;
         Get<TextBox>(form, "txtPort").Text = Convert.ToString(port);
         Get<TextBox>(form, "txtRaw").Text = raw;
      }

      //answers the save dialog with a full path
      public static Action<Form> SaveAs(String path)
      {
         return dialog =>
         {
            foreach (Control control in dialog.Controls)
            {
               if (control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
               {
                  control.Text = path;
               }
            }
            foreach (Control control in dialog.Controls)
            {
               if (control is Button && control.Text == "Save")
               {
                  ((Button)control).PerformClick();
               }
            }
         };
      }

      //clicks an export button, saves the script to a temp file, checks it with perl -c and returns it
      public static String Export(Form form, String button)
      {
         String path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pl");
         Assert.NotNull(Click(form, button, SaveAs(path)));
         String script = File.ReadAllText(path);
         Process perl = Process.Start(new ProcessStartInfo("perl", "-c \"" + path + "\"") { UseShellExecute = false, RedirectStandardError = true });
         String errors = perl.StandardError.ReadToEnd();
         perl.WaitForExit();
         File.Delete(path);
         Assert.True(perl.ExitCode == 0, errors);
         return script;
      }

      //the value that the pattern's group takes in the text is an HTTP date (RFC 1123)
      public static void AssertHttpDate(String text, String pattern)
      {
         DateTime.ParseExact(Regex.Match(text, pattern).Groups[1].Value, "r", CultureInfo.InvariantCulture);
      }

      //clicks a button while a timer answers the modal form it opens; returns that form, or null
      public static Form Click(Form form, String button, Action<Form> answer = null)
      {
         Form shown = null;
         Timer timer = new Timer();
         timer.Interval = 100;
         timer.Tick += delegate
         {
            foreach (Form open in Application.OpenForms)
            {
               if (open != form)
               {
                  shown = open;
               }
            }
            if (shown != null)
            {
               timer.Stop();
               (answer ?? (dialog => dialog.Close()))(shown);
            }
         };
         timer.Start();
         Get<Button>(form, button).PerformClick();
         timer.Stop();
         timer.Dispose();
         return shown;
      }
   }

   //a listener on 127.0.0.1 that reads one request, answers it and closes the connection;
   //one that keeps alive first waits for the client to end its side, and fails after three idle seconds
   class OneShotServer : IDisposable
   {
      TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
      public Task<String> Request;

      public OneShotServer(String answer, bool keepAlive = false)
      {
         listener.Start();
         Request = Task.Run(() =>
         {
            using (TcpClient client = listener.AcceptTcpClient())
            {
               NetworkStream stream = client.GetStream();
               String request = "";
               byte[] buffer = new byte[4096];
               int read = 1;
               while (read > 0 && !IsComplete(request))
               {
                  read = stream.Read(buffer, 0, buffer.Length);
                  request = request + Encoding.ASCII.GetString(buffer, 0, read);
               }
               byte[] reply = Encoding.ASCII.GetBytes(answer);
               stream.Write(reply, 0, reply.Length);
               if (keepAlive)
               {
                  stream.ReadTimeout = 3000;
                  stream.Read(buffer, 0, buffer.Length);
               }
               return request;
            }
         });
      }

      public int Port
      {
         get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
      }

      //the headers have ended and as many body bytes as Content-Length names have come
      static bool IsComplete(String request)
      {
         int end = request.IndexOf("\r\n\r\n");
         Match length = Regex.Match(request, @"Content-Length: (\d+)", RegexOptions.IgnoreCase);
         return end >= 0 && (!length.Success || request.Length - end - 4 >= Int32.Parse(length.Groups[1].Value));
      }

      public void Dispose()
      {
         listener.Stop();
      }
   }
}
