namespace ElroLio.Toolbox.Manufacturers.Ford {
    /// <summary>
    ///Represents a method that receives a range of supported modules to add to a list.
    ///</summary>
    public delegate void InvokedCmbAddRange (SupportedECM[] SupportedECM);
}
