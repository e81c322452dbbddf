/*
 * Abstracts the file pickers, each returning a chosen path: opening or saving dat files, saving
 * horizon files, or any file.
 */
namespace ArgTrack.Features.Persistence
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
