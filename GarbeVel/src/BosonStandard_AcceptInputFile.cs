namespace GarbeVel
{
    /// <summary>
    /// The original Boson interface. Only its version is reported; no file holds its import.
    /// </summary>
    public class BosonStandard_AcceptInputFile
    {
        private const string s_VersionString = "1.0.0";

        public string GetVersionString()
        {
            return s_VersionString;
        }
    }
}
