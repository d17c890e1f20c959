//------------------------------------------------------------------------------
// Resources of CADKit. The art is missing, so every image is a blank, transparent
// placeholder bitmap made in code (32 pixels for the names ending in 32, else 16).
//------------------------------------------------------------------------------

namespace CADKit.Properties {
    using System.Drawing;
    
    
    internal class Resources {
        
        internal Resources() {
        }
        
        private static Bitmap GetBlankBitmap(int nSize) {
            return new Bitmap(nSize, nSize);
        }
        
        internal static Bitmap add {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap addlogic {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap checkall {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap clear {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap close {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap delete {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap dtvaultchecked {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap edge32 {
            get {
                return GetBlankBitmap(32);
            }
        }
        
        internal static Bitmap edit {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap gear_ok {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap item {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap loaddesign {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap loadselected {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap logic32 {
            get {
                return GetBlankBitmap(32);
            }
        }
        
        internal static Bitmap movedown {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap moveup {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap newbom {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap open {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap options {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap refresh {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap saveas {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap uncheckall {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap updatealltype {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap updateloaded {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap updateselected {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap uploadtoomnify {
            get {
                return GetBlankBitmap(16);
            }
        }
        
        internal static Bitmap works32 {
            get {
                return GetBlankBitmap(32);
            }
        }
    }
}
