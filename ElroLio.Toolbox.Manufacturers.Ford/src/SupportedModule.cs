namespace ElroLio.Toolbox.Manufacturers.Ford
{
    /// <summary>
    /// Supported module names in the API for Ford 
    /// </summary>
    public class SupportedModule
    {
        /// <summary>
        /// Initializes a new instance of the SupportedModule class.
        /// </summary>
        public SupportedModule ()
        {
        }
        /// <summary>
        /// Gets or sets the arconynm.
        /// </summary>
        /// <value>The arconynm.</value>
        public string Arconynm { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }


        /// <summary>
        /// Gets or sets the transfer address.
        /// </summary>
        /// <value>The transfer address.</value>
        public string TransferAddress { get; set; }

        /// <summary>
        /// Gets or sets the recieve address.
        /// </summary>
        /// <value>The recieve address.</value>
        public string RecieveAddress { get; set; }


        /// <summary>
        /// Gets or sets the address hex.
        /// </summary>
        /// <value>The address hex.</value>
        public string AddressHex { get; set; }
    }
}
