/*
 * checks the form's start state and its plain input wiring: the default presets, the preset and
 * check box handlers, and the exit button.
 */
namespace poster.Tests {
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using Xunit;

   public class PosterTests
   {
      [Fact]
      public void StartSelectsFirstPresetsAndLoadsAcceptResource()
      {
         using (Poster form = Ui.Open())
         {
            TabControl tabs = Ui.Get<TabControl>(form, "tabControl1");
            Assert.Equal(new[] { "Post", "Raw", "Response" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text });
            Assert.Equal("Internet Explorer 7", Ui.Get<ComboBox>(form, "cmbUserAgent").Text);
            Assert.Contains("MSIE 7.0", Ui.Get<TextBox>(form, "txtUserAgent").Text);
            Assert.Equal("True", Ui.Get<ComboBox>(form, "cmbKeepAlive").Text);
            String accept = new ComponentResourceManager(typeof(Poster)).GetString("txtAccept.Text");
            Assert.Contains("*/*", accept);
            Assert.Equal(accept, Ui.Get<TextBox>(form, "txtAccept").Text);
         }
      }

      [Fact]
      public void CommonUserAgentsFillTheUserAgentBox()
      {
         using (Poster form = Ui.Open())
         {
            ComboBox presets = Ui.Get<ComboBox>(form, "cmbUserAgent");
            TextBox userAgent = Ui.Get<TextBox>(form, "txtUserAgent");
            // choosing a preset replaces the user agent text with that browser's agent string
            presets.SelectedItem = "Mozilla Firefox 2";
            Assert.Contains("Firefox/2.0", userAgent.Text);
            presets.SelectedItem = "Internet Explorer 6";
            Assert.Contains("MSIE 6.0", userAgent.Text);
         }
      }

      [Fact]
      public void HeaderCheckBoxesEnableTheirInputs()
      {
         using (Poster form = Ui.Open())
         {
            // each header check box enables or disables its input as it changes
            Ui.Get<CheckBox>(form, "chkAccept").Checked = false;
            Assert.False(Ui.Get<TextBox>(form, "txtAccept").Enabled);
            Ui.Get<CheckBox>(form, "chkCookie").Checked = true;
            Assert.True(Ui.Get<TextBox>(form, "txtCookie").Enabled);
         }
      }

      [Fact]
      public void ExitClosesTheForm()
      {
         // no using block here: a null result from Ui.Click means no other form opened, and the
         // click closes and disposes the form itself; DoEvents then pumps the messages the close
         // left queued
         Poster form = Ui.Open();
         Assert.Null(Ui.Click(form, "butExit"));
         Assert.True(form.IsDisposed);
         Application.DoEvents();
      }
   }
}
