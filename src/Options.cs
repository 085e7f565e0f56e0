/*
 * Loads the owner's settings from the database into the form's controls when the form opens, and
 * writes them all back when Save is pressed. ReadRows is the shared read path: it runs one query
 * and hands each row to a callback that fills a control. FillCombo uses ReadRows to rebuild the
 * pick lists. Two lists record which OptionNumber sits at each position of the checked list and
 * the auto DJ combo, so Save can turn a position back into a key. LoadOptions runs before
 * LoadLists, and every maintenance form opened through OpenForm triggers LoadLists again when it
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DjJoox
{
    /// <summary>
    /// The owner's screen. Save writes the UserOptions flags 1-10 and values 3, 9, 10, 19 and 46,
    /// the ScreenElements flags, the AutoDJType choice and the Settings row; Jukebox reloads all
    /// of them when this form closes. The buttons open the owner's maintenance forms.
    /// </summary>
    public partial class Options : Form
    {
        // UserOptions rows 1-10, in order
        CheckBox[] chkOptions;
        // UserOptions rows whose OptionValue is edited, and their boxes
        int[] intValueOptions = { 3, 9, 10, 19, 46 };
        /// <summary>
        /// Parallel to intValueOptions: nudValues[i] edits the OptionValue of row
        /// intValueOptions[i], so both arrays must keep the same length and order.
        /// </summary>
        NumericUpDown[] nudValues;

        // the OptionNumber of each item of clbScreenElements and cmbAutoDJType
        List<int> lstScreenElementNumbers = new List<int>();
        /// <summary>
        /// Each number is added just before its item, so a control item's index is also its index
        /// in these lists.
        /// </summary>
        List<int> lstAutoDJTypeNumbers = new List<int>();

        public Options()
        {
            InitializeComponent();
            // Index 0-9 stands for OptionNumber 1-10; LoadOptions subtracts one and Save adds one.
            chkOptions = new CheckBox[] { chkOption1, chkOption2, chkOption3, chkOption4, chkOption5, chkOption6, chkOption7, chkOption8, chkOption9, chkOption10 };
            // The order must match intValueOptions: nudOption19 is at index 3 because 19 is at
            // index 3 there.
            nudValues = new NumericUpDown[] { nudOption3, nudOption9, nudOption10, nudOption19, nudOption46 };
        }

        private void Options_Load(object sender, EventArgs e)
        {
            this.Text = "Dj Joox  (" + this.Name + ")";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // With no control box, the form can only be left through Back.
            this.ControlBox = false;

            GetColorScheme();
            AlertControlSettings();
            // LoadOptions selects each stored Settings value in its combo box, and LoadLists then
            // rebuilds the lists around those selections.
            LoadOptions();
            LoadLists();
        }

        /**************************/
        /*set the colors of the ui*/
        /**************************/
        private void GetColorScheme()
        {
            GetColorScheme getColorScheme = new GetColorScheme();
            getColorScheme.GetColors();
            this.BackColor = Color.FromArgb(getColorScheme.intRedHex, getColorScheme.intGreenHex, getColorScheme.intBlueHex);
            txtWelcomeMessage.BackColor = this.BackColor;
            txtNewPlaylistName.BackColor = this.BackColor;
        }

        //alert control settings
        public void AlertControlSettings()
        {
            this.acMessage.AutoFormDelay = 2000;
            this.acMessage.AppearanceCaption.Font = new Font("Segoe UI", 12);
            this.acMessage.AppearanceText.Font = new Font("Segoe UI", 12);
            this.acMessage.AllowHotTrack = false;
        }

        /************************************************/
        //read the options, screen elements, auto dj type
        //and settings into the controls
        /************************************************/
        private void LoadOptions()
        {
            ReadRows("select OptionNumber, OptionFlag, OptionValue from UserOptions order by OptionNumber", objReader =>
            {
                int intOptionNumber = Convert.ToInt32(objReader["OptionNumber"]);
                // Rows outside 1-10 skip the check boxes but may still carry an edited value; for
                // example, row 19 sets only nudValues[3].
                if (intOptionNumber >= 1 && intOptionNumber <= 10)
                {
                    // The flag is compared as text: a bit column converts to "True" or "False",
                    // and NULL converts to "", so anything but "True" leaves the box unchecked.
                    chkOptions[intOptionNumber - 1].Checked = Convert.ToString(objReader["OptionFlag"]) == "True";
                }
                // IndexOf gives -1 for rows that have no edited value; for example, 5 gives -1 and
                // 46 gives 4.
                int intIndex = Array.IndexOf(intValueOptions, intOptionNumber);
                if (intIndex >= 0 && objReader["OptionValue"] != DBNull.Value)
                {
                    // The value is kept between 0 and the box's Maximum, because assigning a value
                    // outside the box's range throws. A stored -3 shows as 0, and a value above
                    // Maximum shows as Maximum.
                    nudValues[intIndex].Value = Math.Min(nudValues[intIndex].Maximum, Math.Max(0, Convert.ToDecimal(objReader["OptionValue"])));
                }
            });

            ReadRows("select OptionNumber, OptionDescription, OptionFlag from ScreenElements order by OptionNumber", objReader =>
            {
                lstScreenElementNumbers.Add(Convert.ToInt32(objReader["OptionNumber"]));
                // The item text is the number, two spaces and the trimmed description, for example
                // "3  Description". The check state comes from the flag.
                clbScreenElements.Items.Add(Convert.ToString(objReader["OptionNumber"]) + "  " + Convert.ToString(objReader["OptionDescription"]).Trim(), Convert.ToString(objReader["OptionFlag"]) == "True");
            });

            ReadRows("select OptionNumber, OptionDescription, OptionFlag from AutoDJType order by OptionNumber", objReader =>
            {
                lstAutoDJTypeNumbers.Add(Convert.ToInt32(objReader["OptionNumber"]));
                cmbAutoDJType.Items.Add(Convert.ToString(objReader["OptionDescription"]).Trim());
                if (Convert.ToString(objReader["OptionFlag"]) == "True")
                {
                    // If several rows are flagged, the last one read stays selected. If none is
                    // flagged, nothing is selected and Save leaves AutoDJType unchanged.
                    cmbAutoDJType.SelectedIndex = cmbAutoDJType.Items.Count - 1;
                }
            });

            // the stored choices go into their combo boxes first, so LoadLists keeps them
            ReadRows("select WelcomeMessage, AutoDjMinutes, DjCommentVoice, AutoDJPlaylist, AutoDJUserPlaylist, AutoDJSuggestedSongForUser, ColorSchemeName from Settings where SettingsID = 1", objReader =>
            {
                txtWelcomeMessage.Text = Convert.ToString(objReader["WelcomeMessage"]).Trim();
                if (objReader["AutoDjMinutes"] != DBNull.Value)
                {
                    // Clamped the same way as the option values above.
                    nudAutoDjMinutes.Value = Math.Min(nudAutoDjMinutes.Maximum, Math.Max(0, Convert.ToDecimal(objReader["AutoDjMinutes"])));
                }
                ComboBox[] cmbSettings = { cmbDjCommentVoice, cmbAutoDJPlaylist, cmbAutoDJUserPlaylist, cmbAutoDJSuggestedSongForUser, cmbColorScheme };
                string[] strColumns = { "DjCommentVoice", "AutoDJPlaylist", "AutoDJUserPlaylist", "AutoDJSuggestedSongForUser", "ColorSchemeName" };
                for (int i = 0; i < cmbSettings.Length; i++)
                {
                    // Items.Add returns the new item's index, so the stored value is added and
                    // selected in one step. A NULL column becomes an empty item.
                    cmbSettings[i].SelectedIndex = cmbSettings[i].Items.Add(Convert.ToString(objReader[strColumns[i]]).Trim());
                }
            });
        }

        /************************************************/
        //(re)fill the lists of voices, colour schemes,
        //playlists and users, keeping what is chosen;
        //a maintenance form may have changed them
        /************************************************/
        private void LoadLists()
        {
            FillCombo(cmbDjCommentVoice, "select VoiceDescription as Item from Voices", true);
            FillCombo(cmbColorScheme, "select ColorSchemeName as Item from ColorSchemes order by ColorSchemeName", false);
            FillCombo(cmbAutoDJPlaylist, "select PlaylistName as Item from PlaylistMaster order by PlaylistName", true);
            // This list gets no empty item, so nothing is selected until a playlist is picked,
            // which btnEditPlaylist_Click checks for.
            FillCombo(cmbEditPlaylist, "select PlaylistName as Item from PlaylistMaster order by PlaylistName", false);
            FillCombo(cmbAutoDJUserPlaylist, "select UserName as Item from UserPlaylistMaster order by UserName", true);
            FillCombo(cmbAutoDJSuggestedSongForUser, "select UserName as Item from UserPlaylistMaster order by UserName", true);
        }

        // an empty first item stands for "none"; a chosen value no longer listed stays in the list
        private void FillCombo(ComboBox cmbList, string strSelect, bool blnEmptyItem)
        {
            // The selection is read before Clear removes it; no selection (null) becomes "".
            string strChosen = Convert.ToString(cmbList.SelectedItem);
            cmbList.Items.Clear();
            if (blnEmptyItem)
            {
                cmbList.Items.Add("");
            }
            ReadRows(strSelect, objReader =>
            {
                string strItem = Convert.ToString(objReader["Item"]).Trim();
                // Skips duplicates, including a row that trims to "" when the empty item is
                // already there.
                if (!cmbList.Items.Contains(strItem))
                {
                    cmbList.Items.Add(strItem);
                }
            });
            // Keeps a stored choice that the query no longer returns, so Save writes the same
            // value back instead of losing it. An empty choice is never added here.
            if (strChosen != "" && !cmbList.Items.Contains(strChosen))
            {
                cmbList.Items.Add(strChosen);
            }
            // The selection is restored by value, because item positions change after the refill.
            cmbList.SelectedItem = strChosen;
        }

        // one query, one connection: closing the connection closes its reader
        private void ReadRows(string strSelect, Action<SqlDataReader> ReadRow)
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                // Each row is passed to ReadRow while the reader is positioned on it, so the
                // callback must read its columns during the call.
                SqlDataReader objReader = new SqlCommand(strSelect, objConnection).ExecuteReader();
                while (objReader.Read())
                {
                    ReadRow(objReader);
                }
            }
            finally
            {
                if (objConnection != null)
                {
                    // Runs even when the query or a callback throws, so the connection is closed
                    // while the exception still reaches the caller.
                    objConnection.Close();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // All updates run on one connection as separate commands. If one throws, the updates
            // before it stay written, the rest are skipped and no success message is shown.
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                for (int i = 0; i < chkOptions.Length; i++)
                {
                    // Box i writes row i+1 as 1 when checked and 0 when not.
                    SaveOption(objConnection, "update UserOptions set OptionFlag = @Value where OptionNumber = @OptionNumber", i + 1, chkOptions[i].Checked ? 1 : 0);
                }
                for (int i = 0; i < intValueOptions.Length; i++)
                {
                    // The cast to int drops any fraction; for example, 2.7 is written as 2.
                    SaveOption(objConnection, "update UserOptions set OptionValue = @Value where OptionNumber = @OptionNumber", intValueOptions[i], (int)nudValues[i].Value);
                }
                for (int i = 0; i < lstScreenElementNumbers.Count; i++)
                {
                    // Item i of the checked list pairs with lstScreenElementNumbers[i], which
                    // holds the row's real OptionNumber.
                    SaveOption(objConnection, "update ScreenElements set OptionFlag = @Value where OptionNumber = @OptionNumber", lstScreenElementNumbers[i], clbScreenElements.GetItemChecked(i) ? 1 : 0);
                }
                // one auto DJ type at a time
                if (cmbAutoDJType.SelectedIndex >= 0)
                {
                    // One statement sets the chosen row to 1 and every other row to 0. For
                    // example, choosing row 3 out of rows 1-4 leaves only row 3 flagged.
                    SaveOption(objConnection, "update AutoDJType set OptionFlag = case when OptionNumber = @OptionNumber then @Value else 0 end", lstAutoDJTypeNumbers[cmbAutoDJType.SelectedIndex], 1);
                }

                SqlCommand objCommand = new SqlCommand("update Settings set WelcomeMessage = @WelcomeMessage, AutoDjMinutes = @AutoDjMinutes, DjCommentVoice = @DjCommentVoice, " +
                    "AutoDJPlaylist = @AutoDJPlaylist, AutoDJUserPlaylist = @AutoDJUserPlaylist, AutoDJSuggestedSongForUser = @AutoDJSuggestedSongForUser, " +
                    "ColorSchemeName = @ColorSchemeName where SettingsID = 1", objConnection);
                objCommand.Parameters.AddWithValue("@WelcomeMessage", txtWelcomeMessage.Text.Trim());
                objCommand.Parameters.AddWithValue("@AutoDjMinutes", (int)nudAutoDjMinutes.Value);
                // An unselected combo becomes "", so a cleared choice is stored as an empty
                // string, not NULL.
                objCommand.Parameters.AddWithValue("@DjCommentVoice", Convert.ToString(cmbDjCommentVoice.SelectedItem));
                objCommand.Parameters.AddWithValue("@AutoDJPlaylist", Convert.ToString(cmbAutoDJPlaylist.SelectedItem));
                objCommand.Parameters.AddWithValue("@AutoDJUserPlaylist", Convert.ToString(cmbAutoDJUserPlaylist.SelectedItem));
                objCommand.Parameters.AddWithValue("@AutoDJSuggestedSongForUser", Convert.ToString(cmbAutoDJSuggestedSongForUser.SelectedItem));
                objCommand.Parameters.AddWithValue("@ColorSchemeName", Convert.ToString(cmbColorScheme.SelectedItem));
                objCommand.ExecuteNonQuery();
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
            // Reached only when every update finished without throwing.
            acMessage.Show(this, "Success", "Changes have been saved.");
        }

        private void SaveOption(SqlConnection objConnection, string strUpdate, int OptionNumber, int Value)
        {
            // Both parameters are passed as ints; each caller's statement uses @Value and
            // @OptionNumber.
            SqlCommand objCommand = new SqlCommand(strUpdate, objConnection);
            objCommand.Parameters.AddWithValue("@Value", Value);
            objCommand.Parameters.AddWithValue("@OptionNumber", OptionNumber);
            objCommand.ExecuteNonQuery();
        }

        // the owner's forms open modal over this one; afterwards the lists are refreshed
        private void OpenForm(Form frmOwner)
        {
            // The using disposes the form as soon as ShowDialog returns, so each button passes in
            // a new instance.
            using (frmOwner)
            {
                frmOwner.StartPosition = FormStartPosition.CenterParent;
                frmOwner.ShowDialog(this);
            }
            // Runs whatever the dialog result, since any maintenance form may have added, renamed
            // or removed voices, schemes, playlists or users.
            LoadLists();
        }

        private void btnUserMaintenance_Click(object sender, EventArgs e)
        {
            OpenForm(new UserMaintenance());
        }

        private void btnMaintainPlaylists_Click(object sender, EventArgs e)
        {
            OpenForm(new MaintainPlaylists());
        }

        private void btnMaintainUserPlaylists_Click(object sender, EventArgs e)
        {
            OpenForm(new MaintainUserPlaylists());
        }

        private void btnMaintainDjComments_Click(object sender, EventArgs e)
        {
            OpenForm(new MaintainDjComments());
        }

        private void btnMaintainRequests_Click(object sender, EventArgs e)
        {
            OpenForm(new MaintainRequests());
        }

        private void btnMaintainSongHistory_Click(object sender, EventArgs e)
        {
            OpenForm(new MaintainSongHistory());
        }

        private void btnAutoDJFilters_Click(object sender, EventArgs e)
        {
            OpenForm(new AutoDJByArtistGenreDecade());
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            OpenForm(new Setup());
        }

        // "Y": PlaylistByArtistGenreDecade creates the playlist from the chosen artists, genres and decades
        private void btnNewPlaylist_Click(object sender, EventArgs e)
        {
            string strPlaylistName = txtNewPlaylistName.Text.Trim();
            // The name is trimmed first, so a name of only spaces counts as empty.
            if (strPlaylistName == "")
            {
                acMessage.Show(this, "Error", "Please enter a playlist name.");
            }
            else if (PlaylistExists(strPlaylistName))
            {
                acMessage.Show(this, "Error", "Playlist " + strPlaylistName + " already exists.");
            }
            else
            {
                // The box is cleared before the form opens, so the same name isn't left ready to
                // submit again.
                txtNewPlaylistName.Text = "";
                OpenForm(new PlaylistByArtistGenreDecade(strPlaylistName, "Y"));
            }
        }

        private bool PlaylistExists(string PlaylistName)
        {
            SqlConnection objConnection = null;
            try
            {
                objConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                objConnection.Open();

                SqlCommand objCommand = new SqlCommand("select PlaylistName from PlaylistMaster where PlaylistName = @PlaylistName", objConnection);
                objCommand.Parameters.AddWithValue("@PlaylistName", PlaylistName);
                // Read() returns true when at least one row has this name.
                return objCommand.ExecuteReader().Read();
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                }
            }
        }

        private void btnEditPlaylist_Click(object sender, EventArgs e)
        {
            // -1 means nothing is picked, since this list has no empty item to fall back on.
            if (cmbEditPlaylist.SelectedIndex < 0)
            {
                acMessage.Show(this, "Error", "Please select a playlist.");
            }
            else
            {
                OpenForm(new EditPlaylist(Convert.ToString(cmbEditPlaylist.SelectedItem)));
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
