using Xamarin.Forms;
using RALTEVO.Services;
using SQLite;

namespace RALTEVO.Views
{
    /// <summary>
    /// DTCViewer表示ページ用持続データクラス
    /// </summary>
    public class Dtc
    {
        // テーブルのプライマリーキー
        [PrimaryKey]
        [AutoIncrement]
        public int No { get; set; }

        // (テーブルにおけるDtcsのデータ型：テキスト)
        public string Dtcs { get; set; }

        // (テーブルにおけるCommentのデータ型：テキスト)
        public string Comment { get; set; }

        // (テーブルにおけるIconのデータ型：テキスト)
        public string Icon { get; set; }
    }//public class Dtc
}//namespace RALTEVO.Views
