/*
 * Core installer descriptor; its data and ordering come entirely from File.
 */
namespace WzoryDrukowStarterInitLibrary.Tools.StarterDownloader.Entities
{
    public class Core : File
    {
    }
}
