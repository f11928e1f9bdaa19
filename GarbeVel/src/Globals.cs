namespace GarbeVel
{
    /// <summary>
    /// The settings, codes and handheld parameters that frmMain opens and hands to the other forms.
    /// </summary>
    public class Globals
    {
        public cls_Settings settings;
        public cls_Codes codes;
        public cls_HHParams hhparams;
    }
}
