using System.IO;

namespace DjJoox.Properties
{
    /// <summary>
    /// The program's embedded files. The user guide is a blank one-page placeholder PDF.
    /// </summary>
    internal class Resources
    {
        internal static byte[] Dj_Joox_user_guide
        {
            get
            {
                using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream("DjJoox.Properties.Dj_Joox_user_guide.pdf"))
                using (MemoryStream m = new MemoryStream())
                {
                    s.CopyTo(m);
                    return m.ToArray();
                }
            }
        }
    }
}
