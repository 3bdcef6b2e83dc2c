/*
 * Value types that pair the text a list shows through ToString with the data behind it: a culture
 * name and title, a dimension label and width, and an image extension with its dialog filter and
 * format.
 */
using System;
using System.Drawing.Imaging;

namespace Velnodex.Mivimex.ImageResizer
{
    enum ChangedSettings
    {
        All = 0,
        Type = 1,
        Size = 2
    }

    struct Culture
    {
        public string name;
        public string title;

        public Culture(string name, string title)
        {
            this.name = name;
            this.title = title;
        }

        public override string ToString()
        {
            return title;
        }
    }

    struct ImageDimension : IComparable<ImageDimension>
    {
        public string str;
        public int width;

        public ImageDimension(string str, int width)
        {
            this.str = str;
            this.width = width;
        }

        public override string ToString()
        {
            return str;
        }

        /// <summary>
        /// Orders by descending width. A wider argument returns 1, so comparing 800 with 1024 puts
        /// 800 after 1024; equal widths return 0 and the label is ignored.
        /// </summary>
        public int CompareTo(ImageDimension obj)
        {
            if (obj.width == width)
            {
                return 0;
            }
            else if (obj.width > width)
            {
                return 1;
            }

            return -1;
        }
    }

    struct ImageType
    {
        public string extension;
        public string fileFilter;
        public ImageFormat imageFormat;

        public ImageType(string ext, string filter, ImageFormat format)
        {
            extension = ext;
            fileFilter = filter;
            imageFormat = format;
        }
    }
}
