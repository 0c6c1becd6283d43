/*
 * Pairs a Windows Forms form with a file name string; the constructor sets neither, so both start
 * null.
 */
using System.Windows.Forms;

namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class FormImageObject
    {
        #region Data Members
        
        public Form FrmRef { get; set; }
        public string FileNameRef { get; set; }
        #endregion
        /// <summary>
        /// CTor
        /// </summary>
        public FormImageObject()
        {
        }
    }
}
