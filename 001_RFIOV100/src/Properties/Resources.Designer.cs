namespace RFIO_V100.Properties {
    using System.Drawing;
    using System.IO;

    /// <summary>
    ///   src/Resources のファイルを読み出すリソース クラスです。
    ///   各ファイルはファイル名 (LogicalName) で埋め込まれています。
    /// </summary>
    internal class Resources {

        internal Resources() {
        }

        private static Stream GetStream(string name) {
            return typeof(Resources).Assembly.GetManifestResourceStream(name);
        }

        internal static Bitmap 空白 {
            get { return new Bitmap(GetStream("空白.png")); }
        }

        internal static Bitmap 上矢 {
            get { return new Bitmap(GetStream("上矢.png")); }
        }

        internal static Bitmap 下矢 {
            get { return new Bitmap(GetStream("下矢.png")); }
        }

        internal static Bitmap 両矢 {
            get { return new Bitmap(GetStream("両矢.png")); }
        }

        internal static Bitmap Edit2_IMG_0011 {
            get { return new Bitmap(GetStream("Edit2_IMG_0011.png")); }
        }

        internal static Icon Icon_PropertyIcon {
            get { return new Icon(GetStream("Icon_PropertyIcon.ico")); }
        }

        internal static Icon Icon_Relation_8467 {
            get { return new Icon(GetStream("Icon_Relation_8467.ico")); }
        }

        /// <summary>
        ///   新規プロジェクトのひな形データベース
        /// </summary>
        internal static byte[] Master000 {
            get {
                using (Stream s = GetStream("Master000.accdb"))
                using (MemoryStream ms = new MemoryStream()) {
                    s.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }
    }
}
