/*
 * Collects file paths from a multi-select file dialog, a folder dialog or drag and drop into three
 * parallel lists, and shows their file names in a list box. It then passes the lists and a chosen
 * saving folder to a progress window, which runs modally. AddFile appends to all three lists
 * together, and RefreshFileList rebuilds the list box from FileOnly_List, so list box positions
 * match list indexes. Deletion uses the index tracked from the list box selection. Two check boxes
 * set public flags, and this window itself is passed to the progress window.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Forms;
using MediaTag.Etc_1;
using DataFormats = System.Windows.Forms.DataFormats;
using MessageBox = System.Windows.MessageBox;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;

namespace MediaTag
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        
        
        /// <summary>
        /// The three lists are parallel: entry i in each describes the same file, so every add,
        /// remove or clear must touch all three.
        /// </summary>
        private List<string> FullPath_List = new List<string>();
        private List<string> FileOnly_List = new List<string>();
        private List<string> FileOnly_List_WithoutExt = new List<string>();

        private string SavingFolder;
        /// <summary>
        /// Position of the selected entry in both the list box and the lists; -1 means nothing is
        /// selected.
        /// </summary>
        private int Index_List = -1;

        /// <summary>
        /// Public, so the progress window, which receives this window, can read the options set by
        /// the check boxes.
        /// </summary>
        public bool _Is_Add_Duration;
        public bool _Is_Change_TitleToAlbum;

        #region dialog값

        /// <summary>
        /// Each dialog is created once and reused on every click.
        /// </summary>
        private OpenFileDialog openDig = new OpenFileDialog();
        private FolderBrowserDialog folderDig_AddFolder = new FolderBrowserDialog();
        private FolderBrowserDialog folderDig_Saving = new FolderBrowserDialog();

        #endregion

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns on multi-selection, so the dialog returns every picked file in FileNames.
        /// </summary>
        private void BtAddFile_OpenLoaded(object sender, RoutedEventArgs e)
        {
            openDig.Multiselect = true;
        }

        private void btAddFile_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog returns a nullable bool, and its Value is true only when the user
            // confirms.
            if (openDig.ShowDialog().Value)
            {
                for (int i = 0; i < openDig.FileNames.Length; i++)
                {
                    AddFile(openDig.FileNames[i]);
                    RefreshFileList();
                }
            }
        }

        private void btAddFolder_Click(object sender, RoutedEventArgs e)
        {
            if (folderDig_AddFolder.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            // Takes only the files directly inside the chosen folder, of any type; subfolders are
            // not searched.
            String[] files = Directory.GetFiles(folderDig_AddFolder.SelectedPath);

            for (int i = 0; i < files.Length; i++)
            {
                AddFile(files[i]);
                RefreshFileList();
            }
        }

        private void btDeleteSelected_OneRecord(object sender, RoutedEventArgs e)
        {
            // With an empty list or no selection, nothing is removed.
            if (lbFile_List.Items.Count <= 0)
                return;

            if (Index_List < 0)
                return;

            // Removes the same index from all three lists to keep them aligned.
            FullPath_List.RemoveAt(Index_List);
            FileOnly_List.RemoveAt(Index_List);
            FileOnly_List_WithoutExt.RemoveAt(Index_List);

            RefreshFileList();
        }

        private void Btndelete_All_Click(object sender, RoutedEventArgs e)
        {
            FullPath_List.Clear();
            FileOnly_List.Clear();
            FileOnly_List_WithoutExt.Clear();

            RefreshFileList();
        }

        private void btExecuteModify_Click(object sender, RoutedEventArgs e)
        {
            // An empty saving path or an empty file list stops the run with a message before
            // anything is passed on.
            if (txtSavingPath.Text == "")
            {
                MessageBox.Show("저장 경로를 선택하여 주십시오");
                return;
            }

            if (lbFile_List.Items.Count <= 0)
            {
                MessageBox.Show("수정할 파일을 하나라도 추가하여 주십시오.");
                return;
            }

            SavingFolder = txtSavingPath.Text;

            //창을 띄워준다.
            wndProgress wnd = new wndProgress(FullPath_List, FileOnly_List, FileOnly_List_WithoutExt, SavingFolder, this);
            // ShowDialog blocks, so the saving folder is opened in the shell only after the
            // progress window closes.
            wnd.ShowDialog();


            System.Diagnostics.Process.Start(SavingFolder + @"\");
        }

        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole application rather than only this window.
            System.Windows.Application.Current.Shutdown();
        }

        private void btHowToUse_Click(object sender, RoutedEventArgs e)
        {
            // Opens the usage page in the default browser through the shell.
            Process.Start(@"https://blog.example/entry/MediaTag-%ED%99%9C%EC%9A%A9%ED%95%98%EA%B8%B0");
        }

        private void btMyBlog_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(@"https://blog.example/");
        }

        private void btProgram_Info_Click(object sender, RoutedEventArgs e)
        {
            wndProgram_Info wndInfo = new wndProgram_Info();
            wndInfo.ShowDialog();
        }

        private void Btnset_save_folder_Click(object sender, RoutedEventArgs e)
        {
            // A cancelled dialog leaves the current saving path unchanged.
            if (folderDig_Saving.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtSavingPath.Text = folderDig_Saving.SelectedPath;
            }
        }

        private void lbFile_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Records the selected position, or -1 when the selection is cleared, for the delete
            // button.
            Index_List = lbFile_List.SelectedIndex;
        }

        private void lbFile_list_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // Only file drops get the copy effect; other data gets no effect set here.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = System.Windows.DragDropEffects.Copy;
                e.Handled = true;
            }
        }

        private void lbFile_list_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                String[] files;

                // File-drop data is an array of full paths, and each one is added like a file
                // picked in the dialog; a dropped folder is added as one path and is not expanded.
                files = (String[])e.Data.GetData(DataFormats.FileDrop);

                for (int i = 0; i < files.Length; i++)
                {
                    AddFile(files[i]);
                    RefreshFileList();
                }
            }
        }
        
        private void chkAdd_Duration_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Add_Duration = true;
            // Swaps the sample text so it shows the name format with or without the duration part.
            tbExample.Text = @"예 :  [ 0204 동요  (100분) ]  Level 1 - 2-1  오리엄마 생일  (Bb)";
        }

        private void chkAdd_Duration_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Add_Duration = false;
            tbExample.Text = @"예 :  Level 1 - 2-1  오리엄마 생일  (Bb)";
        }

        private void chkAdd_Title_To_Album_Checked(object sender, RoutedEventArgs e)
        {
            // This only records the choice.
            _Is_Change_TitleToAlbum = true;
        }

        private void chkAdd_Title_To_Album_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_TitleToAlbum = false;
        }

        /// <summary>
        /// Adds one path to all three parallel lists.
        /// </summary>
        private void AddFile(string path_filename)
        {
            // Duplicates are not checked, so the same path added twice gives two entries. For
            // example, "D:\m\song.mp3" stores the full path, "song.mp3" and "song".
            FullPath_List.Add(path_filename);
            FileOnly_List.Add(Path.GetFileName(path_filename));
            FileOnly_List_WithoutExt.Add(Path.GetFileNameWithoutExtension(path_filename));
        }

        private void RefreshFileList()
        {
            // Clearing and re-adding every name keeps list box positions equal to list indexes.
            lbFile_List.Items.Clear();
            for (int i = 0; i < FileOnly_List.Count; i++)
            {
                lbFile_List.Items.Add(FileOnly_List[i]);
            }
        }
    }

}
