/*
 * Lists every drive except C:\ and, on the remove button, clears the read-only, system and hidden
 * attributes recursively on the chosen drive by running attrib in the background. It then opens
 * the drive root in the shell and deletes the files that sit directly in it. The status text shows
 * progress, and any exception is shown in a message box.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using System.Diagnostics;
namespace rapend
{
    /// <summary>
    /// Logika interakcji dla klasy MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            LoadDrivers();
            // LoadDrivers must run first; if no other drive exists the list stays empty and
            // remover returns early on the null selection.
            listdrivers.SelectedIndex = 0;
        }

        private void Card_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so it is only called then.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Bt_rv_Click(object sender, RoutedEventArgs e)
        {
            remover();
        }

        private void LoadDrivers()
        {
            foreach(DriveInfo drive in DriveInfo.GetDrives())
            {
                // The comparison is exact, so only the name "C:\" is skipped.
                if(drive.Name != "C:\\")
                listdrivers.Items.Add(drive.Name );
            }
        }

        public async void remover()
        {
            if (listdrivers.SelectedItem == null)
                return;
            // For "E:\", drive becomes "E:" and gives the attrib pattern "E:*", while root keeps
            // "E:\" for opening and listing the directory.
            string drive = listdrivers.SelectedItem.ToString().Replace("\\", "");
            string root = listdrivers.SelectedItem.ToString() ;
            try
            {
                status.Text = "Reparando";
                // attrib runs on a pool thread so the window stays responsive; the await resumes
                // on the UI thread, so status can be set afterwards.
                await Task.Run(() =>
                {
                    ProcessStartInfo p = new ProcessStartInfo("attrib", " -r -s -h /s /d "+drive+"*");
                    p.CreateNoWindow = true;
                    p.UseShellExecute = false;
                     
                    // Waiting for exit keeps the files from being deleted until attrib has
                    // finished.
                    using (Process proc = Process.Start(p))
                    {
                        if (proc != null)
                            proc.WaitForExit();
                    }
                   
                });
                status.Text = "OK";
                Process.Start(root);
                // GetFiles lists only files in the root, not subfolders; the first failed delete
                // jumps to the catch and leaves the remaining files.
                foreach (FileInfo fi in new DirectoryInfo(root).GetFiles())
                {
                    fi.Delete();
                }
            }
          
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
