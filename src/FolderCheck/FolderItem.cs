/*
 * Wraps a tree node with a display name, path, byte size and kind; the constructor picks an image
 * offset from the kind, and UpdateText, called after Size is set, rewrites the label and image
 * indexes. Nothing here sets Size or refreshes the label on its own.
 */
using System;
using System.Windows.Forms;

namespace FolderCheck
{
    enum ImgType { Drive, Folder, File };

    class FolderItem : TreeNode
    {
        public string Name;
        public long Size;
        public string Path;
        public ImgType imgType;

        //0 = folder | 3 = file | 6 = drive
        int imgOffset;

        public FolderItem(string name, string path, ImgType it)
        {
            // Every backslash is removed, so a drive name such as "C:\" is shown as "C:".
            Name = name.Replace("\\", "");
            Path = path;
            Size = 0;
            imgType = it;
            if (imgType == ImgType.Folder)
                imgOffset = 0;
            else if (imgType == ImgType.File)
                imgOffset = 3;
            else if (imgType == ImgType.Drive)
                imgOffset = 6;

        }

        public void UpdateText()
        {
            // Bytes and KB use imgOffset + 3, MB uses + 2 and GB + 1; a Drive (offset 6) under
            // 1024 bytes gets index 9.
            if (Size < 1024) {
                this.SelectedImageIndex = imgOffset + 3;
                this.ImageIndex = imgOffset + 3;
                this.Text = Name + " - " + Size + " bytes";
            }
            else if (Size < 1048576)
            {
                // Dividing in float keeps the fraction: 1536 bytes gives 1.50 KB.
                float fSize = Size;
                fSize /= 1024;
                this.SelectedImageIndex = imgOffset + 3;
                this.ImageIndex = imgOffset + 3;
                this.Text = Name + " - " + fSize.ToString("f2") + " KB";
            }
            else if (Size < 1073741824)
            {
                float fSize = Size;
                fSize /= 1024;
                fSize /= 1024;
                this.SelectedImageIndex = imgOffset + 2;
                this.ImageIndex = imgOffset + 2;
                this.Text = Name + " - " + fSize.ToString("f2") + " MB";
            }
            else
            {
                float fSize = Size;
                fSize /= 1024;
                fSize /= 1024;
                fSize /= 1024;
                this.SelectedImageIndex = imgOffset + 1;
                this.ImageIndex = imgOffset + 1;
                this.Text = Name + " - " + fSize.ToString("f2") + " GB";
            }
        }
    }
}
