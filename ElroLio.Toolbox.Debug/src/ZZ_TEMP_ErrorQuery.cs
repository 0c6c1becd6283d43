namespace ElroLio.Toolbox.Core.ExternalData.Forms { public class ErrorQuery : System.Windows.Forms.Form { public void DisplayError(int c) { } } }
