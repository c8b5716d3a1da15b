/*
 * checks the Perl export of the Post tab: Ui.Export clicks the button, saves the script through
 * the save dialog, compiles it with perl -c and returns its text.
 */
namespace poster.Tests {
   using System;
   using System.Windows.Forms;
   using Xunit;

   public class PerlTests
   {
      [Fact]
      public void ExportPostToPerlSavesAScriptWithTheCheckedHeaders()
      {
         using (Poster form = Ui.Open())
         {
            Ui.FillPost(form, "http://127.0.0.1:8080/path");
            Ui.Get<CheckBox>(form, "chkIfModifiedSince").Checked = true;
            Ui.Get<DataGridView>(form, "dgPostData").Rows.Add("m", "a@b.c\"$");
            String script = Ui.Export(form, "butExportPerl");
            Assert.Contains("my $url = \"http://127.0.0.1:8080/path\";", script);
            // rows join as name=value with &, and the @, double quote and $ in a value each get a
            // backslash so Perl keeps them literal
            Assert.Contains("my $post_data = \"a=1&b=2&m=a\\@b.c\\\"\\$\";", script);
            Assert.Contains("new HTTP::Headers\r\n\t\tAccept => $accept,\r\n\t\tContent_Type => $content_type,\r\n", script);
            Assert.Contains("\t\tCache_Control => $cache_control,\r\n\t\tAccept_Language => $accept_language,\r\n", script);
            Assert.Contains("$ua->agent($user_agent);", script);
            Assert.Contains("my $X_Test_custom_header = \"yes\";", script);
            // hyphens in header names become underscores, and the custom header ends the list with
            // a semicolon
            Assert.Contains("\t\tX_Test => $X_Test_custom_header;\r\n", script);
            Ui.AssertHttpDate(script, "my \\$if_modified_since = \"(.*)\";");
         }
      }

      [Fact]
      public void ExportPostToPerlWithNoHeaderInTheList()
      {
         using (Poster form = Ui.Open())
         {
            Ui.Get<TextBox>(form, "txtURL").Text = "http://127.0.0.1:8080/path";
            foreach (Control control in Ui.Get<Panel>(form, "panel1").Controls)
            {
               // the user agent box stays checked: the first test shows it goes through
               // $ua->agent, not the header list, so the list comes out empty
               if (control is CheckBox && control.Name != "chkUserAgent")
               {
                  ((CheckBox)control).Checked = false;
               }
            }
            Assert.Contains("my $header = new HTTP::Headers;\r\n", Ui.Export(form, "butExportPerl"));
         }
      }
   }
}
