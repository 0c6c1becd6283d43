namespace ElroLio.Toolbox.Resources
{
    /// <summary>
    /// Images named by this class (folder 020's activator dialog). Their files are not in the repo, so each is the
    /// blank placeholder image of this assembly.
    /// </summary>
    public static class Toolbox_Images
    {
        public static System.Drawing.Bitmap ElroLio_Diag_EnabledWhite_16
        {
            get { return Properties.Resources.empty; }
        }
    }
}
