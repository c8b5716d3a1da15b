/*
 * checks the Raw tab: rendering the Post tab's inputs as a raw request, refusing empty post data,
 * and exporting raw text as a Perl socket script.
 */
namespace poster.Tests {
   using System;
   using System.Windows.Forms;
   using Xunit;

   public class RawTests
   {
      [Fact]
      public void GenerateRawRequestWritesTheRequestOnTheRawTab()
      {
         using (Poster form = Ui.Open())
         {
            Ui.FillPost(form, "http://127.0.0.1:8080/path?q=1");
            Ui.Get<CheckBox>(form, "chkIfModifiedSince").Checked = true;
            Assert.Null(Ui.Click(form, "butGenerateRaw"));
            String raw = Ui.Get<TextBox>(form, "txtRaw").Text;
            // the request line keeps the URL's path and query, and Host drops the port;
            // Content-Length 7 is the length of a=1&b=2
            Assert.StartsWith("POST /path?q=1 HTTP/1.1\r\n", raw);
            Assert.Contains("\r\nHost: 127.0.0.1\r\n", raw);
            Assert.Contains("\r\nContent-Length: 7\r\n", raw);
            Assert.Contains("\r\nContent-Type: application/x-www-form-urlencoded\r\n", raw);
            // the custom header comes last, then the blank line and the body
            Assert.EndsWith("\r\nX-Test: yes\r\n\r\na=1&b=2", raw);
            Ui.AssertHttpDate(raw, "\r\nIf-Modified-Since: (.*)\r\n");
            // rendering also fills the raw tab's host and port from the URL
            Assert.Equal("127.0.0.1", Ui.Get<TextBox>(form, "txtHost").Text);
            Assert.Equal("8080", Ui.Get<TextBox>(form, "txtPort").Text);
            Assert.Equal("tabRaw", Ui.Get<TabControl>(form, "tabControl1").SelectedTab.Name);
         }
      }

      [Fact]
      public void RawRequestWithoutPostDataIsRefused()
      {
         using (Poster form = Ui.Open())
         {
            Ui.Get<TextBox>(form, "txtURL").Text = "http://127.0.0.1/path";
            // with no post data rows, renderRawPost throws a plain Exception with this message
            Assert.Equal("No post data entered", Assert.Throws<Exception>(() => form.renderRawPost()).Message);
         }
      }

      [Fact]
      public void ExportRawPostToPerlSavesAScriptForTheRawTabsHost()
      {
         using (Poster form = Ui.Open())
         {
            Ui.FillRaw(form, "127.0.0.1", 8080, "POST /raw HTTP/1.0\r\nContent-Length: 15\r\n\r\nm=a@b.c&q=\"$1\\\"");
            String script = Ui.Export(form, "butExportRawPerl");
            // each CRLF becomes a Perl \n, and each @, $, double quote and backslash gets a
            // backslash
            Assert.Contains("$request = \"POST /raw HTTP/1.0\\nContent-Length: 15\\n\\nm=a\\@b.c&q=\\\"\\$1\\\\\\\"\";", script);
            // command-line arguments, when given, take the place of this host and port
            Assert.Contains("my $host = shift || '127.0.0.1';", script);
            Assert.Contains("my $port = shift || 8080;", script);
            Assert.Contains("\tprint $sock \"$request\";\r\n\tshutdown($sock, 1);", script);
         }
      }
   }
}
