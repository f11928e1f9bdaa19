namespace GarbeVel
{
    public class Constants_Interface_Common
    {
        /// <summary>
        /// Class containing all the constants for the application
        /// </summary>
        public static class Constants
        {
            /// <summary>
            /// Results enumerated
            /// </summary>
            public enum r_Results
            {
                /// <summary>
                /// The order of values sets their numbers starting at zero, so reordering them
                /// changes any stored or compared numeric result.
                /// </summary>
                Results_Cancelled,
                Results_Finished,
                Results_Failed,
                Results_Success

            }
        }
    }
}
