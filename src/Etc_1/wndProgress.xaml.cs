/*
 * Copies each source file into the destination folder and rewrites the copy's tag title, and
 * optionally its album, with TagLib, reading both option flags from the main window. The work
 * starts once the window has first rendered and runs on the UI thread, so progress is pushed
 * through the dispatcher to keep the bar repainting. Paths that are missing or throw are collected
 * in _NotRename_Path_Filename and listed in a message box at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace MediaTag.Etc_1 {
    /// <summary>
    /// wndProgress.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndProgress : Window {
        /// <summary>
        /// Matches DependencyObject.SetValue, so the progress bar's setter can be passed to
        /// Dispatcher.Invoke.
        /// </summary>
        private delegate void SetValueHandler(DependencyProperty dp, object value);

        private MainWindow _main_window;
        /// <summary>
        /// Read in parallel with the next two lists by the same index; if either is shorter, the
        /// index error is caught and that path is recorded as failed.
        /// </summary>
        private List<string> _path_filename_list;
        private List<string> _filename_extension_list;
        private List<string> _pure_filename_list;
        private string _dest_path;

        public wndProgress(List<string> src_pathFilename_list, List<string> src_filename_extension_list, List<string> src_pure_filename_list, string dest_path, MainWindow main_window) {
            InitializeComponent();
            // Created here so that Rename_File can clear it on every run.
            this._NotRename_Path_Filename = new List<string>();
            _main_window = main_window;
            _path_filename_list = src_pathFilename_list;
            _filename_extension_list = src_filename_extension_list;
            _pure_filename_list = src_pure_filename_list;
            _dest_path = dest_path;
        }

        private void Window_ContentRendered(object sender, EventArgs e) {
            Rename_File();
        }


        /// <summary>
        /// Public, so the caller can read the failed paths after the dialog closes.
        /// </summary>
        public List<string> _NotRename_Path_Filename;

        public void Rename_File()
        {
            string dest_pathFilename = "";
            int min = 0;
            int seconds = 0;

            // Clearing makes a repeated run report only its own failures.
            _NotRename_Path_Filename.Clear();

            progressBar1.Minimum = 0;
            progressBar1.Maximum = _path_filename_list.Count;
            progressBar1.Value = 0;
            double progress_value = 0;

            SetValueHandler setProgressValue = new SetValueHandler(progressBar1.SetValue);

            for (int i = 0; i < _path_filename_list.Count; i++)
            {
                try
                {
                    // A missing source, or a dropped folder, is recorded in _NotRename_Path_Filename
                    // and skipped without advancing the bar.
                    if (!System.IO.File.Exists(_path_filename_list[i]))
                    {
                        _NotRename_Path_Filename.Add(_path_filename_list[i]);
                        continue;
                    }
                    dest_pathFilename = _dest_path + "\\" + _filename_extension_list[i];
                    // Overwrites any file of the same name; the source file is never tagged.
                    System.IO.File.Copy(_path_filename_list[i], dest_pathFilename, true);

                    using (TagLib.File mp3_file = TagLib.File.Create(dest_pathFilename))
                    {
                        mp3_file.Tag.Title = _pure_filename_list[i];
                        if (_main_window._Is_Add_Duration == true)
                        {
                            // Example: 245.7 seconds truncates to 245, giving min 4 and seconds 5,
                            // appended to the title with no separator and no zero padding.
                            int duration_int = (int)mp3_file.Properties.Duration.TotalSeconds;
                            min = duration_int / 60;
                            seconds = duration_int % 60;
                            mp3_file.Tag.Title += min + "분" + seconds;
                        }
                        if (_main_window._Is_Change_TitleToAlbum == true)
                        {
                            mp3_file.Tag.Album = _pure_filename_list[i];
                        }

                        mp3_file.Save();
                    }

                    // Counts only successes, so the bar can stop short until the final fill below.
                    progress_value++;

                    // Invoking at Background priority from the UI thread lets queued rendering
                    // run, so the bar repaints during the loop.
                    Dispatcher.Invoke(setProgressValue, System.Windows.Threading.DispatcherPriority.Background,
                                                        new
                                                        object[] { System.Windows.Controls.Primitives.RangeBase.ValueProperty,
                                                                    progress_value });
                }
                catch
                {
                    // Any failure lands here, including a tag error after the copy succeeded,
                    // which leaves the untagged copy in place.
                    _NotRename_Path_Filename.Add(_path_filename_list[i]);
                }
            }

            progressBar1.Value = _path_filename_list.Count;
            txbStatus.Text = "완료";
            // Closing is possible only after the whole loop has finished.
            btClose.IsEnabled = true;

            if (_NotRename_Path_Filename.Count > 0)
            {
                MessageBox.Show(this, "다음 파일은 수정하지 못했습니다.\n" + string.Join("\n", _NotRename_Path_Filename));
            }
        }

        private void btClose_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = true;
            this.Close();
        }
    }
}
