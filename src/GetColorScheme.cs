/*
 * Runs the stored procedure GetColorScheme with six two-character output parameters, turns each
 * from hex text into 0 to 255, and keeps them as the plain and dark RGB triples. From the plain
 * colour it derives a light colour halfway to white, then paints three 16 by 256 vertical
 * gradients. Callers create an instance, call GetColors, then read the ints or the bitmaps; before
 * that the ints are 0 and the bitmaps null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DjJoox
{
    /// <summary>
    /// Loads the colour scheme picked in Settings (procedure GetColorScheme, two-digit hex text)
    /// into the plain and dark colour triples, and paints the three background bitmaps from them.
    /// The bitmaps are small gradients: the callers stretch them.
    /// </summary>
    class GetColorScheme
    {
        public Bitmap bmOuterBackground;
        public Bitmap bmInnerBackground;
        public Bitmap bmHeaderBackground;

        public int intRedHex;
        public int intGreenHex;
        public int intBlueHex;
        public int intDarkRedHex;
        public int intDarkGreenHex;
        public int intDarkBlueHex;

        public GetColorScheme()
        {
        }

        public void GetColors()
        {
            SqlConnection ColorsConnection = null;
            try
            {
                ColorsConnection = new SqlConnection(DataAccess.GetConnectionString("DjJoox.Properties.Settings.DjJooxConnectionString").ToString());
                ColorsConnection.Open();

                SqlCommand ColorsCommand = new SqlCommand("GetColorScheme", ColorsConnection);
                ColorsCommand.CommandType = CommandType.StoredProcedure;

                // These names must match the procedure's output parameters; Char of size 2 holds
                // two hex digits per channel.
                string[] Names = { "@RedHex", "@GreenHex", "@BlueHex", "@DarkRedHex", "@DarkGreenHex", "@DarkBlueHex" };
                foreach (string Name in Names)
                {
                    ColorsCommand.Parameters.Add(Name, SqlDbType.Char, 2);
                    ColorsCommand.Parameters[Name].Direction = ParameterDirection.Output;
                }

                // Output parameter values are only filled once the command has run.
                ColorsCommand.ExecuteNonQuery();

                // If the procedure throws, the finally block closes the connection and the
                // exception leaves the method before any field or bitmap changes.
                intRedHex = HexValue(ColorsCommand.Parameters["@RedHex"].Value);
                intGreenHex = HexValue(ColorsCommand.Parameters["@GreenHex"].Value);
                intBlueHex = HexValue(ColorsCommand.Parameters["@BlueHex"].Value);
                intDarkRedHex = HexValue(ColorsCommand.Parameters["@DarkRedHex"].Value);
                intDarkGreenHex = HexValue(ColorsCommand.Parameters["@DarkGreenHex"].Value);
                intDarkBlueHex = HexValue(ColorsCommand.Parameters["@DarkBlueHex"].Value);
            }
            finally
            {
                if (ColorsConnection != null)
                {
                    ColorsConnection.Close();
                }
            }

            Color Plain = Color.FromArgb(intRedHex, intGreenHex, intBlueHex);
            Color Dark = Color.FromArgb(intDarkRedHex, intDarkGreenHex, intDarkBlueHex);
            // Each channel is averaged with 255 using integer division: a plain red of 64 gives
            // (64 + 255) / 2 = 159, and the result stays within 0 to 255 because the inputs are
            // capped.
            Color Light = Color.FromArgb((intRedHex + 255) / 2, (intGreenHex + 255) / 2, (intBlueHex + 255) / 2);

            // Outer fades from dark to plain top to bottom, inner from plain to light, header from
            // plain to dark.
            bmOuterBackground = Gradient(Dark, Plain);
            bmInnerBackground = Gradient(Plain, Light);
            bmHeaderBackground = Gradient(Plain, Dark);
        }

        /// <summary>
        /// Two hex digits to 0-255; NULL or text that is not hex gives 0.
        /// </summary>
        private static int HexValue(object Value)
        {
            int Result;
            // Trim removes padding from the Char value; for example "FF" parses to 255 and "0A" to
            // 10, while NULL or text with a non-hex character gives 0.
            if (Value == DBNull.Value || !int.TryParse(Convert.ToString(Value).Trim(), System.Globalization.NumberStyles.HexNumber, null, out Result))
            {
                return 0;
            }
            // Color.FromArgb throws for channel values above 255, so the result is capped there.
            return Math.Min(Result, 255);
        }

        /// <summary>
        /// A small top-to-bottom gradient.
        /// </summary>
        private static Bitmap Gradient(Color Top, Color Bottom)
        {
            // The Graphics and brush are disposed before returning; the caller owns the bitmap.
            Bitmap Picture = new Bitmap(16, 256);
            using (Graphics g = Graphics.FromImage(Picture))
            using (LinearGradientBrush Brush = new LinearGradientBrush(new Rectangle(0, 0, 16, 256), Top, Bottom, LinearGradientMode.Vertical))
            {
                g.FillRectangle(Brush, 0, 0, 16, 256);
            }
            return Picture;
        }
    }
}
