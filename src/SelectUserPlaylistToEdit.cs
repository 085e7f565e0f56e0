using System.Windows.Forms;

namespace DjJoox
{
    /// <summary>
    /// The user-playlist picker of SelectUserPlaylist, opening the chosen one in EditUserPlaylist.
    /// The picker closes when that editor closes.
    /// </summary>
    public class SelectUserPlaylistToEdit : SelectUserPlaylist
    {
        public SelectUserPlaylistToEdit()
        {
            Name = "SelectUserPlaylistToEdit";
        }

        protected override Form OpenUserPlaylist(string UserName)
        {
            return new EditUserPlaylist(UserName);
        }
    }
}
