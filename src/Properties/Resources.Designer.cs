namespace DayCare.Properties
{
   internal class Resources
   {
      private static System.Resources.ResourceManager resourceMan_ =
         new System.Resources.ResourceManager("DayCare.Properties.Resources", typeof(Resources).Assembly);

      internal static System.Drawing.Bitmap print
      {
         get { return (System.Drawing.Bitmap)resourceMan_.GetObject("print"); }
      }
   }
}
