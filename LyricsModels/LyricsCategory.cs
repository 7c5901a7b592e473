/*
 * Declares LyricsCategory as an empty class with no members.
 */
namespace LyricsModels
{
    public class LyricsCategory
    {
    }
}
