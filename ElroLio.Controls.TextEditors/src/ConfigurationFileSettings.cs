namespace ElroLio.Controls.TextEditors
{
    internal static class ConfigurationFileSettings //Establish a class

    {
        internal static ResourceReference[] ConfigurationFiles; //the embedded configuration files that get deployed to the configuration directory.

        static ConfigurationFileSettings()
        {
            // Add entries here to deploy more files; each Filename must be unique or later entries
            // are skipped once the first is written.
            ConfigurationFiles = new[]
                                     {

                 //Add files to this list to decide which configuration files get deployed.

                new ResourceReference
                {
                    Filename = "Default.xml", 
                    Data = Properties.Resources.Default
                }, 
            };
        }

        public static void CreateConfigurations()
        {
            // Relative path, so the folder is resolved against the process's current working
            // directory, not the executable's folder.
            var configDir = "Configurations";
            if(!System.IO.Directory.Exists(configDir))
            {
                //Ensure that our config directory exists.

                System.IO.Directory.CreateDirectory(configDir);  //Creates all directories and subdirectories in the specified path unless they already exist.
            }

            //Ensure that a default configuration file exists
            foreach (var configFile in ConfigurationFiles)
            {
                var dstFile = System.IO.Path.Combine(configDir, configFile.Filename);  //Builds the path of the file inside the 'Configurations' directory.
                // An existing file is never overwritten, so user edits to a deployed configuration
                // survive restarts; only missing files are written.
                if (!System.IO.File.Exists(dstFile))
                {
                    System.IO.File.WriteAllText(dstFile, configFile.Data);  //Writes out the contents of the file.
                }
            }

            var x = System.IO.File.Exists("SciLexer.dll");

        }

        /// <summary>
        /// Pairs a target file name with the embedded text written to it.
        /// </summary>
        internal sealed class ResourceReference
        {
            public ResourceReference()
            {
            }

            public string Filename { get; set; }
            public string Data { get; set; }
        }
    }
}
