/*
 * Tests MainForm.Check and FolderItem.UpdateText against real temp folders and fixed sizes,
 * covering totals, child order, text formats and image indices.
 */
using System.IO;
using FolderCheck;
using Xunit;

public class FolderCheckTests
{
    [Fact]
    public void CheckReadsSizesTotalsAndTexts()
    {
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(root, "sub"));
        // 1536 bytes is exactly 1.5 KB, and the total 1536 + 100 = 1636 bytes gives 1636 / 1024 ≈
        // 1.598, shown as 1.60 KB.
        File.WriteAllBytes(Path.Combine(root, "notes.txt"), new byte[1536]);
        File.WriteAllBytes(Path.Combine(root, "sub", "a.bin"), new byte[100]);
        FolderItem drive = new FolderItem("D:\\", root, ImgType.Drive);

        Assert.Equal(1636, MainForm.Check(drive));

        // Check adds folders before files, so Nodes[0] is sub and Nodes[1] is notes.txt.
        FolderItem sub = (FolderItem)drive.Nodes[0];
        // The drive's text drops the trailing backslash of its name D:\.
        Assert.Equal("D: - 1.60 KB", drive.Text);
        Assert.Equal("sub - 100 bytes", sub.Text);
        Assert.Equal("a.bin - 100 bytes", sub.Nodes[0].Text);
        Assert.Equal("notes.txt - 1.50 KB", drive.Nodes[1].Text);
        Directory.Delete(root, true);
    }

    [Fact]
    public void FolderThatCannotBeReadCountsAsEmpty()
    {
        // This random name under the temp folder is never created, so listing it throws
        // DirectoryNotFoundException, which Check treats as an empty folder.
        FolderItem folder = new FolderItem("gone", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), ImgType.Folder);

        Assert.Equal(0, MainForm.Check(folder));
        Assert.Empty(folder.Nodes);
        Assert.Equal("gone - 0 bytes", folder.Text);
    }

    [Fact]
    public void UpdateTextPicksUnitAndImageBySizeAndType()
    {
        long[] sizes = { 1023, 1024, 1048576, 5368709120 };
        string[] texts = { "x - 1023 bytes", "x - 1.00 KB", "x - 1.00 MB", "x - 5.00 GB" };
        // These are the image offsets for each size: bytes and KB both use 3, MB uses 2 and GB
        // uses 1, and 1024 is the first size shown in KB.
        int[] steps = { 3, 3, 2, 1 };
        ImgType[] types = { ImgType.Folder, ImgType.File, ImgType.Drive };
        for (int t = 0; t < types.Length; t++)
        {
            for (int i = 0; i < sizes.Length; i++)
            {
                FolderItem item = new FolderItem("x", "x", types[t]);
                item.Size = sizes[i];
                item.UpdateText();
                Assert.Equal(texts[i], item.Text);
                // Each type, in this array's order, adds 3 to the index. For a drive with a byte
                // size that gives 2 * 3 + 3 = 9, the last of the ten images MainForm adds.
                Assert.Equal(t * 3 + steps[i], item.ImageIndex);
                Assert.Equal(t * 3 + steps[i], item.SelectedImageIndex);
            }
        }
    }
}
