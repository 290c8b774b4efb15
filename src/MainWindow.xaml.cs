/*
 * Keeps a list of image file paths picked in a multi-select dialog, previews the selected one, and
 * starts an external converter program once per listed file. The constructor sets up the dialog
 * and the converter path. The list box is the shared state: add, remove and clear edit its items,
 * selection drives the preview, and conversion walks it by index.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
using Microsoft.Win32;

namespace MultiPAAConverter
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Directory of the running assembly, so the converter is found next to the program rather
        /// than in the working directory.
        /// </summary>
        string CurDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        OpenFileDialog FileBrowser = new OpenFileDialog();
        string Converter = "";
        public MainWindow()
        {
            InitializeComponent();
            FileBrowser.Multiselect = true;
            // For example, with CurDir set to C:\Tools, this becomes
            // C:\Tools\Resources\ImageToPAA.exe.
            Converter = CurDir + "\\Resources\\ImageToPAA.exe";
            // The text before the bar is what the dialog shows, and the part after it holds the
            // semicolon-separated patterns that do the filtering.
            FileBrowser.Filter = "Image files (*.jpg, *.jpeg, *.tga, *.pac, *.png, *.paa) | *.jpg; *.jpeg; *.tga; *.pac; *.png; *.paa";
        }

        private void ClearList_Click(object sender, RoutedEventArgs e)
        {
            listImages.Items.Clear();
        }

        private void RemoveSelected_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and RemoveAt(-1) would throw.
            if (listImages.SelectedIndex >= 0)
            {
                listImages.Items.RemoveAt(listImages.SelectedIndex);
            }
        }
        private void AddImages_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A cancelled dialog keeps the last batch's FileNames, so files are added only
                // when the user pressed Open.
                if (FileBrowser.ShowDialog() != true) return;
                foreach (string filename in FileBrowser.FileNames) 
                {
                    listImages.Items.Add(filename);
                }
                
                Stream fileStream = FileBrowser.OpenFile();
                fileStream.Close();
            }
            catch { }
        }

        private void listImages_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                ImageBrush img = new ImageBrush();
                // After a clear or removal, SelectedValue is null, so the Uri constructor throws;
                // so does a file that cannot be decoded. Either way the preview is cleared.
                img.ImageSource = new BitmapImage(new Uri((string)listImages.SelectedValue));
                imgBox.Background = img;
            }
            catch { imgBox.Background = null; }
        }

        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MessageBox.Show("Multi-Image2PAA\nDeveloped by Talredor\nMade for the ArmA community to utilize BIS' ImageToPAA conversion tool efficiently for multiple images.\n\nBuild 2013-12-21", "About");
        }

        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start("http://author-profile.example/");
        }

        private void ConvertAll_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < listImages.Items.Count; i++)
            {
                // Selecting each row raises SelectionChanged, so the preview follows along, and it
                // makes SelectedValue the path for the next line.
                listImages.SelectedIndex = i;
                // The path is wrapped in quotes so a path with spaces reaches the converter as one
                // argument. Process.Start does not wait, so the conversions run side by side.
                Process.Start(Converter, "\"" + listImages.SelectedValue + "\"");
            }

        }
    }
}
