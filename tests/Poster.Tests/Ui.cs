using Xunit;

//forms are made one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace poster.Tests {
   using System;
   using System.Windows.Forms;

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
}
