namespace poster {
   using System;
   using System.Windows.Forms;

   static class Program
   {
      //start the application with the poster form
      [STAThread]
      static void Main()
      {
         Application.Run(new Poster());
      }
   }
}
