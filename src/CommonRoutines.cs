/*
 * Rebuilds a database list of the installed speech voices that can actually be used.
 * CheckInstalledVoice first clears the list through spdVoiceTable with action D, then tries each
 * installed voice and records only the working ones with action A. spdVoiceTable sends the current
 * values of the VoiceDescription, VoiceIndex and VoiceAction fields, so these must be set before
 * each call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Speech.Synthesis;

namespace DjJoox
{
    class CommonRoutines
    {
        //Variables
        public string GoodVoice;
        private string VoiceDescription;
        private Int32 VoiceIndex;
        private String VoiceAction;
        /// <summary>
        /// Starts at -1 so the first working voice is stored with index 0.
        /// </summary>
        Int32 VoiceCounter = -1;

        public CommonRoutines()
        {
        }
        public void CheckInstalledVoice()
        {
            VoiceAction = "D"; //Delete Voices
            VoiceDescription = "";
            // The delete call still sends a description and an index, so they are reset to empty
            // and zero first.
            VoiceIndex = 0;
            VoiceCounter = -1;
            spdVoiceTable(VoiceAction);

            VoiceAction = "A";
            SpeechSynthesizer speechSynthesizer = new SpeechSynthesizer();
            foreach (InstalledVoice iv in speechSynthesizer.GetInstalledVoices())
            {
                try
                {    
                    VoiceDescription = iv.VoiceInfo.Name.ToString();
                    // Selecting the voice and speaking an empty string at zero volume tests it
                    // silently; any exception marks it unusable.
                    speechSynthesizer.SelectVoice(VoiceDescription);
                    speechSynthesizer.Volume = 0;  // To mute voice  
                    speechSynthesizer.Speak("");               
                    // Counts only working voices, so indexes stay consecutive: if the second of
                    // three voices fails, the other two get 0 and 1.
                    VoiceCounter++;
                    GoodVoice = "Y";
                }
                catch
                {
                    GoodVoice = "N";
                }

                if (GoodVoice == "Y")
                {
                    VoiceIndex = VoiceCounter;
                    spdVoiceTable(VoiceAction);
                }

            }
            speechSynthesizer.Dispose();
        }
        public void spdVoiceTable(string voiceAction)
        {

            SqlConnection Connect = null;
            try
            {
                Connect = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                Connect.Open();
                SqlCommand VoiceCommand = new SqlCommand("ManageVoices", Connect);
                VoiceCommand.CommandType = CommandType.StoredProcedure;
                VoiceCommand.Parameters.Add("@VoiceDescription", SqlDbType.Char, 200);
                VoiceCommand.Parameters["@VoiceDescription"].Value = VoiceDescription.Trim();
                VoiceCommand.Parameters.Add("@VoiceIndex", SqlDbType.Int);
                VoiceCommand.Parameters["@VoiceIndex"].Value = VoiceIndex;
                VoiceCommand.Parameters.Add("@VoiceAction", SqlDbType.Char, 1);
                VoiceCommand.Parameters["@VoiceAction"].Value = VoiceAction;
                VoiceCommand.ExecuteNonQuery();
            }

            finally
            {
                // Close datasbase connection
                if (Connect != null)
                {
                    Connect.Close();
                }
            }

        }

    }
}
