/*
 * Wraps the Microsoft.Win32 open and save dialogs behind both file-dialog interfaces, with one
 * method per kind of file. Each public method builds a new dialog with its own title, filter and
 * starting name, then passes it to a GetFilePathFromDialog overload. That overload shows the
 * dialog modally and returns the chosen full path, or an empty string on cancel, which the load
 * and save commands treat as "do nothing".
 */
using Microsoft.Win32;

namespace ArgTrack.Features.Persistence
{
	public class FileDialog : IFileDialog, ArgTrack.IFileDialog
	{
		public string SelectDatFileToOpen()
		{
            var fileDialog = new OpenFileDialog
			{
				Title = "Select DAT File",
				DefaultExt = ".dat",
				Filter = "DAT files (*.dat)|*.dat|All files (*.*)|*.*",
				FileName = "*.dat",
				CheckFileExists = true,
			};

			return GetFilePathFromDialog(fileDialog);
		}

		public string SelectDatFileToSave()
		{
			// AddExtension is off, so the name comes back exactly as typed and no .dat is appended
			// when the user leaves out an extension.
			var fileDialog = new SaveFileDialog
			{
				Title = "Select DAT File",
				DefaultExt = ".dat",
				Filter = "DAT files (*.dat)|*.dat|All files (*.*)|*.*",
				FileName = "*.dat",
				AddExtension = false,
			};

			return GetFilePathFromDialog(fileDialog);
		}

        public string SelectHorizonFileToSave()
        {
            // Unlike the DAT save, AddExtension is on, so a typed name such as "horizon" comes
            // back as "horizon.arghoriz".
            var fileDialog = new SaveFileDialog
            {
                Title = "Select Horizon File",
                DefaultExt = ".arghoriz",
                Filter = "ArgHoriz files (*.arghoriz)|*.arghoriz|All files (*.*)|*.*",
                FileName = "*.arghoriz",
                AddExtension = true
            };

            return GetFilePathFromDialog(fileDialog);
        }

	    public string SelectAnyFileToOpen()
	    {
	        var fileDialog = new OpenFileDialog
	        {
	            Title = "Select File",
	            DefaultExt = ".*",
	            Filter = "All files (*.*)|*.*",
	            FileName = "*.*",
	            CheckFileExists = true,
	        };

	        return GetFilePathFromDialog(fileDialog);
	    }

        public string SelectAnyFileToSave()
        {
            // With no default extension and AddExtension off, the typed name is returned
            // unchanged.
            var fileDialog = new SaveFileDialog
            {
                Title = "Select File",
                DefaultExt = "",
                Filter = "All files (*.*)|*.*",
                FileName = "*",
                AddExtension = false,
            };

            return GetFilePathFromDialog(fileDialog);
        }

        private static string GetFilePathFromDialog(OpenFileDialog fileDialog)
        {
            var dialogResult = fileDialog.ShowDialog();

            // ShowDialog returns a nullable bool and only true counts, so both false and null give
            // an empty string.
            return dialogResult == true ? fileDialog.FileName : string.Empty;
        }

        private static string GetFilePathFromDialog(SaveFileDialog fileDialog)
        {
            var dialogResult = fileDialog.ShowDialog();

            return dialogResult == true ? fileDialog.FileName : string.Empty;
        }
	}
}
