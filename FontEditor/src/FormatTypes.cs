/*
 * Format1 stages stay consecutive because ParseBytes moves between them by adding brace counts.
 */
using System.Windows.Forms;

namespace FontEditor
{
    public enum FormatTypes
    {
        Unknown,        
        Format1,
        Format1Bitmap,
        Format1BitmapHeader,
        Format1BitmapData,
        Format2,
        Format3
    }
}
