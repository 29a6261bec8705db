// Stand-in for the Mellelin file-icon list, which no registry serves: an image list that holds one icon
// for each kind of file (by extension) and gives its index for a list view.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Mellelin
{
    public class FileIconList
    {
        public ImageList ImageList { get; } = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        /// <summary>Adds the icon of the file at that path, unless its kind has one already, and returns its index.</summary>
        public int AddFileIcon(string path)
        {
            string key = Path.GetExtension(path).ToLowerInvariant();
            if (!ImageList.Images.ContainsKey(key))
            {
                ImageList.Images.Add(key, Icon.ExtractAssociatedIcon(path));
            }
            return ImageList.Images.IndexOfKey(key);
        }
    }
}
