/*
 * Declares file-selection calls for opening and saving, each returning a path string.
 */
namespace ArgTrack
{
    public interface IFileDialog
    {
        string SelectDatFileToOpen();
        string SelectDatFileToSave();
        string SelectHorizonFileToSave();
        string SelectAnyFileToOpen();
        string SelectAnyFileToSave();
    }
}
