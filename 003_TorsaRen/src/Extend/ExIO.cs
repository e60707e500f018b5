/*
 * Windows Forms file helpers: a save-dialog wrapper, and a step that creates the folder a file
 * path needs before anything is written there.
 */
using System.IO;
using System.Windows.Forms;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public static class ExIO
    {
        /// <summary>
        /// 选择要保存的文件，取消返回null
        /// </summary>
        public static string GetFileName(string filter, string initialDirectory, string fileName)
        {
            // using disposes the dialog once the chosen name has been read.
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = filter;
                dlg.InitialDirectory = initialDirectory;
                dlg.FileName = fileName;
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
            }
        }

        /// <summary>
        /// 文件所在的目录不存在则创建
        /// </summary>
        public static void makeReadyDir(this string fileName)
        {
            // GetFullPath resolves a relative name against the current directory first, so a bare
            // name like log.txt yields that directory.
            string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
        }
    }
}
