// Stand-in for the WinMobControls library of the device: ImageButton, a control that shows its
// Image and is clicked, and OpenFileDialogEx, which hands on to the Windows Forms OpenFileDialog.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WinMobControls
{
    public class ImageButton : Control
    {
        private Image image;

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null)
                e.Graphics.DrawImage(image, (Width - image.Width) / 2, (Height - image.Height) / 2);
        }
    }

    /// <summary>
    /// Filter is a list of patterns separated by '|', such as "*.mp3|*.wav"; StartDir is the folder
    /// the dialog opens in. FileName comes back in the device's form, with backslashes.
    /// </summary>
    public class OpenFileDialogEx
    {
        public string Filter { get; set; }
        public string FileName { get; set; }
        public string StartDir { get; set; }

        public DialogResult ShowDialog()
        {
            using (var dialog = new OpenFileDialog())
            {
                string patterns = Filter.Replace('|', ';');
                dialog.Filter = patterns + "|" + patterns;
                dialog.FileName = FileName;
                if (!string.IsNullOrEmpty(StartDir))
                    dialog.InitialDirectory = StartDir.Replace('\\', Path.DirectorySeparatorChar);
                DialogResult result = dialog.ShowDialog();
                FileName = dialog.FileName.Replace(Path.DirectorySeparatorChar, '\\');
                return result;
            }
        }
    }
}
