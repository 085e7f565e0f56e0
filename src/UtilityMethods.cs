// Imported by SearchSong.cs; nothing in it is used.
namespace UtilityMethods
{
}
