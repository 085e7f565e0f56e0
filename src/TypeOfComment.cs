using System;
using System.Drawing;
using System.Windows.Forms;

namespace DjJoox
{
    /// <summary>
    /// Asks how a dedication is made: typed (TypeComment), recorded (SpeakComment) or none. The
    /// three values go unchanged to the chosen form, which saves the comment to the queue or to
    /// the playlist.
    /// </summary>
    public partial class TypeOfComment : Form
    {
        string strGuid;
        int intGuidSequence;
        string strPlaylistName;

        public TypeOfComment(string Guid, int GuidSequence, string PlaylistName)
        {
            InitializeComponent();
            strGuid = Guid;
            intGuidSequence = GuidSequence;
            strPlaylistName = PlaylistName;
        }

        private void TypeOfComment_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            GetColorScheme();
        }

        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
        }

        private void btnType_Click(object sender, EventArgs e)
        {
            TypeComment frmTypeComment = new TypeComment(strGuid, intGuidSequence, strPlaylistName);
            frmTypeComment.StartPosition = FormStartPosition.CenterParent;
            frmTypeComment.ShowDialog(this);
            Close();
        }

        private void btnSpeak_Click(object sender, EventArgs e)
        {
            SpeakComment frmSpeakComment = new SpeakComment(strGuid, intGuidSequence, strPlaylistName);
            frmSpeakComment.StartPosition = FormStartPosition.CenterParent;
            frmSpeakComment.ShowDialog(this);
            Close();
        }

        // "No comment": the caller queues the song without one.
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
