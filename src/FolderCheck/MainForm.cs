/*
 * Shows every drive as a root node of a tree. Double-clicking a drive or folder node runs Check,
 * which reads that node's folder recursively from disk, rebuilds its subtree and adds up sizes
 * from the bottom up. Each node it creates then gets text and an image that reflect its own size.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FolderCheck
{
    class MainForm : Form
    {
        TreeView tree = new TreeView();

        public MainForm()
        {
            Text = "FolderCheck";
            tree.Dock = DockStyle.Fill;
            tree.ImageList = new ImageList();
            // The art is missing, so each of the ten images is a blank 16x16 placeholder.
            for (int i = 0; i < 10; i++)
                tree.ImageList.Images.Add(new Bitmap(16, 16));
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                FolderItem item = new FolderItem(drive.Name, drive.RootDirectory.FullName, ImgType.Drive);
                // Until the drive is checked, its text is only its name, with no size.
                item.Text = item.Name;
                tree.Nodes.Add(item);
            }
            tree.NodeMouseDoubleClick += (sender, e) =>
            {
                FolderItem item = (FolderItem)e.Node;
                // A file node is skipped because its size was already set when its parent folder
                // was checked.
                if (item.imgType != ImgType.File)
                    Check(item);
            };
            Controls.Add(tree);
        }

        // Replaces the item's children with what its folder holds now, read recursively, and
        // returns its size. A folder that can't be read counts as empty.
        public static long Check(FolderItem item)
        {
            string[] folders, files;
            // Both listings share one try, so if either fails the node gets no children at all
            // rather than only its folders.
            try
            {
                folders = Directory.GetDirectories(item.Path);
                files = Directory.GetFiles(item.Path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // DirectoryNotFoundException is an IOException, so a path that no longer exists
                // also ends up here and counts as empty.
                folders = files = new string[0];
            }
            // Clearing first means a second double-click replaces the old children instead of
            // adding duplicates, and zeroing restarts the running total.
            item.Nodes.Clear();
            item.Size = 0;
            foreach (string folder in folders)
            {
                FolderItem child = new FolderItem(Path.GetFileName(folder), folder, ImgType.Folder);
                // The recursion checks a whole subtree before adding it, so the folder's size
                // includes every level below it.
                item.Size += Check(child);
                item.Nodes.Add(child);
            }
            // Files are added after all folders, so in the tree the folder nodes come before the
            // file nodes.
            foreach (string file in files)
            {
                FolderItem child = new FolderItem(Path.GetFileName(file), file, ImgType.File);
                child.Size = new FileInfo(file).Length;
                child.UpdateText();
                item.Size += child.Size;
                item.Nodes.Add(child);
            }
            // UpdateText runs only after the total is complete, so the size shown includes all
            // children.
            item.UpdateText();
            return item.Size;
        }
    }
}
