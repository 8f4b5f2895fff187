namespace Language
{
    // The texts of the folder scan window.
    public static class Strings
    {
        public const string ADD_FOLDER = "Adding files from (";
        public const string CLOSE_BRACKET = ")";
        public const string FILE = " file";
        public const string FILES = " files";
    }
}
